<%@ Page Language="C#" CodeFile="users.aspx.cs" Inherits="pelridor_users" %>
<html>
<head><title>Login</title>
<script type="text/javascript">
function CheckFrm() {
    if (document.getElementById("username").value == "" || document.getElementById("userpwd").value == "") { alert("Please enter your user name and password!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p>User <asp:TextBox ID="username" runat="server" /></p>
<p>Password <asp:TextBox ID="userpwd" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Login" OnClick="Button1_Click" />
<a href="users_register.aspx">Register</a> <a href="users_forget.aspx">Forgot password</a></p>
</form>
</body>
</html>
