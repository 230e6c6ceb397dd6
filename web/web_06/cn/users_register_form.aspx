<%@ Page Language="C#" CodeFile="users_register_form.aspx.cs" Inherits="web_06_users_register_form" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_users.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>会员注册</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<p>用户名：<input id="memberlogin" runat="server" type="text" /> 密码：<input id="Password1" runat="server" type="password" /></p>
<p>姓名：<input id="membername" runat="server" type="text" /> 邮箱：<input id="memberemail" runat="server" type="text" /> 电话：<input id="tel" runat="server" type="text" /></p>
<p>性别：<asp:RadioButtonList ID="sex" runat="server" RepeatLayout="Flow"><asp:ListItem Selected="True">男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:RadioButtonList></p>
<p>类型：<asp:RadioButtonList ID="usertype" runat="server" RepeatLayout="Flow"><asp:ListItem Selected="True">个人</asp:ListItem><asp:ListItem>企业</asp:ListItem></asp:RadioButtonList></p>
<p>问题：<input id="question" runat="server" type="text" /> 答案：<input id="answer" runat="server" type="text" /></p>
<p>省份：<select id="province" runat="server"><option></option><option>北京</option><option>天津</option><option>上海</option><option>重庆</option><option>河北</option><option>山西</option><option>辽宁</option><option>吉林</option><option>黑龙江</option><option>江苏</option><option>浙江</option><option>安徽</option><option>福建</option><option>江西</option><option>山东</option><option>河南</option><option>湖北</option><option>湖南</option><option>广东</option><option>海南</option><option>四川</option><option>贵州</option><option>云南</option><option>陕西</option><option>甘肃</option><option>青海</option><option>台湾</option><option>内蒙古</option><option>广西</option><option>西藏</option><option>宁夏</option><option>新疆</option><option>香港</option><option>澳门</option></select> 城市：<input name="city" type="text" /> 地址：<input id="address" runat="server" type="text" /> 邮编：<input id="post" runat="server" type="text" /></p>
<input id="Submit1" runat="server" type="submit" value="注册" onserverclick="Submit1_ServerClick" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
