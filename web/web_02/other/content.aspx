<%@ Page Language="C#" CodeFile="content.aspx.cs" Inherits="web_02_cn_content" %>
<html>
<head><title><%= classname %></title></head>
<body>
<form id="form1" runat="server">
<table><%= leftmenu %></table>
<h1><%= classnames %></h1>
<%= contents %>
</form>
</body>
</html>
