<%@ Page Language="C#" CodeFile="kucun.aspx.cs" Inherits="web_02_cn_kucun" %>
<html>
<head><title>Stock</title>
<script type="text/javascript">
function SelectAll(checked) { var b = document.forms[0].getElementsByTagName("input"); for (var i = 0; i < b.length; i++) if (b[i].type == "checkbox") b[i].checked = checked; }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="10" OnSorting="GridView1_Sorting" OnRowDataBound="GridView1_RowDataBound">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Parts" SortExpression="parts"><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# "kucunrequest.aspx?kuid=" + Eval("kuid") %>' Text='<%# Eval("parts") %>' /></ItemTemplate></asp:TemplateField>
<asp:BoundField HeaderText="Brand" DataField="brand" SortExpression="brand" />
<asp:BoundField HeaderText="D/C" DataField="dc" />
<asp:BoundField HeaderText="Qty" DataField="qty" />
<asp:BoundField HeaderText="Packaging" DataField="packaging" />
</Columns>
</asp:GridView>
<p><asp:LinkButton ID="btnFirst" runat="server" Text="First" OnClick="PagerButtonClick" /> <asp:LinkButton ID="btnPrev" runat="server" Text="Prev" OnClick="PagerButtonClick" /> <asp:LinkButton ID="btnNext" runat="server" Text="Next" OnClick="PagerButtonClick" /> <asp:LinkButton ID="btnLast" runat="server" Text="Last" OnClick="PagerButtonClick" />
<asp:Label ID="LblCurrentIndex" runat="server" /><asp:Label ID="LblPageCount" runat="server" /><asp:Label ID="LblRecordCount" runat="server" />
<asp:DropDownList ID="ddlCurrentPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
</form>
<form action="kucun.aspx" method="get"><input name="parts" /> <input type="submit" value="Search" /></form>
</body>
</html>
