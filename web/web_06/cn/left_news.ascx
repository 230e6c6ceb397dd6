<%@ Control Language="C#" CodeFile="left_news.ascx.cs" Inherits="web_06_left_news" %>
<asp:Label ID="Label2" runat="server" />
<script type="text/javascript">function setCookie(name, value) { document.cookie = name + "=" + value; }
function open_menu(row) { row.style.display = row.style.display == "none" ? "" : "none"; }</script>
