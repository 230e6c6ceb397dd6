<%@ Page Language="C#" CodeFile="users_ps.aspx.cs" Inherits="web_02_cn_users_ps" %>
<html>
<head><title>Password</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="memberlogin" runat="server" /> New password <input id="Password1" type="password" runat="server" /></p>
<p><input id="Submit1" type="submit" value="Save" runat="server" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
