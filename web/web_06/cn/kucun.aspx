<%@ Page Language="C#" Src="kucun.aspx.cs" Inherits="web_06_cn_kucun" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_kucun.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head id="Head1" runat="server"><title>库存查询</title>
<script type="text/javascript">
function SelectAll(checked) { var e = document.forms[0].elements; for (var i = 0; i < e.length; i++) if (e[i].type == 'checkbox') e[i].checked = checked; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:head ID="head2" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus2" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" AllowSorting="True" OnSorting="GridView1_Sorting" OnRowDataBound="GridView1_RowDataBound">
<PagerSettings Visible="False" />
<Columns>
<asp:TemplateField><HeaderTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="parts" HeaderText="型号" SortExpression="parts" />
<asp:BoundField DataField="brand" HeaderText="品牌" SortExpression="brand" />
<asp:BoundField DataField="dc" HeaderText="批号" />
<asp:BoundField DataField="qty" HeaderText="数量" />
<asp:BoundField DataField="packaging" HeaderText="封装" />
<asp:TemplateField><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl='<%# "kucun_request.aspx?kuid=" + Eval("kuid") %>' Text="询价" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<asp:Label ID="LblRecordCount" runat="server" /> <asp:Label ID="LblCurrentIndex" runat="server" /> <asp:Label ID="LblPageCount" runat="server" />
<asp:LinkButton ID="btnFirst" runat="server" Text="首页" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnPrev" runat="server" Text="上一页" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnNext" runat="server" Text="下一页" OnClick="PagerButtonClick" />
<asp:LinkButton ID="btnLast" runat="server" Text="尾页" OnClick="PagerButtonClick" />
<asp:DropDownList ID="ddlCurrentPage" runat="server" AutoPostBack="True" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
