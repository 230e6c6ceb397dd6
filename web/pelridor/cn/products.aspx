<%@ Page Language="C#" CodeFile="products.aspx.cs" Inherits="pelridor_products" %>
<html>
<head><title>产品展示</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> <asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<p><asp:Label ID="Labeltype" runat="server" /></p>
<asp:Label ID="Label1" runat="server" />
<asp:DataList ID="DataList1" runat="server" RepeatColumns="4" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" ImageUrl='<%# "../../uploadfile/product/" + Eval("smallpic") %>' /><br /><asp:HyperLink ID="HyperLink2" runat="server" Text='<%# Eval("productname") %>' /><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' /></ItemTemplate>
</asp:DataList>
<p><asp:LinkButton ID="lnkbtnTop" runat="server" Text="首页" OnClick="lnkbtnTop_Click" />
<asp:LinkButton ID="lnkbtnPrve" runat="server" Text="上一页" OnClick="lnkbtnPrve_Click" />
<asp:LinkButton ID="lnkbtnNext" runat="server" Text="下一页" OnClick="lnkbtnNext_Click" />
<asp:LinkButton ID="lnkbtnLast" runat="server" Text="尾页" OnClick="lnkbtnLast_Click" />
第<asp:Label ID="labNowPage" runat="server" Text="1" />页/共<asp:Label ID="labCount" runat="server" />页
<asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" /></p>
</form>
<form action="products.aspx">产品搜索：<input name="keyname" /> <input type="submit" value="搜索" /></form>
</body>
</html>
