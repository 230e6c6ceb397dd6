<%@ Page Language="C#" Src="index.aspx.cs" Inherits="priretra_index" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label2" runat="server" />
<uc:bottom ID="bottom1" runat="server" />
</form>
</body>
</html>
