<%@ Page Language="C#" CodeFile="users_forget.aspx.cs" Inherits="pelridor_users_forget" %>
<html>
<head><title>忘记密码</title>
<script type="text/javascript">
function CheckFrm() { var f = ['username', 'email', 'question', 'answer']; for (var i = 0; i < f.length; i++) if (document.getElementById(f[i]).value == '') { alert('请填写完整！'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » <a href="users.aspx">会员登录</a> » 忘记密码</p>
<p>用户名：<asp:TextBox ID="username" runat="server" /></p>
<p>邮　箱：<asp:TextBox ID="email" runat="server" /></p>
<p>问　题：<asp:TextBox ID="question" runat="server" /></p>
<p>答　案：<asp:TextBox ID="answer" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="取回密码" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
