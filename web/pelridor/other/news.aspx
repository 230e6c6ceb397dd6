<%@ Page Language="C#" CodeFile="news.aspx.cs" Inherits="pelridor_news" %>
<html>
<head><title>News</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("linkother") %>' Text='<%# Eval("newsnameother") %>' /> <%# Eval("updatetime") %>
<asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' />
<asp:Label ID="newsid" runat="server" Visible="false" Text='<%# Eval("newsid") %>' />
</ItemTemplate>
</asp:DataList>
<asp:Label ID="Label1" runat="server" />
<p><asp:LinkButton ID="lnkbtnTop" runat="server" Text="First" OnClick="lnkbtnTop_Click" />
<asp:LinkButton ID="lnkbtnPrve" runat="server" Text="Previous" OnClick="lnkbtnPrve_Click" />
<asp:LinkButton ID="lnkbtnNext" runat="server" Text="Next" OnClick="lnkbtnNext_Click" />
<asp:LinkButton ID="lnkbtnLast" runat="server" Text="Last" OnClick="lnkbtnLast_Click" />
Page <asp:Label ID="labNowPage" runat="server" Text="1" /> of <asp:Label ID="labCount" runat="server" />
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
</form>
</body>
</html>
