<%@ Page Language="C#" CodeFile="resources_03.aspx.cs" Inherits="web_02_cn_resources_03" %>
<html>
<head><title>Application</title>
<script type="text/javascript">
function CheckFrm() { var f = document.forms[0]; if (f.names.value == "" || f.email.value == "" || f.address.value == "") { alert("Sorry!"); return false; } return true; }
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<p>Job <asp:Label ID="jobcode" runat="server" /> <asp:Label ID="jobname" runat="server" /></p>
<p>Name <asp:TextBox ID="names" runat="server" /> <asp:TextBox ID="cname" runat="server" /> <asp:TextBox ID="ename" runat="server" /> Sex <asp:TextBox ID="sex" runat="server" /></p>
<p>Education <select id="study" runat="server"><option>High school</option><option>College</option><option>University</option></select> School <input id="school" runat="server" /></p>
<p>Salary <asp:TextBox ID="exsalary01" runat="server" /><asp:DropDownList ID="exsalary02" runat="server"><asp:ListItem>/month</asp:ListItem><asp:ListItem>/year</asp:ListItem></asp:DropDownList>
Last salary <asp:TextBox ID="oldexs01" runat="server" /><asp:DropDownList ID="oldexs02" runat="server"><asp:ListItem>/month</asp:ListItem><asp:ListItem>/year</asp:ListItem></asp:DropDownList> Income <asp:TextBox ID="oldincome" runat="server" /></p>
<p>Experience <asp:DropDownList ID="totalexp" runat="server"><asp:ListItem>1-3</asp:ListItem><asp:ListItem>3-5</asp:ListItem><asp:ListItem>5+</asp:ListItem></asp:DropDownList> Start <asp:TextBox ID="fuly" runat="server" />
Employed <asp:RadioButtonList ID="isold" runat="server" RepeatLayout="Flow"><asp:ListItem Value="true">Yes</asp:ListItem><asp:ListItem Value="false" Selected="True">No</asp:ListItem></asp:RadioButtonList>
Transfer <asp:RadioButtonList ID="isshe" runat="server" RepeatLayout="Flow"><asp:ListItem Value="true">Yes</asp:ListItem><asp:ListItem Value="false" Selected="True">No</asp:ListItem></asp:RadioButtonList></p>
<p>Tel <asp:TextBox ID="tel01" runat="server" /><asp:TextBox ID="tel02" runat="server" /><asp:TextBox ID="tel03" runat="server" /> Fax <asp:TextBox ID="fax01" runat="server" /><asp:TextBox ID="fax02" runat="server" /><asp:TextBox ID="fax03" runat="server" /> E-mail <asp:TextBox ID="email" runat="server" /></p>
<p>Country <input id="country" runat="server" /> Address <asp:TextBox ID="address" runat="server" /> <asp:DropDownList ID="address01" runat="server"><asp:ListItem>Tokyo</asp:ListItem><asp:ListItem>Osaka</asp:ListItem></asp:DropDownList><asp:TextBox ID="address02" runat="server" /><asp:TextBox ID="address03" runat="server" /></p>
<p><asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p>Resume <input id="file1" type="file" runat="server" /> <asp:Button ID="Button1" runat="server" Text="Upload" OnClick="Button1_Click" /> <asp:Label ID="workfile" runat="server" /></p>
<p><asp:Button ID="Button2" runat="server" Text="Apply" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
