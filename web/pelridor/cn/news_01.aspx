<%@ Page Language="C#" CodeFile="news_01.aspx.cs" Inherits="pelridor_news_01" %>
<html>
<head><title><%= titles %></title></head>
<body>
<p><a href="Default.aspx">首页</a> <asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<h2><asp:Label ID="Labeltitle1" runat="server" /></h2>
<p><asp:Label ID="Labelupdate" runat="server" /></p>
<asp:Label ID="Labelcontent" runat="server" />
</body>
</html>
