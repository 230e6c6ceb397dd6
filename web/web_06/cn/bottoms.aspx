<%@ Page Language="C#" CodeFile="bottoms.aspx.cs" Inherits="web_06_cn_bottoms" %>
<html>
<body>
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label2" runat="server" />
</body>
</html>
