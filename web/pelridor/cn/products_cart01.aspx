<%@ Page Language="C#" CodeFile="products_cart01.aspx.cs" Inherits="pelridor_products_cart01" %>
<html>
<head><title>询盘</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » <a href="products_cart.aspx">询盘</a> » 询盘内容</p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="carid">
<Columns>
<asp:BoundField HeaderText="产品名称" DataField="productname" />
<asp:BoundField HeaderText="型号" DataField="productcode" />
<asp:BoundField HeaderText="数量" DataField="pronum" />
</Columns>
</asp:GridView>
<p>希望回复时间：<input id="asktime" runat="server" /> <select id="select2" runat="server"><option>天内</option><option>周内</option><option>月内</option></select></p>
<p>询盘内容：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="下一步" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
