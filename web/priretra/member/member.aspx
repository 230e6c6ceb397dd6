<%@ Page Language="C#" CodeFile="member.aspx.cs" Inherits="member" %>
<html>
<head>
<script type="text/javascript">
function SelectAll(checked) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox") boxes[i].checked = checked; }
function CheckSelect(ask) { return !ask || confirm("确定删除选中的记录吗？"); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:DropDownList ID="DropDownList1" runat="server">
<asp:ListItem Value="0">全部</asp:ListItem>
<asp:ListItem Value="1">用户名</asp:ListItem>
<asp:ListItem Value="2">姓名</asp:ListItem>
</asp:DropDownList>
<asp:TextBox ID="keyname" runat="server" />
<asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="memberid" AllowPaging="True" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="memberlogin" HeaderText="用户名" />
<asp:BoundField DataField="membername" HeaderText="姓名" />
<asp:BoundField DataField="updatetime" HeaderText="注册时间" />
<asp:HyperLinkField Text="详细" DataNavigateUrlFields="memberid" DataNavigateUrlFormatString="addmember.aspx?mid={0}" />
<asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
</form>
</body>
</html>
