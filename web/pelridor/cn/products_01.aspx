<%@ Page Language="C#" CodeFile="products_01.aspx.cs" Inherits="pelridor_products_01" %>
<html>
<head><title><%= titles %></title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> <asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<asp:HyperLink ID="HyperLink2" runat="server" Target="_blank"><asp:Image ID="Image1" runat="server" /></asp:HyperLink>
<p><asp:HyperLink ID="HyperLink1" runat="server" Target="_blank" Text="查看大图" /> <asp:HyperLink ID="HyperLink3" runat="server" Text="加入询盘" /> <a id="links" runat="server" href="#">设为首页</a></p>
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label5" runat="server" />
<asp:Label ID="productid" runat="server" Visible="false" />
<h3>相关产品</h3>
<asp:DataList ID="DataList1" runat="server" RepeatColumns="4" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productname") %>' /><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' /></ItemTemplate>
</asp:DataList>
<h3>产品评论</h3>
<p>姓名：<asp:TextBox ID="cname" runat="server" /></p>
<p>标题：<asp:TextBox ID="title" runat="server" /></p>
<p>内容：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button2" runat="server" Text="提交" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
