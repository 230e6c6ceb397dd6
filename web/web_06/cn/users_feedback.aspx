<%@ Page Language="C#" Src="users_feedback.aspx.cs" Inherits="web_06_users_feedback" %>
<%@ Register TagPrefix="uc" TagName="head" Src="head.ascx" %>
<%@ Register TagPrefix="uc" TagName="banner" Src="banner.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="left_users.ascx" %>
<%@ Register TagPrefix="uc" TagName="search" Src="right_search.ascx" %>
<%@ Register TagPrefix="uc" TagName="link" Src="link.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="bottom.ascx" %>
<html>
<head><title>询价单</title></head>
<body>
<form id="form1" runat="server">
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:left ID="left_aboutus1" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundField DataField="productname" HeaderText="产品名称" />
<asp:BoundField DataField="productcode" HeaderText="型号" />
<asp:BoundField DataField="pronum" HeaderText="数量" />
</Columns>
</asp:GridView>
<p>交货时间：<asp:TextBox ID="asktime" runat="server" /> <select id="select2" runat="server"><option>天</option><option>周</option><option>月</option></select></p>
<p>备注：<asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
<uc:search ID="search_1" runat="server" />
<uc:link ID="link2" runat="server" />
<uc:bottom ID="bottom2" runat="server" />
</form>
</body>
</html>
