<%@ Control Language="C#" CodeFile="left_users.ascx.cs" Inherits="web_06_left_users" %>
<a href="users_admin.aspx">会员专区</a> <a href="users_mydata.aspx">我的资料</a> <a href="users_ps.aspx">修改密码</a> <a href="users_list.aspx">我的询价单</a>
<asp:LinkButton ID="LinkButton1" runat="server" Text="退出登录" OnClick="LinkButton1_Click" />
