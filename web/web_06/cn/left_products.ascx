<%@ Control Language="C#" CodeFile="left_products.ascx.cs" Inherits="web_06_left_products" %>
<asp:Label ID="Label3" runat="server" />
