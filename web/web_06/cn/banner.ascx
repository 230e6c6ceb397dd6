<%@ Control Language="C#" CodeFile="banner.ascx.cs" Inherits="web_06_banner" %>
<asp:Label ID="Label1" runat="server" />
