<%@ Page Language="C#" CodeFile="users.aspx.cs" Inherits="web_02_cn_users" %>
<html>
<head><title>Members</title>
<script type="text/javascript">
function CheckFrm() { var f = document.forms[0]; if (f.username.value == "" || f.userpwd.value == "") { alert("Sorry!"); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p>Login <asp:TextBox ID="username" runat="server" /> Password <asp:TextBox ID="userpwd" runat="server" TextMode="Password" /> <asp:Button ID="Button1" runat="server" Text="Login" OnClick="Button1_Click" /></p>
<p><a href="users_register.aspx">Register</a> | <a href="users_forget.aspx">Forgot password</a></p>
</form>
</body>
</html>
