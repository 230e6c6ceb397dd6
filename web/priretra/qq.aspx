<%@ Page Language="C#" CodeFile="qq.aspx.cs" Inherits="priretra_qq" %>
<html><body></body></html>
