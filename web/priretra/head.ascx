<%@ Control Language="C#" CodeFile="head.ascx.cs" Inherits="head" %>
<asp:Label ID="Label1" runat="server" />
<asp:ImageButton ID="ImageButton6" runat="server" AlternateText="退出" OnClick="ImageButton6_Click" />
