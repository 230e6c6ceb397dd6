<%@ Page Language="C#" CodeFile="services.aspx.cs" Inherits="priretra_services" %>
<html><body></body></html>
