<%@ Page Language="C#" CodeFile="kucun.aspx.cs" Inherits="pelridor_kucun" %>
<html>
<head><title>Stock</title>
<script type="text/javascript">
function SelectAll(checked) {
    var boxes = document.getElementsByTagName("input");
    for (var i = 0; i < boxes.length; i++)
        if (boxes[i].type == "checkbox") boxes[i].checked = checked;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" OnSorting="GridView1_Sorting" OnRowDataBound="GridView1_RowDataBound">
<PagerSettings Visible="false" />
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:TemplateField HeaderText="Part No." SortExpression="parts">
<ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# Eval("kuid", "kucunrequest.aspx?kuid={0}") %>' Text='<%# Eval("parts") %>' /></ItemTemplate>
</asp:TemplateField>
<asp:BoundField DataField="brand" HeaderText="Brand" SortExpression="brand" />
<asp:BoundField DataField="dc" HeaderText="D/C" SortExpression="dc" />
<asp:BoundField DataField="qty" HeaderText="Qty" SortExpression="qty" />
<asp:BoundField DataField="packaging" HeaderText="Packaging" />
<asp:BoundField DataField="content" HeaderText="Remark" />
</Columns>
</asp:GridView>
<p><asp:LinkButton ID="btnFirst" runat="server" Text="First" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnPrev" runat="server" Text="Previous" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnNext" runat="server" Text="Next" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnLast" runat="server" Text="Last" OnClick="PagerButtonClick" />
<asp:Label ID="LblCurrentIndex" runat="server" /><asp:Label ID="LblPageCount" runat="server" /><asp:Label ID="LblRecordCount" runat="server" />
<asp:DropDownList ID="ddlCurrentPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
</form>
<form action="kucun.aspx" method="get"><input type="text" name="parts" /> <input type="submit" value="Search" /></form>
</body>
</html>
