<%@ Page Language="C#" CodeFile="products_01.aspx.cs" Inherits="web_02_cn_products_01" %>
<html>
<head><title><%= titles %></title></head>
<body>
<form id="form1" runat="server">
<p><a href="product.aspx">Products</a> &gt; <asp:Label ID="Labeltitle" runat="server" /></p>
<asp:HyperLink ID="HyperLink1" runat="server" Target="_blank"><asp:Image ID="Image1" runat="server" /></asp:HyperLink>
<asp:HyperLink ID="HyperLink2" runat="server" Target="_blank" Text="Zoom" />
<asp:Label ID="Label1" runat="server" />
<p><asp:HyperLink ID="HyperLink3" runat="server" Text="Enquiry" /> <a id="links" runat="server" href="#">Home page</a></p>
<asp:Label ID="Label5" runat="server" />
<asp:Label ID="productid" runat="server" Visible="false" />
<p>Name <asp:TextBox ID="cname" runat="server" /> Title <asp:TextBox ID="title" runat="server" /></p>
<p><asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button2" runat="server" Text="Submit" OnClick="Button2_Click" /></p>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productnameother") %>' /><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' /></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
