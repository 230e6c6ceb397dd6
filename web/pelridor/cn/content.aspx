<%@ Page Language="C#" CodeFile="content.aspx.cs" Inherits="pelridor_content" %>
<html>
<head><title><%= classnames %></title></head>
<body>
<p><a href="Default.aspx">首页</a> » <%= classname %></p>
<table><%= leftmenu %></table>
<h3><%= classnames %></h3>
<%= contents %>
</body>
</html>
