<%@ Page Language="C#" CodeFile="news_01.aspx.cs" Inherits="web_06_news_01" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_news.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title><%=titles%></title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<asp:Label ID="Labeltitle" runat="server" />
<h2><asp:Label ID="Labela" runat="server" /></h2>
<h3><asp:Label ID="Labeltitle1" runat="server" /></h3>
<asp:Label ID="Labelupdate" runat="server" />
<asp:Label ID="Labelcontent" runat="server" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
