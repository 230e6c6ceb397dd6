<%@ Page Language="C#" CodeFile="users_feedback.aspx.cs" Inherits="pelridor_users_feedback" %>
<html>
<head><title>Enquiry</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_mydata.aspx">My data</a> <a href="users_ps.aspx">Change password</a> <a href="users_list.aspx">My enquiries</a></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="productnameen" HeaderText="Product" />
<asp:BoundField DataField="pronum" HeaderText="Quantity" />
</Columns>
</asp:GridView>
<p>Reply within <asp:TextBox ID="asktime" runat="server" /> <select id="select2" runat="server"><option>Days</option><option>Hours</option></select></p>
<p>Message <asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Save" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
