<%@ Page Language="C#" CodeFile="left.aspx.cs" Inherits="priretra_left" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<ul>
<li><a href="index.aspx" target="content">管理首页</a></li>
<li><a href="webinfo.aspx" target="content">网站信息</a></li>
<li><a href="language.aspx" target="content">语言版本</a></li>
<li><a href="template.aspx" target="content">模板管理</a></li>
<li><a href="banner.aspx" target="content">Banner管理</a></li>
<li><a href="indexa.aspx" target="content">首页栏目</a></li>
<li><a href="menu/menu.aspx" target="content">栏目管理</a></li>
<li><a href="menu/menua.aspx" target="content">单页管理</a></li>
<li><a href="menu/menus.aspx" target="content">栏目静态页</a></li>
<li><a href="news/news.aspx" target="content">新闻管理</a></li>
<li><a href="news/newslist.aspx" target="content">新闻静态页</a></li>
<li><a href="news/template.aspx" target="content">新闻模板页</a></li>
<li><a href="news/downloadlist.aspx" target="content">下载管理</a></li>
<li><a href="link/link.aspx" target="content">友情链接</a></li>
<li><a href="member/member.aspx" target="content">会员管理</a></li>
<li><a href="order/order.aspx" target="content">询价单管理</a></li>
<li><a href="feedback/feedback.aspx" target="content">留言管理</a></li>
<li><a href="feedback/job.aspx" target="content">招聘管理</a></li>
<li><a href="feedback/hrlist.aspx" target="content">应聘管理</a></li>
<li><a href="assistant/qq.aspx" target="content">在线客服</a></li>
<li><a href="assistant/opens.aspx" target="content">弹出公告</a></li>
<li><a href="assistant/total.aspx" target="content">访问统计</a></li>
<li><a href="news.aspx" target="content">新闻</a></li>
<li><a href="services.aspx" target="content">服务</a></li>
<li><a href="qq.aspx" target="content">QQ</a></li>
</ul>
<ul style="display:<%=display1%>">
<li><a href="user/userlist.aspx" target="content">管理员</a></li>
<li><a href="admin_db.aspx" target="content">数据库维护</a></li>
</ul>
</form>
</body>
</html>
