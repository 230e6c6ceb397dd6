<%@ Page Language="C#" CodeFile="info.aspx.cs" Inherits="priretra_info" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
