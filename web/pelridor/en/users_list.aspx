<%@ Page Language="C#" CodeFile="users_list.aspx.cs" Inherits="pelridor_users_list" %>
<html>
<head><title>My enquiries</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_mydata.aspx">My data</a> <a href="users_ps.aspx">Change password</a> <a href="users_list.aspx">My enquiries</a></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:HyperLinkField DataTextField="ordercode" HeaderText="Enquiry" DataNavigateUrlFields="orderid" DataNavigateUrlFormatString="users_feedback.aspx?oid={0}" />
<asp:BoundField DataField="updatetime" HeaderText="Date" />
<asp:BoundField DataField="state" HeaderText="Reply" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
