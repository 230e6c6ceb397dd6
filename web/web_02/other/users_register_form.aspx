<%@ Page Language="C#" CodeFile="users_register_form.aspx.cs" Inherits="web_02_cn_users_register_form" %>
<html>
<head><title>Register</title></head>
<body>
<form id="form1" runat="server">
<p>Login <input id="memberlogin" runat="server" /> Password <input id="Password1" type="password" runat="server" /> Name <input id="membername" runat="server" /></p>
<p>Sex <asp:RadioButtonList ID="sex" runat="server" RepeatLayout="Flow"><asp:ListItem Selected="True">Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList>
Type <asp:RadioButtonList ID="usertype" runat="server" RepeatLayout="Flow"><asp:ListItem Selected="True">Personal</asp:ListItem><asp:ListItem>Company</asp:ListItem></asp:RadioButtonList></p>
<p>Tel <input id="tel" runat="server" /> E-mail <input id="memberemail" runat="server" /></p>
<p>Province <input id="province" runat="server" /> City <input name="city" /> Address <input id="address" runat="server" /> Post <input id="post" runat="server" /></p>
<p>Question <input id="question" runat="server" /> Answer <input id="answer" runat="server" /></p>
<p><input id="Submit1" type="submit" value="Register" runat="server" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
