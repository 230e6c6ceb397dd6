<%@ Page Language="C#" CodeFile="users.aspx.cs" Inherits="pelridor_users" %>
<html>
<head><title>会员登录</title>
<script type="text/javascript">
function CheckFrm() { if (document.getElementById('username').value == '' || document.getElementById('userpwd').value == '') { alert('请输入用户名和密码！'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » 会员登录</p>
<p>用户名：<asp:TextBox ID="username" runat="server" /></p>
<p>密　码：<asp:TextBox ID="userpwd" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /> <a href="users_register.aspx">注册</a> <a href="users_forget.aspx">忘记密码</a></p>
</form>
</body>
</html>
