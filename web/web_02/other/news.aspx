<%@ Page Language="C#" CodeFile="news.aspx.cs" Inherits="web_02_cn_news" %>
<%@ Register TagPrefix="cc1" Namespace="CustomList" Assembly="CustomList" %>
<html>
<head><title>News</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<cc1:CustomList ID="productsList" runat="server" PageSize="10" OnPageIndexChanged="PageChanged" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("linkother") %>' Text='<%# Eval("newsnameother") %>' /> <%# Eval("updatetime") %><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="newsid" runat="server" Visible="false" Text='<%# Eval("newsid") %>' /></ItemTemplate>
</cc1:CustomList>
</form>
</body>
</html>
