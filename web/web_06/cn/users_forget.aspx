<%@ Page Language="C#" Src="users_forget.aspx.cs" Inherits="web_06_users_forget" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_users.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>忘记密码</title>
<script type="text/javascript">
function CheckFrm() { var f = ['username', 'email', 'question', 'answer']; for (var i = 0; i < f.length; i++) if (document.getElementById(f[i]).value == '') { alert('请填写完整！'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<p>用户名：<asp:TextBox ID="username" runat="server" /></p>
<p>邮　箱：<asp:TextBox ID="email" runat="server" /></p>
<p>问　题：<asp:TextBox ID="question" runat="server" /></p>
<p>答　案：<asp:TextBox ID="answer" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="取回密码" OnClick="Button1_Click" /></p>
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
