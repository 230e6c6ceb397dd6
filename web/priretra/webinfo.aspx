<%@ Page Language="C#" CodeFile="webinfo.aspx.cs" Inherits="priretra_webinfo" %>
<html>
<body>
<form id="form1" runat="server">
<p>网站名称：<asp:TextBox ID="TextBox1" runat="server" /></p>
<p>网站标题：<asp:TextBox ID="TextBox2" runat="server" /></p>
<p>网站地址：<asp:TextBox ID="TextBox3" runat="server" /></p>
<p>关键字：<asp:TextBox ID="TextBox4" runat="server" /></p>
<p>网站描述：<asp:TextBox ID="TextBox5" runat="server" TextMode="MultiLine" /></p>
<p>首页产品数：<asp:TextBox ID="TextBox6" runat="server" /></p>
<p>首页新闻数：<asp:TextBox ID="TextBox7" runat="server" /></p>
<p>产品滚动：<asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatLayout="Flow">
<asp:ListItem Value="1">是</asp:ListItem>
<asp:ListItem Value="0">否</asp:ListItem>
</asp:RadioButtonList></p>
<p>标志：<asp:TextBox ID="flashfile" runat="server" /> <input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" /></p>
<p>生成首页：<asp:TextBox ID="txtUrl" runat="server" /><asp:DropDownList ID="txtUrl1" runat="server">
<asp:ListItem>cn</asp:ListItem>
<asp:ListItem>hr</asp:ListItem>
<asp:ListItem>en</asp:ListItem>
<asp:ListItem>other</asp:ListItem>
</asp:DropDownList>/<asp:TextBox ID="txtUrl2" runat="server" />
<asp:Button ID="Button2" runat="server" Text="生成" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
