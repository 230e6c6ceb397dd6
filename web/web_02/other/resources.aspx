<%@ Page Language="C#" CodeFile="resources.aspx.cs" Inherits="web_02_cn_resources" %>
<html>
<head><title>resources</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="Labeltitle" runat="server" /></h1>
<asp:Label ID="Labelcontent" runat="server" />
</form>
</body>
</html>
