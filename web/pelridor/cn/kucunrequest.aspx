<%@ Page Language="C#" CodeFile="kucunrequest.aspx.cs" Inherits="pelridor_kucunrequest" %>
<html>
<head><title>库存询价</title>
<script type="text/javascript">
function CheckFrma() { var f = document.forms[0]; if (f.parts.value == '' || f.linkman.value == '' || f.tel.value == '') { alert('请填写型号、联系人和电话！'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » <a href="kucun.aspx">库存查询</a> » 询价</p>
<p>型号：<input name="parts" value="<%= Server.HtmlEncode(parts) %>" /> 品牌：<input name="brand" value="<%= Server.HtmlEncode(brand) %>" /> 数量：<input name="num" value="<%= qty %>" /></p>
<p>封装：<input name="packaging" value="<%= Server.HtmlEncode(packaging) %>" /> 批号：<input name="dc" value="<%= Server.HtmlEncode(dc) %>" /> 说明：<input name="content" value="<%= Server.HtmlEncode(content) %>" /></p>
<p>公司：<input name="company" /> 联系人：<input name="linkman" /> 电话：<input name="tel" /> 邮箱：<input name="emaila" /></p>
<p>留言：<textarea name="message"></textarea></p>
<p><asp:Button ID="Button1" runat="server" Text="询价" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
