<%@ Control Language="C#" CodeFile="right_search.ascx.cs" Inherits="web_06_search" %>
<asp:TextBox ID="keyname" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="搜索" OnClick="ImageButton1_Click" />
