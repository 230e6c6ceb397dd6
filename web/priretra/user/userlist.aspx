<%@ Page Language="C#" Src="userlist.aspx.cs" Inherits="userlist" %>
<html>
<head id="Head1" runat="server">
<script type="text/javascript">
function SelectAll(checked) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox") boxes[i].checked = checked; }
function CheckSelect(ask) { return !ask || confirm("确定删除选中的记录吗？"); }
</script>
</head>
<body>
<form id="form1" runat="server">
<a href="adduser.aspx">添加管理员</a>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="AdminId" AllowPaging="True" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /><asp:Label ID="labelt" runat="server" Text="编号" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /><asp:Label ID="labelt" runat="server" Text='<%# Eval("AdminId") %>' /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="AdminUser" HeaderText="用户名" />
<asp:BoundField DataField="AdminName" HeaderText="姓名" />
<asp:BoundField DataField="AdminFlag" HeaderText="级别" />
<asp:HyperLinkField Text="修改" DataNavigateUrlFields="AdminId" DataNavigateUrlFormatString="adduser.aspx?uid={0}" />
</Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
</form>
</body>
</html>
