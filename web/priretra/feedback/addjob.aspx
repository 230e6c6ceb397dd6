<%@ Page Language="C#" Src="addjob.aspx.cs" Inherits="JobEditor" %>
<%@ Register TagPrefix="uc" TagName="languages" Src="../languages.ascx" %>
<html>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="Label1" runat="server" Text="添加人才招聘" /></h3>
<uc:languages ID="LanguageHeader" runat="server" />
<p>职位编号：<asp:TextBox ID="jobcode" runat="server" /></p>
<div id="ChineseTable" runat="server" lang="cn" style="display:none">
<p>中文职位：<asp:TextBox ID="txtCn" runat="server" /></p>
<p>中文描述：<asp:TextBox ID="txtdescCn" runat="server" TextMode="MultiLine" /></p>
</div>
<div id="EnglishTable" runat="server" lang="en" style="display:none">
<p>英文职位：<asp:TextBox ID="txtEn" runat="server" /></p>
<p>英文描述：<asp:TextBox ID="txtdescEn" runat="server" TextMode="MultiLine" /></p>
</div>
<div id="other" runat="server" lang="other" style="display:none">
<p>日文职位：<asp:TextBox ID="txtOther" runat="server" /></p>
<p>日文描述：<asp:TextBox ID="txtdescOther" runat="server" TextMode="MultiLine" /></p>
</div>
<p>排序：<asp:TextBox ID="txtOrder" runat="server" /></p>
<p>截止日期：<asp:TextBox ID="enddate" runat="server" /></p>
<p>学历：<asp:TextBox ID="degree" runat="server" /></p>
<p>薪水：<asp:TextBox ID="salary" runat="server" /></p>
<p>工作地点：<asp:TextBox ID="workadd" runat="server" /></p>
<p>人数：<asp:TextBox ID="amount" runat="server" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="显示" Checked="True" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
