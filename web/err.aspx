<%@ Page Language="C#" CodeBehind="err.aspx.cs" Inherits="err" %>
<html>
<body>
<p>出错了, <a href="Default.aspx">返回首页</a></p>
</body>
</html>
