<%@ Page Language="C#" CodeFile="aboutus.aspx.cs" Inherits="web_02_cn_aboutus" %>
<html>
<head><title>aboutus</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
