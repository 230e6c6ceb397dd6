<%@ Page Language="C#" CodeFile="users_register_form.aspx.cs" Inherits="pelridor_users_register_form" %>
<html>
<head><title>Register</title></head>
<body>
<form id="form1" runat="server">
<p>User <input type="text" id="memberlogin" runat="server" /></p>
<p>Password <input type="password" id="Password1" runat="server" /></p>
<p>Name <input type="text" id="membername" runat="server" /></p>
<p>Sex <asp:RadioButtonList ID="sex" runat="server" RepeatLayout="Flow"><asp:ListItem Selected="True">Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList></p>
<p>Tel <input type="text" id="tel" runat="server" /></p>
<p>E-mail <input type="text" id="memberemail" runat="server" /></p>
<p>Address <input type="text" id="address" runat="server" /></p>
<p>Province <input type="text" id="province" runat="server" /> City <input type="text" name="city" /></p>
<p>Post code <input type="text" id="post" runat="server" /></p>
<p>Question <input type="text" id="question" runat="server" /> Answer <input type="text" id="answer" runat="server" /></p>
<p>Type <asp:RadioButtonList ID="usertype" runat="server" RepeatLayout="Flow"><asp:ListItem Selected="True">Personal</asp:ListItem><asp:ListItem>Company</asp:ListItem></asp:RadioButtonList></p>
<p><input type="submit" id="Submit1" runat="server" value="Register" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
