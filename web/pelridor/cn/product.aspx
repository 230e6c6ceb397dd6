<%@ Page Language="C#" CodeFile="product.aspx.cs" Inherits="pelridor_product" %>
<html>
<head><title>产品展示</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> <asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<p><asp:Label ID="Labeltype" runat="server" /></p>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:Label ID="Labeltypeid" runat="server" Visible="false" Text='<%# Eval("classid") %>' /><asp:HyperLink ID="HyperLink1" runat="server" Text="»" /> <asp:HyperLink ID="HyperLink2" runat="server" Text='<%# Eval("classname") %>' />
<asp:DataList ID="DataList2" runat="server" RepeatDirection="Horizontal" OnItemDataBound="DataList2_ItemDataBound">
<ItemTemplate><asp:Label ID="Labeltypeidd" runat="server" Visible="false" Text='<%# Eval("classid") %>' /><asp:HyperLink ID="HyperLink3" runat="server" Text='<%# Eval("classname") %>' /></ItemTemplate>
</asp:DataList></ItemTemplate>
</asp:DataList>
</form>
<form action="products.aspx">产品搜索：<input name="keyname" /> <input type="submit" value="搜索" /></form>
</body>
</html>
