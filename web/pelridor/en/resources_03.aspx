<%@ Page Language="C#" CodeFile="resources_03.aspx.cs" Inherits="pelridor_resources_03" %>
<html>
<head><title>Apply for a job</title>
<script type="text/javascript">
function CheckFrm() {
    var ids = ["names", "email", "address"];
    for (var i = 0; i < ids.length; i++)
        if (document.getElementById(ids[i]).value == "") { alert("Please fill in your name, e-mail and address!"); return false; }
    return true;
}
</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<p>Job <asp:Label ID="jobcode" runat="server" /> <asp:Label ID="jobname" runat="server" /></p>
<p>Name <asp:TextBox ID="names" runat="server" /> Chinese name <asp:TextBox ID="cname" runat="server" /> English name <asp:TextBox ID="ename" runat="server" /></p>
<p>Sex <asp:TextBox ID="sex" runat="server" /> Education <asp:TextBox ID="study" runat="server" /> School <asp:TextBox ID="school" runat="server" /></p>
<p>Expected salary <asp:TextBox ID="exsalary01" runat="server" /> <asp:DropDownList ID="exsalary02" runat="server"><asp:ListItem>/month</asp:ListItem><asp:ListItem>/year</asp:ListItem></asp:DropDownList></p>
<p>Experience <asp:TextBox ID="oldexs01" runat="server" /> <asp:DropDownList ID="oldexs02" runat="server"><asp:ListItem>years</asp:ListItem><asp:ListItem>months</asp:ListItem></asp:DropDownList>
Last income <asp:TextBox ID="oldincome" runat="server" /> Total experience <asp:DropDownList ID="totalexp" runat="server"><asp:ListItem>0-2 years</asp:ListItem><asp:ListItem>3-5 years</asp:ListItem><asp:ListItem>over 5 years</asp:ListItem></asp:DropDownList></p>
<p>Full time <asp:TextBox ID="fuly" runat="server" />
Worked abroad <asp:RadioButtonList ID="isold" runat="server" RepeatLayout="Flow"><asp:ListItem Value="true">Yes</asp:ListItem><asp:ListItem Value="false" Selected="True">No</asp:ListItem></asp:RadioButtonList>
Can travel <asp:RadioButtonList ID="isshe" runat="server" RepeatLayout="Flow"><asp:ListItem Value="true">Yes</asp:ListItem><asp:ListItem Value="false" Selected="True">No</asp:ListItem></asp:RadioButtonList></p>
<p>Tel <asp:TextBox ID="tel01" runat="server" />-<asp:TextBox ID="tel02" runat="server" />-<asp:TextBox ID="tel03" runat="server" />
Fax <asp:TextBox ID="fax01" runat="server" />-<asp:TextBox ID="fax02" runat="server" />-<asp:TextBox ID="fax03" runat="server" /></p>
<p>E-mail <asp:TextBox ID="email" runat="server" /> Country <input type="text" id="country" runat="server" /></p>
<p>Address <asp:TextBox ID="address" runat="server" /> Contact address <asp:DropDownList ID="address01" runat="server"><asp:ListItem>Home</asp:ListItem><asp:ListItem>Office</asp:ListItem></asp:DropDownList> <asp:TextBox ID="address02" runat="server" /> <asp:TextBox ID="address03" runat="server" /></p>
<p>Resume <input type="file" id="file1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="Upload" OnClick="Button1_Click" /> <asp:TextBox ID="workfile" runat="server" /></p>
<p>About me <asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button2" runat="server" Text="Apply" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
