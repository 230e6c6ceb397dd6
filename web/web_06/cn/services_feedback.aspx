<%@ Page Language="C#" CodeFile="services_feedback.aspx.cs" Inherits="web_06_services_feedback" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_services.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>在线留言</title>
<script type="text/javascript">
function CheckFrm() { if (document.getElementById('cname').value == '' || document.getElementById('tel').value == '' || document.getElementById('email').value == '') { alert('姓名、邮箱、电话号码不能为空'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<p>姓名：<asp:TextBox ID="cname" runat="server" /> 电话：<asp:TextBox ID="tel" runat="server" /> 邮箱：<asp:TextBox ID="email" runat="server" /></p>
<p>传真：<asp:TextBox ID="fax" runat="server" /> 公司：<asp:TextBox ID="company" runat="server" /> 地址：<asp:TextBox ID="address" runat="server" /></p>
<p>标题：<asp:TextBox ID="title" runat="server" /></p>
<p>内容：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
