<%@ Page Language="C#" CodeFile="services_feedback.aspx.cs" Inherits="web_02_cn_services_feedback" %>
<html>
<head><title>Message</title>
<script type="text/javascript">
function CheckFrm() { var f = document.forms[0]; if (f.cname.value == "" || f.tel.value == "" || f.email.value == "") { alert("Sorry!"); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p>Name <asp:TextBox ID="cname" runat="server" /> Tel <asp:TextBox ID="tel" runat="server" /> E-mail <asp:TextBox ID="email" runat="server" /> Fax <asp:TextBox ID="fax" runat="server" /></p>
<p>Company <asp:TextBox ID="company" runat="server" /> Address <asp:TextBox ID="address" runat="server" /></p>
<p>Title <asp:TextBox ID="title" runat="server" /></p>
<p><asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
