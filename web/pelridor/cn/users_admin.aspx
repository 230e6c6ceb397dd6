<%@ Page Language="C#" CodeFile="users_admin.aspx.cs" Inherits="pelridor_users_admin" %>
<html>
<head><title>会员专区</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> <asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<asp:Label ID="Labelcontent" runat="server" />
<p><a href="users_mydata.aspx">我的资料</a> <a href="users_ps.aspx">修改密码</a> <a href="users_list.aspx">我的询盘</a> <a href="products_cart.aspx">询盘车</a></p>
</form>
</body>
</html>
