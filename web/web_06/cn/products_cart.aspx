<%@ Page Language="C#" CodeFile="products_cart.aspx.cs" Inherits="web_06_products_cart" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_products.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>询价单</title>
<script type="text/javascript">
function SelectAll(checked) { var e = document.forms[0].elements; for (var i = 0; i < e.length; i++) if (e[i].type == 'checkbox') e[i].checked = checked; }
function CheckSelect() { var e = document.forms[0].elements; for (var i = 0; i < e.length; i++) if (e[i].type == 'checkbox' && e[i].checked) return true; alert('请选择产品！'); return false; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="carid" OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="productname" HeaderText="产品名称" />
<asp:BoundField DataField="productcode" HeaderText="型号" />
<asp:TemplateField HeaderText="数量"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("pronum") %>' /></ItemTemplate></asp:TemplateField>
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="更新数量" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="发送询价" OnClick="Button2_Click" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
