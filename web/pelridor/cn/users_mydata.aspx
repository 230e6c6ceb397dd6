<%@ Page Language="C#" CodeFile="users_mydata.aspx.cs" Inherits="pelridor_users_mydata" %>
<html>
<head><title>我的资料</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_admin.aspx">会员专区</a> » 我的资料</p>
<p>用户名：<asp:Label ID="memberlogin" runat="server" /></p>
<p>姓名：<input id="membername" runat="server" /> 性别：<asp:RadioButtonList ID="sex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:RadioButtonList> 年龄：<input id="age" runat="server" /></p>
<p>电话：<input id="tel" runat="server" /> 邮箱：<input id="memberemail" runat="server" /> QQ：<input id="qq" runat="server" /> 主页：<input id="homepage" runat="server" /></p>
<p>省份：<input id="province" runat="server" /> 城市：<select id="membercity" runat="server" /> 地址：<input id="address" runat="server" /> 邮编：<input id="post" runat="server" /></p>
<p>密码问题：<input id="question" runat="server" /> 答案：<input id="answer" runat="server" /></p>
<p>会员类型：<asp:RadioButtonList ID="usertype" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>个人</asp:ListItem><asp:ListItem>企业</asp:ListItem></asp:RadioButtonList></p>
<p>简介：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><input type="submit" id="Submit1" runat="server" value="修改" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
