<%@ Page Language="C#" CodeFile="products_cart02.aspx.cs" Inherits="web_06_products_cart02" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_products.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>询价单</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<p>询价单号：<asp:Label ID="orderid" runat="server" /></p>
<p>称呼：<input id="sex" runat="server" type="text" /> 姓：<input id="name2" runat="server" type="text" /> 名：<input id="name1" runat="server" type="text" /></p>
<p>公司：<input id="company" runat="server" type="text" /> 邮箱：<input id="email" runat="server" type="text" /></p>
<p>地址：<input id="address" runat="server" type="text" /> 城市：<input id="city" runat="server" type="text" /> 地区：<input id="area" runat="server" type="text" /> 邮编：<input id="post" runat="server" type="text" /> 国家：<input id="country" runat="server" type="text" /></p>
<p>职位：<input id="jobname" runat="server" type="text" /></p>
<p>电话：<input id="tel1" runat="server" type="text" /><input id="tel2" runat="server" type="text" /><input id="tel3" runat="server" type="text" /><input id="tel4" runat="server" type="text" /></p>
<p>传真：<input id="fax1" runat="server" type="text" /><input id="fax2" runat="server" type="text" /><input id="fax3" runat="server" type="text" /></p>
<p>网址：<input id="companyurl" runat="server" type="text" /> 成立日期：<input id="companydate" runat="server" type="text" /> 年营业额：<input id="totals" runat="server" type="text" /> 业务：<input id="business" runat="server" type="text" /></p>
<p>留言：<asp:TextBox ID="remart" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
