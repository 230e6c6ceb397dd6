<%@ Page Language="C#" CodeFile="kucunrequest.aspx.cs" Inherits="web_02_cn_kucunrequest" %>
<html>
<head><title>Stock enquiry</title>
<script type="text/javascript">
function CheckFrma() { var f = document.forms[0]; if (f.parts.value == "" || f.company.value == "" || f.linkman.value == "" || f.emaila.value == "") { alert("Sorry!"); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p>Parts <input name="parts" value="<%= parts %>" /> Brand <input name="brand" value="<%= brand %>" /> D/C <input name="dc" value="<%= dc %>" /> Qty <input name="num" value="<%= qty %>" /> Packaging <input name="packaging" value="<%= packaging %>" /></p>
<p><textarea name="content"><%= content %></textarea></p>
<p>Company <input name="company" /> Contact <input name="linkman" /> Tel <input name="tel" /> E-mail <input name="emaila" /></p>
<p><textarea name="message"></textarea></p>
<p><asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
