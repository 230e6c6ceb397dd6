<%@ Page Language="C#" CodeFile="users.aspx.cs" Inherits="web_06_users" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_users.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>会员登录</title>
<script type="text/javascript">
function CheckFrm() { if (document.getElementById('username').value == '' || document.getElementById('userpwd').value == '') { alert('请输入用户名和密码！'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<p>用户名：<asp:TextBox ID="username" runat="server" /></p>
<p>密　码：<asp:TextBox ID="userpwd" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /> <a href="users_register.aspx">注册</a> <a href="users_forget.aspx">忘记密码</a></p>
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
