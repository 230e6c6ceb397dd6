<%@ Page Language="C#" Src="kucun_request.aspx.cs" Inherits="web_06_cn_kucunrequest" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_kucun.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head id="Head1" runat="server"><title>库存询价</title>
<script type="text/javascript">
function CheckFrma() { var f = document.forms[0]; if (f.parts.value == '' || f.linkman.value == '' || f.tel.value == '') { alert('请填写型号、联系人和电话！'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:head ID="head2" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus2" runat="server" />
<p>型号：<input name="parts" type="text" value="<%=parts%>" /> 品牌：<input name="brand" type="text" value="<%=brand%>" /> 数量：<input name="num" type="text" value="<%=qty%>" /></p>
<p>封装：<input name="packaging" type="text" value="<%=packaging%>" /> 批号：<input name="dc" type="text" value="<%=dc%>" /> 说明：<input name="content" type="text" value="<%=content%>" /></p>
<p>公司：<input name="company" type="text" /> 联系人：<input name="linkman" type="text" /> 电话：<input name="tel" type="text" /> 邮箱：<input name="emaila" type="text" /></p>
<p>留言：<textarea name="message"></textarea></p>
<asp:Button ID="Button1" runat="server" Text="提交询价" OnClick="Button1_Click" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
