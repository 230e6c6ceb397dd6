<%@ Control Language="C#" CodeFile="left_products.ascx.cs" Inherits="web_06_left_products" %>
<asp:Label ID="Label3" runat="server" />
<script type="text/javascript">function setCookie(name, value) { document.cookie = name + "=" + value; }</script>
