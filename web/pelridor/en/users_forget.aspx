<%@ Page Language="C#" CodeFile="users_forget.aspx.cs" Inherits="pelridor_users_forget" %>
<html>
<head><title>Forgot password</title>
<script type="text/javascript">
function CheckFrm() {
    var ids = ["username", "email", "question", "answer"];
    for (var i = 0; i < ids.length; i++)
        if (document.getElementById(ids[i]).value == "") { alert("Please fill in every field!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p>User <asp:TextBox ID="username" runat="server" /></p>
<p>E-mail <asp:TextBox ID="email" runat="server" /></p>
<p>Question <asp:TextBox ID="question" runat="server" /></p>
<p>Answer <asp:TextBox ID="answer" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Get password" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
