<%@ Page Language="C#" CodeFile="content.aspx.cs" Inherits="pelridor_content" %>
<html>
<head><title><%= classname %></title></head>
<body>
<h3><%= classname %></h3>
<table><%= leftmenu %></table>
<h4><%= classnames %></h4>
<%= contents %>
</body>
</html>
