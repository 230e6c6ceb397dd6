<%@ Page Language="C#" CodeFile="products.aspx.cs" Inherits="pelridor_products" %>
<html>
<head><title>Products</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<p><asp:Label ID="Labeltype" runat="server" /></p>
<asp:DataList ID="DataList1" runat="server" RepeatColumns="4" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink2" runat="server" ImageUrl='<%# Eval("smallpic", "../../uploadfile/product/{0}") %>' /><br />
<asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productnameother") %>' />
<asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' />
<asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' />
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
<form action="products.aspx" method="get"><input type="text" name="keyname" /> <input type="submit" value="Search" /></form>
</body>
</html>
