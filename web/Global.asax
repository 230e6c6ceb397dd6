<%@ Application Language="C#" Inherits="counter2.Global" %>
