<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="Default" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>首页</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<script type="text/javascript">var imgUrl = '<%=imgUrl%>', imgLink = '<%=imgLink%>', imgtext = '<%=imgtext%>';</script>
<asp:Label ID="labelnews" runat="server" />
<asp:DataList ID="DataList1" runat="server"><ItemTemplate><a href='news_01.aspx?Nid=<%# Eval("typeid") %>&id=<%# Eval("newsid") %>'><%# Eval("newsname") %></a> <%# Eval("updatetime") %></ItemTemplate></asp:DataList>
<asp:Label ID="Label1" runat="server" /><asp:DataList ID="DataList2" runat="server" RepeatDirection="Horizontal"><ItemTemplate><a href='products_01.aspx?pid=<%# Eval("productid") %>'><img src='../../uploadfile/product/<%# Eval("smallpic") %>' alt="" /><%# Eval("productname") %></a></ItemTemplate></asp:DataList><asp:Label ID="Label2" runat="server" />
<asp:TextBox ID="keyname" runat="server" /><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="搜索" OnClick="ImageButton1_Click" />
<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="">友情链接</asp:ListItem></asp:DropDownList>
<asp:Label ID="labelopen" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
