<%@ Control Language="C#" CodeFile="left_news.ascx.cs" Inherits="web_06_left_news" %>
<asp:Label ID="Label2" runat="server" />
