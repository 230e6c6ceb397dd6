<%@ Page Language="C#" Src="hrlist.aspx.cs" Inherits="Hrlist" %>
<html>
<head>
<script type="text/javascript">
function SelectAll(checked) { var inputs = document.getElementsByTagName('input'); for (var i = 0; i < inputs.length; i++) if (inputs[i].type == 'checkbox') inputs[i].checked = checked; }
function CheckSelect() { return confirm('确定删除选中的应聘吗？'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><asp:TextBox ID="keyname" runat="server" /> <asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="hrid" AllowPaging="True" PageSize="20" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="姓名" DataTextField="cname" DataNavigateUrlFields="hrid" DataNavigateUrlFormatString="Hr.aspx?hid={0}" />
<asp:BoundField HeaderText="应聘职位" DataField="jobname" />
<asp:BoundField HeaderText="时间" DataField="updatetime" />
<asp:CheckBoxField HeaderText="已处理" DataField="viewtag" />
<asp:CommandField HeaderText="删除" ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
</form>
</body>
</html>
