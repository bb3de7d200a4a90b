<%@ Page Language="C#" CodeBehind="showNews.aspx.cs" Inherits="ShowNews" %>
<html>
<body>
<h1><%= a1 %></h1>
<p><%= a2 %></p>
<p><%= a3 %> <%= a4 %></p>
</body>
</html>
