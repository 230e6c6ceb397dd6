<%@ Page Language="C#" Src="job.aspx.cs" Inherits="priretra_feedback_job" %>
<html>
<head>
<script type="text/javascript">
function SelectAll(checked) { var inputs = document.getElementsByTagName('input'); for (var i = 0; i < inputs.length; i++) if (inputs[i].type == 'checkbox') inputs[i].checked = checked; }
function CheckSelect(selected, action) { return action != 'del' || confirm('确定删除选中的职位吗？'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="addjob.aspx">添加职位</a> <asp:TextBox ID="keyname" runat="server" /> <asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="jobid" AllowPaging="True" PageSize="20" OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="中文职位" DataTextField="jobname" DataNavigateUrlFields="jobid" DataNavigateUrlFormatString="addjob.aspx?jid={0}&amp;lan=cn" />
<asp:HyperLinkField HeaderText="英文职位" DataTextField="jobnameen" DataNavigateUrlFields="jobid" DataNavigateUrlFormatString="addjob.aspx?jid={0}&amp;lan=en" />
<asp:HyperLinkField HeaderText="日文职位" DataTextField="jobnameother" DataNavigateUrlFields="jobid" DataNavigateUrlFormatString="addjob.aspx?jid={0}&amp;lan=other" />
<asp:TemplateField HeaderText="排序"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("joborder") %>' /></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField HeaderText="修改" Text="修改" DataNavigateUrlFields="jobid" DataNavigateUrlFormatString="addjob.aspx?jid={0}" />
<asp:CommandField HeaderText="删除" ShowDeleteButton="True" DeleteText="删除" />
</Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="更新排序" OnClick="Button2_Click" />
</form>
</body>
</html>
