<%@ Page Language="C#" CodeFile="resources_02.aspx.cs" Inherits="pelridor_resources_02" %>
<html>
<head><title>Jobs</title></head>
<body>
<form id="form1" runat="server">
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate>
<h4><%# Eval("jobnameen") %></h4>
<p>Place: <%# Eval("workadd") %> Number: <%# Eval("amount") %> Until: <%# Eval("enddate") %></p>
<%# Eval("jobDescen") %>
<p><a href='resources_03.aspx?jobid=<%# Eval("jobid") %>'>Apply</a></p>
</ItemTemplate>
</asp:DataList>
<asp:Label ID="Label1" runat="server" />
<p><asp:LinkButton ID="lnkbtnTop" runat="server" Text="First" OnClick="lnkbtnTop_Click" />
<asp:LinkButton ID="lnkbtnPrve" runat="server" Text="Previous" OnClick="lnkbtnPrve_Click" />
<asp:LinkButton ID="lnkbtnNext" runat="server" Text="Next" OnClick="lnkbtnNext_Click" />
<asp:LinkButton ID="lnkbtnLast" runat="server" Text="Last" OnClick="lnkbtnLast_Click" />
Page <asp:Label ID="labNowPage" runat="server" Text="1" /> of <asp:Label ID="labCount" runat="server" />
<asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" /></p>
</form>
</body>
</html>
