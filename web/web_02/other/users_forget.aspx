<%@ Page Language="C#" CodeFile="users_forget.aspx.cs" Inherits="web_02_cn_users_forget" %>
<html>
<head><title>Forgot password</title>
<script type="text/javascript">
function CheckFrm() { var f = document.forms[0]; if (f.username.value == "" || f.email.value == "") { alert("Sorry!"); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p>Login <asp:TextBox ID="username" runat="server" /> E-mail <asp:TextBox ID="email" runat="server" /></p>
<p>Question <asp:TextBox ID="question" runat="server" /> Answer <asp:TextBox ID="answer" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
