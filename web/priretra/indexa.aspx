<%@ Page Language="C#" CodeFile="indexa.aspx.cs" Inherits="priretra_indexa" EnableEventValidation="false" %>
<html>
<body>
<form id="form1" runat="server">
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><asp:RadioButton ID="rbttruck" runat="server" GroupName='<%# Eval("modelid") %>' Text='<%# Eval("modelname") %>' Checked='<%# Eval("visible") %>' AutoPostBack="true" OnCheckedChanged="SetFalseone" /></ItemTemplate>
</asp:DataList>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="栏目一" />
<asp:CheckBox ID="CheckBox2" runat="server" Text="栏目二" />
<asp:CheckBox ID="CheckBox3" runat="server" Text="栏目三" />
<asp:CheckBox ID="CheckBox4" runat="server" Text="栏目四" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
