<%@ Page Language="C#" CodeFile="scr01.aspx.cs" Inherits="priretra_scr01" %>
<html><body></body></html>
