<%@ Page Language="C#" Src="content.aspx.cs" Inherits="web_06_cn_content" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head id="Head1" runat="server"><title>内容</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head2" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<h3><%=classname%></h3>
<table><%=leftmenu%></table>
<h2><%=classnames%></h2>
<div><%=contents%></div>
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
