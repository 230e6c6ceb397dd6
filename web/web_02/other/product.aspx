<%@ Page Language="C#" CodeFile="product.aspx.cs" Inherits="web_02_cn_product" %>
<html>
<head><title>Products</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<p><asp:Label ID="Labeltype" runat="server" /></p>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text="&gt;" /> <asp:HyperLink ID="HyperLink2" runat="server" Text='<%# Eval("classnameother") %>' /><asp:Label ID="Labeltypeid" runat="server" Visible="false" Text='<%# Eval("classid") %>' />
<asp:DataList ID="DataList2" runat="server" OnItemDataBound="DataList2_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink3" runat="server" Text='<%# Eval("classnameother") %>' /><asp:Label ID="Labeltypeidd" runat="server" Visible="false" Text='<%# Eval("classid") %>' /></ItemTemplate>
</asp:DataList></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
