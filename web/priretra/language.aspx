<%@ Page Language="C#" CodeFile="language.aspx.cs" Inherits="priretra_language" EnableEventValidation="false" %>
<html>
<body>
<form id="form1" runat="server">
<p>显示的语言版本：</p>
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("languages") %>' Checked='<%# Eval("visible") %>' /></ItemTemplate>
</asp:DataList>
<p>默认语言版本：</p>
<asp:DataList ID="DataList2" runat="server">
<ItemTemplate><asp:RadioButton ID="rbttruck" runat="server" GroupName='<%# Eval("languageid") %>' Text='<%# Eval("languages") %>' Checked='<%# Eval("istrue") %>' AutoPostBack="true" OnCheckedChanged="SetFalseone" /></ItemTemplate>
</asp:DataList>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
