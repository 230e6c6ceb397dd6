<%@ Page Language="C#" CodeFile="contactus.aspx.cs" Inherits="web_02_cn_contactus" %>
<html>
<head><title>contactus</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
