<%@ Page Language="C#" Src="feed.aspx.cs" Inherits="priretra_feedback_feed" %>
<html>
<body>
<form id="form1" runat="server">
<p>姓名：<asp:Label ID="cname" runat="server" /></p>
<p>公司：<asp:Label ID="company" runat="server" /></p>
<p>电话：<asp:Label ID="tel" runat="server" /></p>
<p>传真：<asp:Label ID="fax" runat="server" /></p>
<p>邮箱：<asp:Label ID="email" runat="server" /></p>
<p>地址：<asp:Label ID="address" runat="server" /></p>
<p>主题：<asp:Label ID="title" runat="server" /></p>
<p>内容：<asp:Label ID="content" runat="server" /></p>
<p>时间：<asp:Label ID="updatetime" runat="server" /></p>
<p>回复：<asp:TextBox ID="replay" runat="server" TextMode="MultiLine" /></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="回复" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
