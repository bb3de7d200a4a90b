<%@ Page Language="C#" CodeBehind="Default2.aspx.cs" Inherits="Default2" %>
<html>
<body>
<p><a href="Default.aspx">首页</a></p>
</body>
</html>
