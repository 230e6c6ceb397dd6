<%@ Page Language="C#" Src="feedback.aspx.cs" Inherits="feedback" %>
<html>
<head>
<script type="text/javascript">
function SelectAll(checked) { var inputs = document.getElementsByTagName('input'); for (var i = 0; i < inputs.length; i++) if (inputs[i].type == 'checkbox') inputs[i].checked = checked; }
function CheckSelect() { return confirm('确定删除选中的留言吗？'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><asp:TextBox ID="keyname" runat="server" /> <asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="feedbackid" AllowPaging="True" PageSize="20" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="主题" DataTextField="title" DataNavigateUrlFields="feedbackid" DataNavigateUrlFormatString="feed.aspx?fid={0}" />
<asp:BoundField HeaderText="姓名" DataField="cname" />
<asp:BoundField HeaderText="时间" DataField="updatetime" />
<asp:CheckBoxField HeaderText="已回复" DataField="viewtag" />
<asp:CommandField HeaderText="删除" ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
</form>
</body>
</html>
