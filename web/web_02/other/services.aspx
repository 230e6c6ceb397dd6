<%@ Page Language="C#" CodeFile="services.aspx.cs" Inherits="web_02_cn_services" %>
<html>
<head><title>services</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
