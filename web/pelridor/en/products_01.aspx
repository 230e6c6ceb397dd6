<%@ Page Language="C#" CodeFile="products_01.aspx.cs" Inherits="pelridor_products_01" %>
<html>
<head><title><%= titles %></title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<asp:HyperLink ID="HyperLink1" runat="server" Target="_blank"><asp:Image ID="Image1" runat="server" /></asp:HyperLink>
<asp:HyperLink ID="HyperLink2" runat="server" Target="_blank" Text="Larger picture" />
<asp:Label ID="Label1" runat="server" />
<p><asp:HyperLink ID="HyperLink3" runat="server" Text="Enquiry" /> <a id="links" runat="server" href="#">Set as home page</a></p>
<asp:Label ID="Label5" runat="server" />
<asp:Label ID="productid" runat="server" Visible="false" />
<h4>Related products</h4>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productnameen") %>' />
<asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' />
<asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' />
</ItemTemplate>
</asp:DataList>
<h4>Comment</h4>
<p>Name <asp:TextBox ID="cname" runat="server" /></p>
<p>Title <asp:TextBox ID="title" runat="server" /></p>
<p>Comment <asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button2" runat="server" Text="Send" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
