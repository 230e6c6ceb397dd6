<%@ Control Language="C#" CodeFile="bottom.ascx.cs" Inherits="web_06_bottom" %>
<asp:Label ID="Labelbottom" runat="server" />
<iframe src="bottoms.aspx" frameborder="0" scrolling="no"></iframe>
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Labelfloater" runat="server" />
