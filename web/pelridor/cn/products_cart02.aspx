<%@ Page Language="C#" CodeFile="products_cart02.aspx.cs" Inherits="pelridor_products_cart02" %>
<html>
<head><title>询盘</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » 询盘 » 联系资料（询盘号 <asp:Label ID="orderid" runat="server" />）</p>
<p>称呼：<select id="sex" runat="server"><option>先生</option><option>女士</option></select> 姓：<input id="name2" runat="server" /> 名：<input id="name1" runat="server" /></p>
<p>公司：<input id="company" runat="server" /> 职位：<input id="jobname" runat="server" /></p>
<p>电子邮件：<input id="email" runat="server" /></p>
<p>地址：<input id="address" runat="server" /> 城市：<input id="city" runat="server" /> 地区：<input id="area" runat="server" /> 邮编：<input id="post" runat="server" /> 国家：<input id="country" runat="server" /></p>
<p>电话：<input id="tel1" runat="server" />-<input id="tel2" runat="server" />-<input id="tel3" runat="server" />-<input id="tel4" runat="server" /></p>
<p>传真：<input id="fax1" runat="server" />-<input id="fax2" runat="server" />-<input id="fax3" runat="server" /></p>
<p>公司网址：<input id="companyurl" runat="server" /> 成立时间：<input id="companydate" runat="server" /> 员工人数：<input id="totals" runat="server" /> 主营业务：<input id="business" runat="server" /></p>
<p>备注：<asp:TextBox ID="remart" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="提交询盘" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
