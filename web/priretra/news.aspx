<%@ Page Language="C#" CodeFile="news.aspx.cs" Inherits="priretra_news" %>
<html><body></body></html>
