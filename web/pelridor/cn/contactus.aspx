<%@ Page Language="C#" CodeFile="contactus.aspx.cs" Inherits="pelridor_contactus" %>
<html>
<head><title>联系我们</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> <asp:Label ID="Labeltitle" runat="server" /></p>
<h3><asp:Label ID="Labela" runat="server" /></h3>
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
