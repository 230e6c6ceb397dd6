<%@ Page Language="C#" CodeFile="users_list.aspx.cs" Inherits="pelridor_users_list" %>
<html>
<head><title>我的询盘</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_admin.aspx">会员专区</a> » 我的询盘</p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:HyperLinkField HeaderText="询盘号" DataTextField="ordercode" DataNavigateUrlFields="orderid" DataNavigateUrlFormatString="users_feedback.aspx?oid={0}" />
<asp:BoundField HeaderText="时间" DataField="updatetime" />
<asp:BoundField HeaderText="处理情况" DataField="state" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
