<%@ Page Language="C#" CodeFile="admin_db.aspx.cs" Inherits="admin_db" %>
<html>
<body>
<form id="form1" runat="server">
<p>备份：当前数据库 <asp:TextBox ID="TextBox1" runat="server" Text="App_Data\site.db" />
备份目录 <asp:TextBox ID="TextBox2" runat="server" Text="App_Data\backup" />
备份名称 <asp:TextBox ID="TextBox3" runat="server" Text="site.bak" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="备份" OnClick="ImageButton1_Click" /></p>
<p>恢复：备份数据库 <asp:TextBox ID="TextBox4" runat="server" Text="App_Data\backup\site.bak" />
目标数据库 <asp:TextBox ID="TextBox5" runat="server" Text="App_Data\site.db" />
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="恢复" OnClick="ImageButton2_Click" /></p>
<p>压缩：数据库 <asp:TextBox ID="TextBox6" runat="server" Text="App_Data\site.db" />
<asp:ImageButton ID="ImageButton3" runat="server" AlternateText="压缩" OnClick="ImageButton3_Click" /></p>
</form>
</body>
</html>
