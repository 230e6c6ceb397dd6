<%@ Page Language="C#" CodeFile="users_ps.aspx.cs" Inherits="pelridor_users_ps" %>
<html>
<head><title>修改密码</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_admin.aspx">会员专区</a> » 修改密码</p>
<p>用户名：<asp:Label ID="memberlogin" runat="server" /></p>
<p>新密码：<input type="password" id="Password1" runat="server" /></p>
<p><input type="submit" id="Submit1" runat="server" value="修改" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
