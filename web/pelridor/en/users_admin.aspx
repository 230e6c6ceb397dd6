<%@ Page Language="C#" CodeFile="users_admin.aspx.cs" Inherits="NETWEB22_users" %>
<html>
<head><title>Members</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
