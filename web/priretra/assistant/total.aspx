<%@ Page Language="C#" Src="total.aspx.cs" Inherits="priretra_assistant_total" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="显示访问人数" /> 访问人数：<asp:TextBox ID="total1" runat="server" /></p>
<p><asp:CheckBox ID="CheckBox2" runat="server" Text="显示统计代码" /></p>
<FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
