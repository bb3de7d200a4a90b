<%@ Page Language="C#" CodeBehind="jz_main.aspx.cs" Inherits="jzadmin_jz_main" %>
<html>
<body>
<h1>后台管理</h1>
</body>
</html>
