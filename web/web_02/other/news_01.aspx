<%@ Page Language="C#" CodeFile="news_01.aspx.cs" Inherits="web_02_cn_news_01" %>
<html>
<head><title><%= titles %></title></head>
<body>
<form id="form1" runat="server">
<p><a href="news.aspx">News</a> &gt; <asp:Label ID="Labeltitle" runat="server" /></p>
<h1><asp:Label ID="Labeltitle1" runat="server" /></h1>
<p><asp:Label ID="Labelupdate" runat="server" /></p>
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
