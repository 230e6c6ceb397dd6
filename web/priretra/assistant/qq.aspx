<%@ Page Language="C#" Src="qq.aspx.cs" Inherits="ContactSettingsPage" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<p>显示方式：<asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatLayout="Flow">
<asp:ListItem Value="0">不显示</asp:ListItem>
<asp:ListItem Value="1">在线客服</asp:ListItem>
<asp:ListItem Value="2">自定义代码</asp:ListItem>
</asp:RadioButtonList></p>
<p>QQ：<asp:TextBox ID="TextBox1" runat="server" /></p>
<p>MSN：<asp:TextBox ID="TextBox2" runat="server" /></p>
<p>信息一：<asp:TextBox ID="TextBox3" runat="server" /></p>
<p>信息二：<asp:TextBox ID="TextBox4" runat="server" /></p>
<p>信息三：<asp:TextBox ID="TextBox5" runat="server" /></p>
<FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
