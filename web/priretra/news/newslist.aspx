<%@ Page Language="C#" CodeFile="newslist.aspx.cs" Inherits="priretra_news_newslist" %>
<html>
<head>
<script language="javascript">
function SelectAll(checked) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox") boxes[i].checked = checked; }
function CheckSelect(all, action) { var boxes = document.getElementsByTagName("input"); for (var i = 0; i < boxes.length; i++) if (boxes[i].type == "checkbox" && boxes[i].checked) return action != "del" || confirm("确定取消所选记录吗？"); alert("请选择记录！"); return false; }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="newsid" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="newsname" HeaderText="简体/繁体" />
<asp:BoundField DataField="newsnameen" HeaderText="English" />
<asp:BoundField DataField="newsnameother" HeaderText="Other" />
<asp:TemplateField HeaderText="语言"><ItemTemplate><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>cn</asp:ListItem><asp:ListItem>hr</asp:ListItem><asp:ListItem>en</asp:ListItem><asp:ListItem>other</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Label ID="typeid" runat="server" Text='<%# Eval("typeid") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="newsid" />
</Columns>
</asp:GridView>
<p><asp:Button ID="Button2" runat="server" Text="生成静态页" OnClick="Button2_Click" />
<asp:Button ID="Button1" runat="server" Text="取消静态页" OnClick="Button1_Click" />
<asp:Button ID="Button3" runat="server" Text="全部取消" OnClick="Button3_Click" /></p>
</form>
</body>
</html>
