<%@ Page Language="C#" CodeFile="website.aspx.cs" Inherits="priretra_website" %>
