<%@ Page Language="C#" CodeFile="resources_02.aspx.cs" Inherits="web_02_cn_resources_02" %>
<%@ Register TagPrefix="cc1" Namespace="CustomList" Assembly="CustomList" %>
<html>
<head><title>Jobs</title></head>
<body>
<form id="form1" runat="server">
<cc1:CustomList ID="productsList" runat="server" PageSize="10" OnPageIndexChanged="PageChanged">
<ItemTemplate><h3><%# Eval("jobcode") %> <%# Eval("jobnameother") %></h3><%# Eval("jobDescother") %> <a href='resources_03.aspx?jobid=<%# Eval("jobid") %>'>Apply</a></ItemTemplate>
</cc1:CustomList>
</form>
</body>
</html>
