<%@ Page Language="C#" CodeFile="kucunrequest.aspx.cs" Inherits="pelridor_kucunrequest" %>
<html>
<head><title>Stock enquiry</title>
<script type="text/javascript">
function CheckFrma() {
    var names = ["parts", "linkman", "emaila"];
    for (var i = 0; i < names.length; i++)
        if (document.getElementsByName(names[i])[0].value == "") { alert("Please fill in the part number, your name and e-mail!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p>Part No. <input type="text" name="parts" value="<%= parts %>" /> Brand <input type="text" name="brand" value="<%= brand %>" /></p>
<p>Quantity <input type="text" name="num" value="<%= qty %>" /> Packaging <input type="text" name="packaging" value="<%= packaging %>" /> D/C <input type="text" name="dc" value="<%= dc %>" /></p>
<p>Remark <input type="text" name="content" value="<%= content %>" /></p>
<p>Company <input type="text" name="company" /> Name <input type="text" name="linkman" /></p>
<p>Tel <input type="text" name="tel" /> E-mail <input type="text" name="emaila" /></p>
<p>Message <textarea name="message"></textarea></p>
<p><asp:Button ID="Button1" runat="server" Text="Send" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
