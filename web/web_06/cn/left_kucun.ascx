<%@ Control Language="C#" CodeFile="left_kucun.ascx.cs" Inherits="web_06_cn_left_kucun" %>
型号：<input name="partsa" type="text" />
<asp:Button ID="Button2" runat="server" Text="查询" OnClick="Button2_Click" />
