<%@ Page Language="C#" CodeFile="users_ps.aspx.cs" Inherits="pelridor_users_ps" %>
<html>
<head><title>Change password</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_mydata.aspx">My data</a> <a href="users_ps.aspx">Change password</a> <a href="users_list.aspx">My enquiries</a></p>
<p>User <asp:Label ID="memberlogin" runat="server" /></p>
<p>New password <input type="password" id="Password1" runat="server" /></p>
<p><input type="submit" id="Submit1" runat="server" value="Change" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
