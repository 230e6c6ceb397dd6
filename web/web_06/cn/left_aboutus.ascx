<%@ Control Language="C#" CodeFile="left_aboutus.ascx.cs" Inherits="left_aboutus" %>
<asp:DataList ID="DataList1" runat="server"><ItemTemplate><a href='aboutus.aspx?Aid=<%# Eval("classid") %>'><%# Eval("classname") %></a></ItemTemplate></asp:DataList>
