<%@ Page Language="C#" CodeFile="products_01.aspx.cs" Inherits="web_06_products_01" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_products.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title><%=titles%></title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<asp:Label ID="Labeltitle" runat="server" />
<h2><asp:Label ID="Labela" runat="server" /></h2>
<asp:HyperLink ID="HyperLink1" runat="server" Target="_blank"><asp:Image ID="Image1" runat="server" /></asp:HyperLink>
<asp:HyperLink ID="HyperLink2" runat="server" Target="_blank" Text="查看大图" />
<asp:HyperLink ID="HyperLink3" runat="server" Text="加入询价单" />
<a id="links" runat="server" href="#">设为首页</a>
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label5" runat="server" />
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal"><ItemTemplate><a href='products_01.aspx?typeid=<%# Eval("typeid") %>&pid=<%# Eval("productid") %>'><%# Eval("productname") %></a></ItemTemplate></asp:DataList>
<asp:Label ID="productid" runat="server" Visible="false" />
<p>姓名：<asp:TextBox ID="cname" runat="server" /> 标题：<asp:TextBox ID="title" runat="server" /></p>
<p>内容：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button2" runat="server" Text="发表评论" OnClick="Button2_Click" /></p>
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
