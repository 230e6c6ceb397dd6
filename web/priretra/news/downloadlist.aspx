<%@ Page Language="C#" CodeFile="downloadlist.aspx.cs" Inherits="priretra_user_downloadlist" %>
<html>
<head>
<script language="javascript">
function SelectAll(checked) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox") boxes[i].checked = checked; }
function CheckSelect(all, action) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox" && boxes[i].checked) return action != "del" || confirm("确定删除所选记录吗？"); alert("请选择记录！"); return false; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="download.aspx">添加下载</a> <asp:TextBox ID="keyname" runat="server" /> <asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="downloadid" AllowPaging="true" PageSize="20"
  OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="downloadname" HeaderText="简体/繁体" />
<asp:BoundField DataField="downloadnameen" HeaderText="English" />
<asp:BoundField DataField="downloadnameother" HeaderText="Other" />
<asp:TemplateField HeaderText="排序"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("downloadorder") %>' /></ItemTemplate></asp:TemplateField>
<asp:HyperLinkField Text="修改" DataNavigateUrlFields="downloadid" DataNavigateUrlFormatString="download.aspx?did={0}" />
<asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
</Columns>
</asp:GridView>
<p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="更新排序" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
