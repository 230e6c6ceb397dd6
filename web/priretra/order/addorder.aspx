<%@ Page Language="C#" Inherits="addorder" %>
<html>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundField DataField="productcode" HeaderText="型号" />
<asp:BoundField DataField="productname" HeaderText="产品" />
<asp:BoundField DataField="pronum" HeaderText="数量" />
</Columns>
</asp:GridView>
<p>会员：<asp:Label ID="cname" runat="server" /> <asp:HyperLink ID="HyperLink1" runat="server" Text="会员资料" /></p>
<p>联系人：<asp:Label ID="Label1" runat="server" /> 公司：<asp:Label ID="Label2" runat="server" /> 邮箱：<asp:Label ID="Label3" runat="server" /></p>
<p>地址：<asp:Label ID="Label4" runat="server" /> 国家：<asp:Label ID="Label5" runat="server" /> 职位：<asp:Label ID="Label6" runat="server" /></p>
<p>电话：<asp:Label ID="Label7" runat="server" /> 传真：<asp:Label ID="Label8" runat="server" /> 网址：<asp:Label ID="Label9" runat="server" /></p>
<p>成立时间：<asp:Label ID="Label10" runat="server" /> 业务：<asp:Label ID="Label11" runat="server" /> 总额：<asp:Label ID="Label12" runat="server" /> 备注：<asp:Label ID="Label13" runat="server" /></p>
<p>询价时间：<asp:Label ID="askdate" runat="server" /> <asp:Label ID="asktime" runat="server" /> 提交时间：<asp:Label ID="updatetime" runat="server" /></p>
<p>内容：<asp:Label ID="content" runat="server" /></p>
<p>状态：<asp:TextBox ID="TextBox1" runat="server" /> <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
