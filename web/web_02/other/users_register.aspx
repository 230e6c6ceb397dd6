<%@ Page Language="C#" CodeFile="users_register.aspx.cs" Inherits="web_02_cn_users_register" %>
<html>
<head><title>Register</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Labelcontent" runat="server" />
<p><a href="users_register_form.aspx">Agree</a></p>
</form>
</body>
</html>
