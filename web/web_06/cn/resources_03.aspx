<%@ Page Language="C#" CodeFile="resources_03.aspx.cs" Inherits="web_06_resources_03" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_resources.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>应聘职位</title>
<script type="text/javascript">
function CheckFrm() { if (document.getElementById('names').value == '' || document.getElementById('email').value == '' || document.getElementById('address').value == '') { alert('资料填写不全。'); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<p>职位编号：<asp:TextBox ID="jobcode" runat="server" /> 职位：<asp:TextBox ID="jobname" runat="server" /></p>
<p>姓名：<asp:TextBox ID="cname" runat="server" /> 英文名：<asp:TextBox ID="ename" runat="server" /> 称呼：<asp:TextBox ID="names" runat="server" /> 性别：<asp:TextBox ID="sex" runat="server" /></p>
<p>学历：<asp:TextBox ID="study" runat="server" /> 学校：<asp:TextBox ID="school" runat="server" /> 国籍：<asp:TextBox ID="country" runat="server" /></p>
<p>期望薪资：<asp:TextBox ID="exsalary01" runat="server" /><asp:DropDownList ID="exsalary02" runat="server"><asp:ListItem>元/月</asp:ListItem><asp:ListItem>元/年</asp:ListItem></asp:DropDownList></p>
<p>目前薪资：<asp:TextBox ID="oldexs01" runat="server" /><asp:DropDownList ID="oldexs02" runat="server"><asp:ListItem>元/月</asp:ListItem><asp:ListItem>元/年</asp:ListItem></asp:DropDownList> 其他收入：<asp:TextBox ID="oldincome" runat="server" /></p>
<p>工作年限：<asp:DropDownList ID="totalexp" runat="server"><asp:ListItem>1年以下</asp:ListItem><asp:ListItem>1-3年</asp:ListItem><asp:ListItem>3年以上</asp:ListItem></asp:DropDownList> 可到职：<asp:TextBox ID="fuly" runat="server" /></p>
<p>电话：<asp:TextBox ID="tel01" runat="server" /><asp:TextBox ID="tel02" runat="server" /><asp:TextBox ID="tel03" runat="server" /> 传真：<asp:TextBox ID="fax01" runat="server" /><asp:TextBox ID="fax02" runat="server" /><asp:TextBox ID="fax03" runat="server" /></p>
<p>邮箱：<asp:TextBox ID="email" runat="server" /></p>
<p>地址：<asp:DropDownList ID="address01" runat="server"><asp:ListItem>中国</asp:ListItem><asp:ListItem>其他</asp:ListItem></asp:DropDownList><asp:TextBox ID="address02" runat="server" /><asp:TextBox ID="address03" runat="server" /> 联系地址：<asp:TextBox ID="address" runat="server" /></p>
<p>有无工作经验：<asp:RadioButtonList ID="isold" runat="server" RepeatLayout="Flow"><asp:ListItem Value="true">有</asp:ListItem><asp:ListItem Value="false" Selected="True">无</asp:ListItem></asp:RadioButtonList>
是否在职：<asp:RadioButtonList ID="isshe" runat="server" RepeatLayout="Flow"><asp:ListItem Value="true">是</asp:ListItem><asp:ListItem Value="false" Selected="True">否</asp:ListItem></asp:RadioButtonList></p>
<p>简历：<input id="file1" runat="server" type="file" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /> <asp:TextBox ID="workfile" runat="server" /></p>
<p>自我介绍：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Button2" runat="server" Text="提交申请" OnClick="Button2_Click" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
