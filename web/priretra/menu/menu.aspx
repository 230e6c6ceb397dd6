<%@ Page Language="C#" CodeFile="menu.aspx.cs" Inherits="menu" %>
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
<p><a href="addmenu.aspx">添加栏目</a></p>
<asp:Label ID="Label1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="更新排序" OnClick="Button2_Click" />
</form>
</body>
</html>
