<%@ Page Language="C#" CodeFile="services_download.aspx.cs" Inherits="pelridor_services_download" %>
<html>
<head><title>Download</title></head>
<body>
<form id="form1" runat="server">
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("downloadfile") %>' Text='<%# Eval("downloadnameother") %>' /> <%# Eval("downloadDescother") %>
<asp:Label ID="Labelfiles" runat="server" Visible="false" Text='<%# Eval("downloadfiles") %>' />
</ItemTemplate>
</asp:DataList>
<asp:Label ID="Label1" runat="server" />
<p><asp:LinkButton ID="lnkbtnTop" runat="server" Text="First" OnClick="lnkbtnTop_Click" />
<asp:LinkButton ID="lnkbtnPrve" runat="server" Text="Previous" OnClick="lnkbtnPrve_Click" />
<asp:LinkButton ID="lnkbtnNext" runat="server" Text="Next" OnClick="lnkbtnNext_Click" />
<asp:LinkButton ID="lnkbtnLast" runat="server" Text="Last" OnClick="lnkbtnLast_Click" />
Page <asp:Label ID="labNowPage" runat="server" Text="1" /> of <asp:Label ID="labCount" runat="server" />
<asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" /></p>
</form>
</body>
</html>
