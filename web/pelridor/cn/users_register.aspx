<%@ Page Language="C#" CodeFile="users_register.aspx.cs" Inherits="pelridor_users_register" %>
<html>
<head><title>会员注册</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Labelcontent" runat="server" />
<p><a href="users_register_form.aspx">同意</a> <a href="Default.aspx">不同意</a></p>
</form>
</body>
</html>
