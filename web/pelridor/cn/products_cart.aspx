<%@ Page Language="C#" CodeFile="products_cart.aspx.cs" Inherits="pelridor_products_cart" %>
<html>
<head><title>询盘</title>
<script type="text/javascript">
function SelectAll(checked) { var e = document.forms[0].elements; for (var i = 0; i < e.length; i++) if (e[i].type == 'checkbox') e[i].checked = checked; }
function CheckSelect() { var e = document.forms[0].elements; for (var i = 0; i < e.length; i++) if (e[i].type == 'checkbox' && e[i].checked) return true; alert('请选择产品！'); return false; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » 询盘</p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="carid" OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="产品名称" DataTextField="productname" DataNavigateUrlFields="typeid,productid" DataNavigateUrlFormatString="products_01.aspx?typeid={0}&pid={1}" />
<asp:BoundField HeaderText="型号" DataField="productcode" />
<asp:TemplateField HeaderText="数量"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("pronum") %>' /></ItemTemplate></asp:TemplateField>
<asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
</Columns>
</asp:GridView>
<p><asp:Button ID="Button1" runat="server" Text="更新数量" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="发送询盘" OnClick="Button2_Click" /> <a href="product.aspx">继续选择产品</a></p>
</form>
</body>
</html>
