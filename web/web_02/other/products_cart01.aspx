<%@ Page Language="C#" CodeFile="products_cart01.aspx.cs" Inherits="web_02_cn_products_cart01" %>
<html>
<head><title>Enquiry</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="carid">
<Columns>
<asp:BoundField HeaderText="Product" DataField="productnameother" />
<asp:BoundField HeaderText="Quantity" DataField="pronum" />
</Columns>
</asp:GridView>
<p>Reply within <input id="asktime" runat="server" /> <select id="select2" runat="server"><option>Days</option><option>Weeks</option></select></p>
<p><asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Next" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
