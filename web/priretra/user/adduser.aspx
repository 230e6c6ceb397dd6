<%@ Page Language="C#" Src="adduser.aspx.cs" Inherits="priretra_user_adduser" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="添加管理员" />
<p>用户名：<asp:TextBox ID="txtUser" runat="server" /></p>
<p>姓名：<asp:TextBox ID="txtName" runat="server" /></p>
<p>密码：<asp:TextBox ID="txtPwd" runat="server" /></p>
<p>确认密码：<asp:TextBox ID="txtPwd2" runat="server" /></p>
<asp:RadioButtonList ID="rdoFlag" runat="server">
<asp:ListItem Value="1">顶级管理员</asp:ListItem>
<asp:ListItem Value="0" Selected="True">普通管理员</asp:ListItem>
</asp:RadioButtonList>
<p>说明：<asp:TextBox ID="txtDesc" runat="server" TextMode="MultiLine" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
