<%@ Page Language="C#" %>
<html>
<head><title>网站管理</title></head>
<frameset rows="80,*">
  <frame name="top" src="top.aspx" scrolling="no" />
  <frameset cols="180,10,*">
    <frame name="left" src="left.aspx" />
    <frame name="scr01" src="scr01.aspx" scrolling="no" />
    <frame name="content" src="index.aspx" />
  </frameset>
</frameset>
</html>
