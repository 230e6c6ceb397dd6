<%@ Page Language="C#" CodeFile="product.aspx.cs" Inherits="web_06_product" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_products.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>产品展示</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<h2><asp:Label ID="Labela" runat="server" /></h2>
<asp:Label ID="Labeltitle" runat="server" />
<asp:Label ID="Labeltype" runat="server" />
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound"><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("classname") %>' /> <asp:HyperLink ID="HyperLink2" runat="server" Text="更多" /><asp:Label ID="Labeltypeid" runat="server" Text='<%# Eval("classid") %>' Visible="false" />
<asp:DataList ID="DataList2" runat="server" RepeatDirection="Horizontal" OnItemDataBound="DataList2_ItemDataBound"><ItemTemplate><asp:HyperLink ID="HyperLink3" runat="server" Text='<%# Eval("classname") %>' /><asp:Label ID="Labeltypeidd" runat="server" Text='<%# Eval("classid") %>' Visible="false" /></ItemTemplate></asp:DataList></ItemTemplate></asp:DataList>
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
