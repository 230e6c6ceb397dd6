<%@ Page Language="C#" CodeFile="resources_03.aspx.cs" Inherits="pelridor_resources_03" %>
<html>
<head><title>应聘职位</title>
<script type="text/javascript">
function CheckFrm() { if (document.getElementById('names').value == '' || document.getElementById('email').value == '' || document.getElementById('address').value == '') { alert('资料填写不全。'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<p><a href="Default.aspx">首页</a> » 人力资源 » <a href="resources_02.aspx">招聘职位</a> » 应聘</p>
<p>职位编号：<asp:Label ID="jobcode" runat="server" /> 职位：<asp:Label ID="jobname" runat="server" /></p>
<p>姓名：<asp:TextBox ID="names" runat="server" /> 中文名：<asp:TextBox ID="cname" runat="server" /> 英文名：<asp:TextBox ID="ename" runat="server" />
性别：<asp:DropDownList ID="sex" runat="server"><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:DropDownList></p>
<p>学历：<asp:TextBox ID="study" runat="server" /> 毕业学校：<asp:TextBox ID="school" runat="server" /> 外语：<asp:TextBox ID="fuly" runat="server" />
工作年限：<asp:DropDownList ID="totalexp" runat="server"><asp:ListItem>1年以下</asp:ListItem><asp:ListItem>1-3年</asp:ListItem><asp:ListItem>3-5年</asp:ListItem><asp:ListItem>5年以上</asp:ListItem></asp:DropDownList></p>
<p>期望薪水：<asp:TextBox ID="exsalary01" runat="server" /><asp:DropDownList ID="exsalary02" runat="server"><asp:ListItem>元/月</asp:ListItem><asp:ListItem>元/年</asp:ListItem></asp:DropDownList>
目前薪水：<asp:TextBox ID="oldexs01" runat="server" /><asp:DropDownList ID="oldexs02" runat="server"><asp:ListItem>元/月</asp:ListItem><asp:ListItem>元/年</asp:ListItem></asp:DropDownList>
其他收入：<asp:TextBox ID="oldincome" runat="server" /></p>
<p>在职：<asp:RadioButtonList ID="isold" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="True">是</asp:ListItem><asp:ListItem Value="False" Selected="True">否</asp:ListItem></asp:RadioButtonList>
可出差：<asp:RadioButtonList ID="isshe" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="True">是</asp:ListItem><asp:ListItem Value="False" Selected="True">否</asp:ListItem></asp:RadioButtonList></p>
<p>电话：<asp:TextBox ID="tel01" runat="server" />-<asp:TextBox ID="tel02" runat="server" />-<asp:TextBox ID="tel03" runat="server" />
传真：<asp:TextBox ID="fax01" runat="server" />-<asp:TextBox ID="fax02" runat="server" />-<asp:TextBox ID="fax03" runat="server" /> 邮箱：<asp:TextBox ID="email" runat="server" /></p>
<p>国家：<asp:TextBox ID="country" runat="server" /> 户口：<asp:DropDownList ID="address01" runat="server"><asp:ListItem>北京</asp:ListItem><asp:ListItem>上海</asp:ListItem><asp:ListItem>广东</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><asp:TextBox ID="address02" runat="server" /><asp:TextBox ID="address03" runat="server" />
地址：<asp:TextBox ID="address" runat="server" /></p>
<p>简历：<input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /> <asp:Label ID="workfile" runat="server" /></p>
<p>自我介绍：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button2" runat="server" Text="提交" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
