<%@ Page Language="C#" CodeFile="users_mydata.aspx.cs" Inherits="pelridor_users_mydata" %>
<html>
<head><title>My data</title></head>
<body>
<form id="form1" runat="server">
<p><a href="users_mydata.aspx">My data</a> <a href="users_ps.aspx">Change password</a> <a href="users_list.aspx">My enquiries</a></p>
<p>User <asp:Label ID="memberlogin" runat="server" /></p>
<p>Name <input type="text" id="membername" runat="server" /></p>
<p>Sex <asp:RadioButtonList ID="sex" runat="server" RepeatLayout="Flow"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList> Age <input type="text" id="age" runat="server" /></p>
<p>Tel <input type="text" id="tel" runat="server" /> E-mail <input type="text" id="memberemail" runat="server" /></p>
<p>Address <input type="text" id="address" runat="server" /></p>
<p>Province <input type="text" id="province" runat="server" /> City <input type="text" id="membercity" runat="server" /> Post code <input type="text" id="post" runat="server" /></p>
<p>Homepage <input type="text" id="homepage" runat="server" /> QQ <input type="text" id="qq" runat="server" /></p>
<p>Question <input type="text" id="question" runat="server" /> Answer <input type="text" id="answer" runat="server" /></p>
<p>Type <asp:RadioButtonList ID="usertype" runat="server" RepeatLayout="Flow"><asp:ListItem>Personal</asp:ListItem><asp:ListItem>Company</asp:ListItem></asp:RadioButtonList></p>
<p>About me <asp:TextBox ID="content" runat="server" TextMode="MultiLine" /></p>
<p><input type="submit" id="Submit1" runat="server" value="Save" onserverclick="Submit1_ServerClick" /></p>
</form>
</body>
</html>
