<%@ Page Language="C#" CodeFile="users_register_form.aspx.cs" Inherits="pelridor_users_register_form" %>
<html>
<head><title>会员注册</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » 会员注册</p>
<p>用户名：<input id="memberlogin" runat="server" /> 密码：<input type="password" id="Password1" runat="server" /></p>
<p>姓名：<input id="membername" runat="server" /> 性别：<asp:RadioButtonList ID="sex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Selected="True">男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:RadioButtonList></p>
<p>电话：<input id="tel" runat="server" /> 邮箱：<input id="memberemail" runat="server" /></p>
<p>省份：<input id="province" runat="server" /> 城市：<input name="city" /> 地址：<input id="address" runat="server" /> 邮编：<input id="post" runat="server" /></p>
<p>密码问题：<input id="question" runat="server" /> 答案：<input id="answer" runat="server" /></p>
<p>会员类型：<asp:RadioButtonList ID="usertype" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Selected="True">个人</asp:ListItem><asp:ListItem>企业</asp:ListItem></asp:RadioButtonList></p>
<p><input type="submit" id="Submit1" runat="server" value="注册" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
