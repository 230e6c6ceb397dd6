<%@ Control Language="C#" CodeFile="languages.ascx.cs" Inherits="priretra_languages" %>
<script type="text/javascript">
function language(lang) { var all = document.getElementsByTagName('*'); for (var i = 0; i < all.length; i++) if (all[i].getAttribute('lang')) all[i].style.display = all[i].getAttribute('lang') == lang ? '' : 'none'; }
</script>
<input type="radio" id="Radio1" runat="server" name="lan" onclick="language('cn')" /><asp:Label ID="Label1" runat="server" Text="简体中文" />
<input type="radio" id="Radio2" runat="server" name="lan" onclick="language('cn')" /><asp:Label ID="Label2" runat="server" Text="繁体中文" />
<input type="radio" id="Radio3" runat="server" name="lan" onclick="language('en')" /><asp:Label ID="Label3" runat="server" Text="English" />
<input type="radio" id="Radio4" runat="server" name="lan" onclick="language('other')" /><asp:Label ID="Label4" runat="server" Text="日文" />
