<%@ Page Language="C#" CodeFile="services_download.aspx.cs" Inherits="pelridor_services_download" %>
<html>
<head><title>下载中心</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » 服务支持 » 下载中心</p>
<asp:Label ID="Label1" runat="server" />
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("downloadfile") %>' Text='<%# Eval("downloadname") %>' /><asp:Label ID="Labelfiles" runat="server" Visible="false" Text='<%# Eval("downloadfiles") %>' /> <%# Eval("downloadDesc") %></ItemTemplate>
</asp:DataList>
<p><asp:LinkButton ID="lnkbtnTop" runat="server" Text="首页" OnClick="lnkbtnTop_Click" />
<asp:LinkButton ID="lnkbtnPrve" runat="server" Text="上一页" OnClick="lnkbtnPrve_Click" />
<asp:LinkButton ID="lnkbtnNext" runat="server" Text="下一页" OnClick="lnkbtnNext_Click" />
<asp:LinkButton ID="lnkbtnLast" runat="server" Text="尾页" OnClick="lnkbtnLast_Click" />
第<asp:Label ID="labNowPage" runat="server" Text="1" />页/共<asp:Label ID="labCount" runat="server" />页
<asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" /></p>
</form>
</body>
</html>
