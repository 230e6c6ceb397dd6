<%@ Control Language="C#" CodeFile="bottom.ascx.cs" Inherits="priretra_bottom" %>
<div>网站管理</div>
