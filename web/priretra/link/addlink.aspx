<%@ Page Language="C#" Src="addlink.aspx.cs" Inherits="priretra_addlink" %>
<html>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="Label1" runat="server" Text="添加友情链接" /></h3>
<table>
<tr><td>名称</td><td><asp:TextBox ID="txtCn" runat="server" /></td></tr>
<tr><td>网址</td><td><asp:TextBox ID="linkurl" runat="server" /></td></tr>
<tr><td>排序</td><td><asp:TextBox ID="txtOrder" runat="server" /></td></tr>
<tr><td>Logo</td><td><asp:TextBox ID="linkfile" runat="server" /></td></tr>
<tr id="smallfile" runat="server"><td></td><td><input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></td></tr>
<tr><td></td><td><asp:CheckBox ID="CheckBox1" runat="server" Text="显示" Checked="true" /></td></tr>
</table>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
