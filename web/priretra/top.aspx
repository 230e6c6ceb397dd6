<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<html>
<body>
<form id="form1" runat="server">
<uc:head ID="head1" runat="server" />
</form>
</body>
</html>
