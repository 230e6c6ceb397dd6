<%@ Page Language="C#" CodeFile="template.aspx.cs" Inherits="priretra_news_template" %>
<html>
<body>
<form id="form1" runat="server">
<p><span id="cn" runat="server" style="display:none">简体中文</span><span id="hr" runat="server" style="display:none">繁体中文</span><span id="en" runat="server" style="display:none">English</span><span id="other" runat="server" style="display:none">Other</span></p>
<p>新闻页地址：<asp:TextBox ID="url" runat="server" Columns="60" /></p>
<p>语言：<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>cn</asp:ListItem><asp:ListItem>hr</asp:ListItem><asp:ListItem>en</asp:ListItem><asp:ListItem>other</asp:ListItem></asp:DropDownList>
<asp:Button ID="Button1" runat="server" Text="生成新闻模板页" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
