<%@ Page Language="C#" CodeFile="products_cart.aspx.cs" Inherits="web_02_cn_products_cart" %>
<html>
<head><title>Enquiry</title>
<script type="text/javascript">
function Boxes() { return document.forms[0].getElementsByTagName("input"); }
function SelectAll(checked) { var b = Boxes(); for (var i = 0; i < b.length; i++) if (b[i].type == "checkbox") b[i].checked = checked; }
function CheckSelect(checked, action) { var b = Boxes(); for (var i = 0; i < b.length; i++) if (b[i].type == "checkbox" && b[i].checked == checked) return true; alert("Sorry!"); return false; }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="carid" OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="Product" DataTextField="productnameother" DataNavigateUrlFields="productid" DataNavigateUrlFormatString="products_01.aspx?pid={0}" />
<asp:TemplateField HeaderText="Quantity"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("pronum") %>' /></ItemTemplate></asp:TemplateField>
<asp:CommandField ShowDeleteButton="true" />
</Columns>
</asp:GridView>
<p><asp:Button ID="Button1" runat="server" Text="Update" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="Send enquiry" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
