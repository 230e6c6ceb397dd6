<%@ Page Language="C#" Src="Hr.aspx.cs" Inherits="HrResumeDetail" %>
<html>
<body>
<form id="form1" runat="server">
<p>应聘职位：<asp:Label ID="jobcode" runat="server" /> <asp:Label ID="jobname" runat="server" /></p>
<p>姓名：<asp:Label ID="cname" runat="server" /> <asp:Label ID="ename" runat="server" /> <asp:Label ID="names" runat="server" /></p>
<p>性别：<asp:Label ID="Gender" runat="server" /></p>
<p>电话：<asp:Label ID="Telephone" runat="server" /></p>
<p>传真：<asp:Label ID="Fax" runat="server" /></p>
<p>邮箱：<asp:Label ID="email" runat="server" /></p>
<p>国家：<asp:Label ID="country" runat="server" /></p>
<p>地址：<asp:Label ID="address" runat="server" /> <asp:Label ID="address1" runat="server" /></p>
<p>学校：<asp:Label ID="school" runat="server" /></p>
<p>专业：<asp:Label ID="study" runat="server" /></p>
<p>工作经验：<asp:Label ID="totalexp" runat="server" /></p>
<p>期望薪资：<asp:Label ID="oldexs" runat="server" /></p>
<p>目前收入：<asp:Label ID="oldincome" runat="server" /></p>
<p>到岗时间：<asp:Label ID="fuly" runat="server" /></p>
<p>是否在职：<asp:Label ID="isold" runat="server" /></p>
<p>是否接受调配：<asp:Label ID="isshe" runat="server" /></p>
<p>自我介绍：<asp:Label ID="content" runat="server" /></p>
<p>简历：<asp:HyperLink ID="HyperLink1" runat="server" Text="下载简历" /></p>
<p>时间：<asp:Label ID="updatetime" runat="server" /></p>
<p>处理状态：<asp:TextBox ID="TextBox1" runat="server" /></p>
<p>回复：<asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
