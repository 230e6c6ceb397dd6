<%@ Page Language="C#" CodeFile="users_feedback.aspx.cs" Inherits="pelridor_users_feedback" %>
<html>
<head><title>询盘内容</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_admin.aspx">会员专区</a> » <a href="users_list.aspx">我的询盘</a> » 询盘内容</p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField HeaderText="产品名称" DataField="productname" />
<asp:BoundField HeaderText="型号" DataField="productcode" />
<asp:BoundField HeaderText="数量" DataField="pronum" />
</Columns>
</asp:GridView>
<p>希望回复时间：<asp:TextBox ID="asktime" runat="server" /> <select id="select2" runat="server"><option>天内</option><option>周内</option><option>月内</option></select></p>
<p>询盘内容：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="更新" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
