<%@ Page Language="C#" CodeFile="template.aspx.cs" Inherits="priretra_template" EnableEventValidation="false" %>
<html>
<body>
<form id="form1" runat="server">
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><asp:RadioButton ID="rbttruck" runat="server" GroupName='<%# Eval("modelid") %>' Text='<%# Eval("modelname") %>' Checked='<%# Eval("visible") %>' AutoPostBack="true" OnCheckedChanged="SetFalseone" />
<a href='addtemplate.aspx?tid=<%# Eval("modelid") %>'>修改</a></ItemTemplate>
</asp:DataList>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
<a href="addtemplate.aspx">添加模板</a>
</form>
</body>
</html>
