<%@ Page Language="C#" CodeFile="kucun.aspx.cs" Inherits="pelridor_kucun" %>
<html>
<head><title>库存查询</title>
<script type="text/javascript">
function SelectAll(checked) { var e = document.forms[0].elements; for (var i = 0; i < e.length; i++) if (e[i].type == 'checkbox') e[i].checked = checked; }
</script>
</head>
<body>
<p><a href="Default.aspx">首页</a> » 库存查询</p>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowDataBound="GridView1_RowDataBound">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField HeaderText="型号" DataField="parts" SortExpression="parts" />
<asp:BoundField HeaderText="品牌" DataField="brand" SortExpression="brand" />
<asp:BoundField HeaderText="批号" DataField="dc" />
<asp:BoundField HeaderText="数量" DataField="qty" SortExpression="qty" />
<asp:BoundField HeaderText="封装" DataField="packaging" />
<asp:BoundField HeaderText="说明" DataField="content" />
<asp:TemplateField><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# "kucunrequest.aspx?kuid=" + Eval("kuid") %>' Text="询价" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p><asp:LinkButton ID="btnFirst" runat="server" Text="首页" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnPrev" runat="server" Text="上一页" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnNext" runat="server" Text="下一页" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnLast" runat="server" Text="尾页" OnClick="PagerButtonClick" />
<asp:Label ID="LblCurrentIndex" runat="server" /> <asp:Label ID="LblPageCount" runat="server" /> <asp:Label ID="LblRecordCount" runat="server" />
<asp:DropDownList ID="ddlCurrentPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
</form>
<form action="kucun.aspx">型号：<input name="parts" /> <input type="submit" value="搜索" /></form>
</body>
</html>
