<%@ Page Language="C#" Src="products.aspx.cs" Inherits="web_06_products" %>
<%@ Register TagPrefix="cc1" Namespace="CustomList" Assembly="CustomList" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_products.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head id="Head1" runat="server"><title>产品展示</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<h2><asp:Label ID="Labela" runat="server" /></h2>
<asp:Label ID="Labeltitle" runat="server" />
<asp:Label ID="Labeltype" runat="server" />
<cc1:CustomList ID="productsList" runat="server" PageSize="10" RepeatColumns="4" OnPageIndexChanged="PageChanged" OnItemDataBound="DataList_ItemDataBound"><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" ImageUrl='<%# "../../uploadfile/product/" + Eval("smallpic") %>' /><asp:HyperLink ID="HyperLink2" runat="server" Text='<%# Eval("productname") %>' /><asp:Label ID="typeid" runat="server" Text='<%# Eval("typeid") %>' Visible="false" /><asp:Label ID="productid" runat="server" Text='<%# Eval("productid") %>' Visible="false" /></ItemTemplate></cc1:CustomList>
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
