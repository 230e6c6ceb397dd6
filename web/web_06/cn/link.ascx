<%@ Control Language="C#" CodeFile="link.ascx.cs" Inherits="web_06_link" %>
<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="">友情链接</asp:ListItem></asp:DropDownList>
