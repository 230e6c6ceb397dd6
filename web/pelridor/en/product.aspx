<%@ Page Language="C#" CodeFile="product.aspx.cs" Inherits="pelridor_product" %>
<html>
<head><title>Products</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<p><asp:Label ID="Labeltype" runat="server" /></p>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("classnameen") %>' />
<asp:HyperLink ID="HyperLink2" runat="server" Text="More" />
<asp:Label ID="Labeltypeid" runat="server" Visible="false" Text='<%# Eval("classid") %>' />
<asp:DataList ID="DataList2" runat="server" RepeatDirection="Horizontal" OnItemDataBound="DataList2_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink3" runat="server" Text='<%# Eval("classnameen") %>' />
<asp:Label ID="Labeltypeidd" runat="server" Visible="false" Text='<%# Eval("classid") %>' />
</ItemTemplate>
</asp:DataList>
</ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
