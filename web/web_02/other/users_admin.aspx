<%@ Page Language="C#" CodeFile="users_admin.aspx.cs" Inherits="web_02_cn_users_admin" %>
<html>
<head><title>Members</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_mydata.aspx">My data</a> | <a href="users_ps.aspx">Password</a> | <a href="users_list.aspx">My enquiries</a></p>
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
