<%@ Page Language="C#" CodeFile="addtemplate.aspx.cs" Inherits="priretra_addtemplate" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="添加模板" />
<p>模板名称：<asp:TextBox ID="modelname" runat="server" /></p>
<p>预览图：<asp:TextBox ID="picfile" runat="server" /> <input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></p>
<p>Banner1 宽 × 高：<asp:TextBox ID="width1" runat="server" /> × <asp:TextBox ID="height1" runat="server" /></p>
<p>Banner2 宽 × 高：<asp:TextBox ID="width2" runat="server" /> × <asp:TextBox ID="height2" runat="server" /></p>
<p>Banner3 宽 × 高：<asp:TextBox ID="width3" runat="server" /> × <asp:TextBox ID="height3" runat="server" /></p>
<p>Banner4 宽 × 高：<asp:TextBox ID="width4" runat="server" /> × <asp:TextBox ID="height4" runat="server" /></p>
<p>Banner5 宽 × 高：<asp:TextBox ID="width5" runat="server" /> × <asp:TextBox ID="height5" runat="server" /></p>
<p>Banner6 宽 × 高：<asp:TextBox ID="width6" runat="server" /> × <asp:TextBox ID="height6" runat="server" /></p>
<p>Banner7 宽 × 高：<asp:TextBox ID="width7" runat="server" /> × <asp:TextBox ID="height7" runat="server" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click1" />
</form>
</body>
</html>
