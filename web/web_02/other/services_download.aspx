<%@ Page Language="C#" CodeFile="services_download.aspx.cs" Inherits="web_02_cn_services_download" %>
<%@ Register TagPrefix="cc1" Namespace="CustomList" Assembly="CustomList" %>
<html>
<head><title>Downloads</title></head>
<body>
<form id="form1" runat="server">
<cc1:CustomList ID="productsList" runat="server" PageSize="10" OnPageIndexChanged="PageChanged" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("downloadfile") %>' Text='<%# Eval("downloadnameother") %>' /> <%# Eval("downloadDescother") %><asp:Label ID="Labelfiles" runat="server" Visible="false" Text='<%# Eval("downloadfiles") %>' /></ItemTemplate>
</cc1:CustomList>
</form>
</body>
</html>
