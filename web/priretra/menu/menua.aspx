<%@ Page Language="C#" CodeFile="menua.aspx.cs" Inherits="menua" EnableEventValidation="false" %>
<html>
<head>
<script type="text/javascript">
function SelectCheckBox(boxes, all) { if (boxes.length == undefined) boxes.checked = all.checked; else for (var i = 0; i < boxes.length; i++) boxes[i].checked = all.checked; }
function CheckSelect(boxes) { var list = boxes.length == undefined ? [boxes] : boxes; for (var i = 0; i < list.length; i++) if (list[i].checked) return confirm('确定吗？'); alert('请先选择栏目！'); return false; }
function open_menu(row) { row.style.display = row.style.display == 'none' ? '' : 'none'; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="addmenua.aspx">添加单页</a></p>
<asp:Label ID="Label1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="更新排序" OnClick="Button2_Click" />
<h3>首页显示</h3>
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><asp:RadioButton ID="rbttruck" runat="server" GroupName='<%# Eval("modelid") %>' Text='<%# Eval("modelname") %>' Checked='<%# (bool)Eval("visible") %>' AutoPostBack="True" OnCheckedChanged="SetFalseone" /></ItemTemplate>
</asp:DataList>
<asp:CheckBox ID="CheckBox1" runat="server" Text="show1" />
<asp:CheckBox ID="CheckBox2" runat="server" Text="show2" />
<asp:CheckBox ID="CheckBox3" runat="server" Text="show3" />
<asp:CheckBox ID="CheckBox4" runat="server" Text="show4" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
