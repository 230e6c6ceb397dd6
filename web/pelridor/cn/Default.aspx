<%@ Page Language="C#" CodeFile="Default.aspx.cs" Inherits="web_20_Default" %>
<html>
<head><title>首页</title></head>
<body>
<form id="form1" runat="server">
<p><a href="aboutus.aspx?Aid=1">关于我们</a> <a href="news.aspx">新闻中心</a> <a href="product.aspx">产品展示</a> <a href="kucun.aspx">库存查询</a> <a href="services_download.aspx">下载</a> <a href="services_feedback.aspx">留言</a> <a href="resources_02.aspx">招聘</a> <a href="contactus.aspx">联系我们</a> <a href="products_cart.aspx">询盘</a> <a href="users.aspx">会员</a></p>
<p>用户名：<asp:TextBox ID="usernameh" runat="server" /> 密码：<asp:TextBox ID="userpwdh" runat="server" TextMode="Password" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" />
<a href="users_register.aspx">注册</a> <asp:LinkButton ID="LinkButton1" runat="server" Text="退出" OnClick="LinkButton1_Click" /></p>
<asp:Label ID="Label4" runat="server" />
<h3>最新资讯</h3>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("linkcn") %>' Text='<%# Eval("newsname") %>' /><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="newsid" runat="server" Visible="false" Text='<%# Eval("newsid") %>' /></ItemTemplate>
</asp:DataList>
<h3>当红产品</h3>
<asp:Label ID="Label2" runat="server" />
<asp:DataList ID="DataList2" runat="server" RepeatDirection="Horizontal" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("productname") %>' /><asp:Label ID="typeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' /><asp:Label ID="productid" runat="server" Visible="false" Text='<%# Eval("productid") %>' /></ItemTemplate>
</asp:DataList>
<asp:Label ID="Label3" runat="server" />
<asp:Label ID="labelopen" runat="server" />
</form>
</body>
</html>
