<%@ Page Language="C#" CodeFile="services_download.aspx.cs" Inherits="web_06_services_download" %>
<%@ Register TagPrefix="cc1" Namespace="CustomList" Assembly="CustomList" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_services.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>下载中心</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<cc1:CustomList ID="productsList" runat="server" PageSize="10" OnPageIndexChanged="PageChanged" OnItemDataBound="DataList_ItemDataBound"><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("downloadfile") %>' Text='<%# Eval("downloadname") %>' /> <%# Eval("downloadDesc") %><asp:Label ID="Labelfiles" runat="server" Text='<%# Eval("downloadfiles") %>' Visible="false" /></ItemTemplate></cc1:CustomList>
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
