<%@ Page Language="C#" CodeFile="users_list.aspx.cs" Inherits="web_02_cn_users_list" %>
<html>
<head><title>My enquiries</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:HyperLinkField HeaderText="Enquiry" DataTextField="ordercode" DataNavigateUrlFields="orderid" DataNavigateUrlFormatString="users_feedback.aspx?oid={0}" />
<asp:BoundField HeaderText="Date" DataField="updatetime" />
<asp:BoundField HeaderText="Reply" DataField="state" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
