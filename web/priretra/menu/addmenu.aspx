<%@ Page Language="C#" CodeFile="addmenu.aspx.cs" Inherits="priretra_addmenu" %>
<%@ Register TagPrefix="uc" TagName="languages" Src="../languages.ascx" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="Label1" runat="server" Text="添加栏目" /></h3>
<uc:languages ID="languages1" runat="server" />
<div id="typecn" runat="server" lang="cn" style="display:none">上级栏目：<asp:DropDownList ID="typeid" runat="server"><asp:ListItem Value="0">根栏目</asp:ListItem></asp:DropDownList></div>
<div id="typeen" runat="server" lang="en" style="display:none">Parent: <asp:DropDownList ID="typeiden" runat="server"><asp:ListItem Value="0">Root</asp:ListItem></asp:DropDownList></div>
<div id="typeother" runat="server" lang="other" style="display:none">上位: <asp:DropDownList ID="typeidother" runat="server"><asp:ListItem Value="0">ルート</asp:ListItem></asp:DropDownList></div>
<div id="cn" runat="server" lang="cn" style="display:none">
中文名称：<asp:TextBox ID="txtCn" runat="server" />
<FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" />
</div>
<div id="en" runat="server" lang="en" style="display:none">
英文名称：<asp:TextBox ID="txtEn" runat="server" />
<FCKeditorV2:FCKeditor ID="FCKeditor3" runat="server" />
</div>
<div id="other" runat="server" lang="other" style="display:none">
日文名称：<asp:TextBox ID="txtOther" runat="server" />
<FCKeditorV2:FCKeditor ID="FCKeditor4" runat="server" />
</div>
<p>位置：<asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="1">顶部栏目</asp:ListItem><asp:ListItem Value="0">其他页面</asp:ListItem></asp:DropDownList></p>
<p>排序：<asp:TextBox ID="classOrder" runat="server" /></p>
<p>链接：<asp:TextBox ID="classUrl" runat="server" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="显示" Checked="True" /> <asp:CheckBox ID="CheckBox2" runat="server" Text="系统栏目" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
