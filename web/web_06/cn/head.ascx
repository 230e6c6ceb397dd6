<%@ Control Language="C#" CodeFile="head.ascx.cs" Inherits="web_06_head" %>
<asp:Image ID="Image1" runat="server" />
<asp:DropDownList ID="DropDownList1" runat="server" />
<a href="Default.aspx">首页</a><asp:Label ID="Labelhead" runat="server" />
<div>用户名：<asp:TextBox ID="usernameh" runat="server" /> 密码：<asp:TextBox ID="userpwdh" runat="server" TextMode="Password" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" />
<asp:LinkButton ID="LinkButton1" runat="server" Text="退出" OnClick="LinkButton1_Click" /></div>
