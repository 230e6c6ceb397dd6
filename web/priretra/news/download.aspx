<%@ Page Language="C#" CodeFile="download.aspx.cs" Inherits="priretra_news_download" %>
<html>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="Label1" runat="server" Text="添加下载信息" /></h3>
<div id="cn" runat="server" style="display:none">
<p>名称：<asp:TextBox ID="txtCn" runat="server" /></p>
<p>说明：<asp:TextBox ID="txtdescCn" runat="server" TextMode="MultiLine" /></p>
</div>
<div id="en" runat="server" style="display:none">
<p>Name: <asp:TextBox ID="txtEn" runat="server" /></p>
<p>Description: <asp:TextBox ID="txtdescEn" runat="server" TextMode="MultiLine" /></p>
</div>
<div id="other" runat="server" style="display:none">
<p>Name: <asp:TextBox ID="txtOther" runat="server" /></p>
<p>Description: <asp:TextBox ID="txtdescOther" runat="server" TextMode="MultiLine" /></p>
</div>
<p>排序：<asp:TextBox ID="txtOrder" runat="server" /></p>
<p>文件：<asp:TextBox ID="downloadfile" runat="server" /> <input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></p>
<p>下载地址：<asp:TextBox ID="downloadfiles" runat="server" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="显示" Checked="true" /> <asp:CheckBox ID="CheckBox2" runat="server" Text="会员下载" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
