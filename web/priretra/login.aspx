<%@ Page Language="C#" CodeFile="login.aspx.cs" Inherits="priretra_Login" %>
<html>
<head><title>管理登录</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<p>用户名：<asp:TextBox ID="txtName" runat="server" /></p>
<p>密　码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
<p>验证码：<asp:TextBox ID="txtCheckCode" runat="server" /> <img src="CheckCode.aspx" alt="" /></p>
<p><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /></p>
<asp:Label ID="Label2" runat="server" />
</form>
</body>
</html>
