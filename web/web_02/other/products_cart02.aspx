<%@ Page Language="C#" CodeFile="products_cart02.aspx.cs" Inherits="web_02_cn_products_cart02" %>
<html>
<head><title>Enquiry</title></head>
<body>
<form id="form1" runat="server">
<p>Enquiry <asp:Label ID="orderid" runat="server" /></p>
<p><select id="sex" runat="server"><option>Mr.</option><option>Ms.</option></select> Name <input id="name1" runat="server" /> <input id="name2" runat="server" /></p>
<p>Company <input id="company" runat="server" /> Job <input id="jobname" runat="server" /> E-mail <input id="email" runat="server" /></p>
<p>Address <input id="address" runat="server" /> City <input id="city" runat="server" /> Area <input id="area" runat="server" /> Post <input id="post" runat="server" /> Country <input id="country" runat="server" /></p>
<p>Tel <input id="tel1" runat="server" /><input id="tel2" runat="server" /><input id="tel3" runat="server" /><input id="tel4" runat="server" /> Fax <input id="fax1" runat="server" /><input id="fax2" runat="server" /><input id="fax3" runat="server" /></p>
<p>Web <input id="companyurl" runat="server" /> Founded <input id="companydate" runat="server" /> Employees <input id="totals" runat="server" /> Business <input id="business" runat="server" /></p>
<p><asp:TextBox ID="remart" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
