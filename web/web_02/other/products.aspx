<%@ Page Language="C#" CodeFile="products.aspx.cs" Inherits="web_02_cn_products" %>
<%@ Register TagPrefix="cc1" Namespace="CustomList" Assembly="CustomList" %>
<html>
<head><title>Products</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<p><asp:Label ID="Labeltype" runat="server" /></p>
<cc1:CustomList ID="productsList" runat="server" PageSize="10" OnPageIndexChanged="PageChanged" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productcode") %>' /> <asp:HyperLink ID="HyperLink2" runat="server" Text='<%# Eval("productnameother") %>' /><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' /></ItemTemplate>
</cc1:CustomList>
</form>
<form action="products.aspx" method="get"><input name="keyname" /> <input type="submit" value="Search" /></form>
</body>
</html>
