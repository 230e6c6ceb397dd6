<%@ Page Language="C#" %>
<html>
<body>
<%= re.webinfo("1", "openinfo") %>
</body>
</html>
