<%@ Page Language="C#" CodeFile="~/pelridor/Default.aspx.cs" Inherits="Default" %>
