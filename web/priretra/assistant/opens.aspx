<%@ Page Language="C#" Src="opens.aspx.cs" Inherits="opens" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<p><input type="radio" id="OpenRadio" name="isopen" runat="server" onclick="document.getElementById('StatusTable').style.display=''" />弹出公告
<input type="radio" id="ClosedRadio" name="isopen" runat="server" onclick="document.getElementById('StatusTable').style.display='none'" />关闭公告</p>
<table id="StatusTable" runat="server" style="display:none"><tr><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr></table>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
