<%@ Page Language="C#" CodeFile="menus.aspx.cs" Inherits="priretra_menu_menus" %>
<html>
<head>
<script type="text/javascript">
function SelectAll(checked) { var inputs = document.getElementsByTagName('input'); for (var i = 0; i < inputs.length; i++) if (inputs[i].type == 'checkbox') inputs[i].checked = checked; }
function CheckSelect(selected, action) { return confirm('确定吗？'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="classid" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField HeaderText="中文名称" DataField="classname" />
<asp:BoundField HeaderText="英文名称" DataField="classnameen" />
<asp:BoundField HeaderText="日文名称" DataField="classnameother" />
<asp:TemplateField HeaderText="语言"><ItemTemplate><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="cn">简体</asp:ListItem><asp:ListItem Value="hr">繁体</asp:ListItem><asp:ListItem Value="en">English</asp:ListItem><asp:ListItem Value="other">日文</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Label ID="classlink" runat="server" Text='<%# Eval("classlink") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="classid" />
</Columns>
</asp:GridView>
<asp:Button ID="Button2" runat="server" Text="生成静态页" OnClick="Button2_Click" />
<asp:Button ID="Button1" runat="server" Text="取消静态页" OnClick="Button1_Click" />
<asp:Button ID="Button3" runat="server" Text="全部取消" OnClick="Button3_Click" />
</form>
</body>
</html>
