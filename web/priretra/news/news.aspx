<%@ Page Language="C#" CodeFile="news.aspx.cs" Inherits="news" %>
<html>
<head>
<script language="javascript">
function SelectAll(checked) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox") boxes[i].checked = checked; }
function CheckSelect(all, action) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox" && boxes[i].checked) return action != "del" || confirm("确定删除所选记录吗？"); alert("请选择记录！"); return false; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="0">所有分类</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="keyname" runat="server" /> <asp:Button ID="Button3" runat="server" Text="搜索" OnClick="Button3_Click" /></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="newsid" AllowPaging="true" PageSize="20"
  OnRowDeleting="GridView1_RowDeleting" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="newsname" HeaderText="简体/繁体" />
<asp:BoundField DataField="newsnameen" HeaderText="English" />
<asp:BoundField DataField="newsnameother" HeaderText="Other" />
<asp:TemplateField HeaderText="分类"><ItemTemplate><%# fun.newsclass("", Eval("typeid").ToString(), "1", "1") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="排序"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("newsorder") %>' /></ItemTemplate></asp:TemplateField>
<asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
</Columns>
</asp:GridView>
<p><asp:Button ID="Button1" runat="server" Text="删除所选" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="更新排序" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
