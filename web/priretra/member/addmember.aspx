<%@ Page Language="C#" CodeFile="addmember.aspx.cs" Inherits="addmember" %>
<html>
<body>
<form id="form1" runat="server">
<p>用户名：<asp:Label ID="memberlogin" runat="server" /></p>
<p>姓名：<asp:Label ID="membername" runat="server" /> 性别：<asp:Label ID="sex" runat="server" /> 年龄：<asp:Label ID="age" runat="server" /></p>
<p>电话：<asp:Label ID="tel" runat="server" /> 邮箱：<a href="mailto:<%=email%>"><%=email%></a> QQ：<asp:Label ID="qq" runat="server" /></p>
<p>主页：<asp:Label ID="homepage" runat="server" /></p>
<p>地址：<asp:Label ID="province" runat="server" /> <asp:Label ID="city" runat="server" /> <asp:Label ID="address" runat="server" /> 邮编：<asp:Label ID="post" runat="server" /></p>
<p>密码问题：<asp:Label ID="question" runat="server" /> 答案：<asp:Label ID="answer" runat="server" /></p>
<p>会员类型：<asp:Label ID="usertype" runat="server" /> 标志：<asp:Label ID="flag" runat="server" /></p>
<p>登录次数：<asp:Label ID="logintime" runat="server" /> 最后登录：<asp:Label ID="lastime" runat="server" /> <asp:Label ID="lastip" runat="server" /></p>
<p>注册时间：<asp:Label ID="updatetime" runat="server" /></p>
<p>备注：<asp:Label ID="content" runat="server" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="启用" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
