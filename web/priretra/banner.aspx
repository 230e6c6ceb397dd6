<%@ Page Language="C#" CodeFile="banner.aspx.cs" Inherits="priretra_banner" EnableEventValidation="false" %>
<html>
<body>
<form id="form1" runat="server">
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><asp:RadioButton ID="rbttruck" runat="server" GroupName='<%# Eval("modelid") %>' Text='<%# Eval("modelname") %>' Checked='<%# Eval("visible") %>' AutoPostBack="true" OnCheckedChanged="SetFalseone" /></ItemTemplate>
</asp:DataList>
<p>Banner1：<asp:TextBox ID="pic1" runat="server" /> <a id="LinkButton1" runat="server" target="_blank">预览</a> <asp:Label ID="Label1" runat="server" /> <input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" /></p>
<p>Banner2：<asp:TextBox ID="pic2" runat="server" /> <a id="LinkButton2" runat="server" target="_blank">预览</a> <asp:Label ID="Label2" runat="server" /> <input type="file" id="file2" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传" OnClick="Button2_Click" /></p>
<p>Banner3：<asp:TextBox ID="pic3" runat="server" /> <a id="LinkButton3" runat="server" target="_blank">预览</a> <asp:Label ID="Label3" runat="server" /> <input type="file" id="file3" runat="server" /> <asp:Button ID="Button3" runat="server" Text="上传" OnClick="Button3_Click" /></p>
<p>Banner4：<asp:TextBox ID="pic4" runat="server" /> <a id="LinkButton4" runat="server" target="_blank">预览</a> <asp:Label ID="Label4" runat="server" /> <input type="file" id="file4" runat="server" /> <asp:Button ID="Button4" runat="server" Text="上传" OnClick="Button4_Click" /></p>
<p>Banner5：<asp:TextBox ID="pic5" runat="server" /> <a id="LinkButton5" runat="server" target="_blank">预览</a> <asp:Label ID="Label5" runat="server" /> <input type="file" id="file5" runat="server" /> <asp:Button ID="Button5" runat="server" Text="上传" OnClick="Button5_Click" /></p>
<p>Banner6：<asp:TextBox ID="pic6" runat="server" /> <a id="LinkButton6" runat="server" target="_blank">预览</a> <asp:Label ID="Label6" runat="server" /> <input type="file" id="file6" runat="server" /> <asp:Button ID="Button6" runat="server" Text="上传" OnClick="Button6_Click" /></p>
<p>Banner7：<asp:TextBox ID="pic" runat="server" /> <a id="LinkButton7" runat="server" target="_blank">预览</a> <asp:Label ID="Label7" runat="server" /> <input type="file" id="file7" runat="server" /> <asp:Button ID="Button7" runat="server" Text="上传" OnClick="Button7_Click" /></p>
<p><a href="<%=url%>">修改尺寸</a></p>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="保存" OnClick="ImageButton1_Click" />
</form>
</body>
</html>
