<%@ Page Language="C#" CodeFile="resources_02.aspx.cs" Inherits="pelridor_resources_02" %>
<html>
<head><title>招聘职位</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">首页</a> » 人力资源 » 招聘职位</p>
<asp:Label ID="Label1" runat="server" />
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><h4><%# Eval("jobname") %> (<%# Eval("jobcode") %>)</h4>
<p>人数：<%# Eval("amount") %> 地点：<%# Eval("workadd") %> 学历：<%# Eval("degree") %> 待遇：<%# Eval("salary") %> 截止：<%# Eval("enddate") %></p>
<%# Eval("jobDesc") %>
<p><a href='resources_03.aspx?jobid=<%# Eval("jobid") %>'>应聘</a></p></ItemTemplate>
</asp:DataList>
<p><asp:LinkButton ID="lnkbtnTop" runat="server" Text="首页" OnClick="lnkbtnTop_Click" />
<asp:LinkButton ID="lnkbtnPrve" runat="server" Text="上一页" OnClick="lnkbtnPrve_Click" />
<asp:LinkButton ID="lnkbtnNext" runat="server" Text="下一页" OnClick="lnkbtnNext_Click" />
<asp:LinkButton ID="lnkbtnLast" runat="server" Text="尾页" OnClick="lnkbtnLast_Click" />
第<asp:Label ID="labNowPage" runat="server" Text="1" />页/共<asp:Label ID="labCount" runat="server" />页
<asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" /></p>
</form>
</body>
</html>
