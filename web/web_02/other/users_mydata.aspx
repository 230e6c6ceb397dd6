<%@ Page Language="C#" CodeFile="users_mydata.aspx.cs" Inherits="web_02_cn_users_mydata" %>
<html>
<head><title>My data</title></head>
<body>
<form id="form1" runat="server">
<p>Login <asp:Label ID="memberlogin" runat="server" /> Name <input id="membername" runat="server" /> Age <input id="age" runat="server" /></p>
<p>Sex <asp:RadioButtonList ID="sex" runat="server" RepeatLayout="Flow"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList>
Type <asp:RadioButtonList ID="usertype" runat="server" RepeatLayout="Flow"><asp:ListItem>Personal</asp:ListItem><asp:ListItem>Company</asp:ListItem></asp:RadioButtonList></p>
<p>Tel <input id="tel" runat="server" /> E-mail <input id="memberemail" runat="server" /> QQ <input id="qq" runat="server" /> Home page <input id="homepage" runat="server" /></p>
<p>Province <input id="province" runat="server" /> City <input id="membercity" runat="server" /> Address <input id="address" runat="server" /> Post <input id="post" runat="server" /></p>
<p>Question <input id="question" runat="server" /> Answer <input id="answer" runat="server" /></p>
<p><asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><input id="Submit1" type="submit" value="Save" runat="server" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
