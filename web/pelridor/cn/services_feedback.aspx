<%@ Page Language="C#" CodeFile="services_feedback.aspx.cs" Inherits="pelridor_services_feedback" %>
<html>
<head><title>在线留言</title>
<script type="text/javascript">
function CheckFrm() { if (document.getElementById('cname').value == '' || document.getElementById('tel').value == '' || document.getElementById('email').value == '') { alert('姓名、邮箱、电话号码不能为空'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » 服务支持 » 在线留言</p>
<p>姓名：<asp:TextBox ID="cname" runat="server" /> 电话：<asp:TextBox ID="tel" runat="server" /> 邮箱：<asp:TextBox ID="email" runat="server" /></p>
<p>传真：<asp:TextBox ID="fax" runat="server" /> 公司：<asp:TextBox ID="company" runat="server" /> 地址：<asp:TextBox ID="address" runat="server" /></p>
<p>标题：<asp:TextBox ID="title" runat="server" /></p>
<p>内容：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
