<%@ Page Language="C#" CodeFile="users_feedback.aspx.cs" Inherits="web_02_cn_users_feedback" %>
<html>
<head><title>Enquiry</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField HeaderText="Product" DataField="productnameother" />
<asp:BoundField HeaderText="Quantity" DataField="pronum" />
</Columns>
</asp:GridView>
<p>Reply within <asp:TextBox ID="asktime" runat="server" /> <select id="select2" runat="server"><option>Days</option><option>Weeks</option></select></p>
<p><asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Save" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
