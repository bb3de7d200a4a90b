<%@ Page Language="C#" CodeBehind="link.aspx.cs" Inherits="link" %>
<html>
<body>
<form id="form1" runat="server">
网站名称 <asp:TextBox ID="m1" runat="server" /><br />
网址 <asp:TextBox ID="m2" runat="server" /><br />
图标 <asp:TextBox ID="m3" runat="server" /><br />
<asp:Button ID="b1" runat="server" Text="提交" OnClick="b1_Click" />
</form>
</body>
</html>
