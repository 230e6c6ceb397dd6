<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="Default" %>
<html>
<head><title>Home</title></head>
<body>
<form id="form1" runat="server">
<p><a href="aboutus.aspx?Aid=1">About us</a> | <a href="news.aspx">News</a> | <a href="product.aspx">Products</a> | <a href="kucun.aspx">Stock</a> | <a href="services.aspx?sid=2">Services</a> | <a href="services_download.aspx">Downloads</a> | <a href="services_feedback.aspx">Message</a> | <a href="resources.aspx?rid=26">Resources</a> | <a href="resources_02.aspx">Jobs</a> | <a href="contactus.aspx">Contact us</a> | <a href="users.aspx">Members</a> | <a href="users_register.aspx">Register</a> | <a href="products_cart.aspx">Enquiry</a></p>
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:DataList ID="DataList2" runat="server" RepeatDirection="Horizontal" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productnameother") %>' /><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' /></ItemTemplate>
</asp:DataList>
<asp:Label ID="Label3" runat="server" />
<asp:Label ID="labelopen" runat="server" />
</form>
</body>
</html>
