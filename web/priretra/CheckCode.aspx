<%@ Page Language="C#" CodeFile="CheckCode.aspx.cs" Inherits="CheckCode" %>
