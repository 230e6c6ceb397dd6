<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="web_20_Default" %>
<html>
<head><title>Home</title></head>
<body>
<form id="form1" runat="server">
<p><a href="aboutus.aspx?Aid=1">About us</a> <a href="news.aspx">News</a> <a href="product.aspx">Products</a> <a href="kucun.aspx">Stock</a> <a href="resources_02.aspx">Jobs</a> <a href="contactus.aspx">Contact us</a> <a href="users.aspx">Members</a></p>
<asp:Label ID="Label4" runat="server" />
<h3>News</h3>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("linken") %>' Text='<%# Eval("newsnameen") %>' />
<asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' />
<asp:Label ID="newsid" runat="server" Visible="false" Text='<%# Eval("newsid") %>' />
</ItemTemplate>
</asp:DataList>
<h3>Hot products</h3>
<asp:Literal ID="Label2" runat="server" />
<asp:DataList ID="DataList2" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productnameen") %>' />
<asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' />
<asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' />
</ItemTemplate>
</asp:DataList>
<asp:Literal ID="Label3" runat="server" />
<h3>Login</h3>
<p>User <asp:TextBox ID="usernameh" runat="server" /> Password <asp:TextBox ID="userpwdh" runat="server" TextMode="Password" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Login" OnClick="ImageButton1_Click" />
<asp:LinkButton ID="LinkButton1" runat="server" Text="Logout" OnClick="LinkButton1_Click" />
<a href="users_register.aspx">Register</a> <a href="users_forget.aspx">Forgot password</a></p>
<asp:Label ID="labelopen" runat="server" />
</form>
</body>
</html>
