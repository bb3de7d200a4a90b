<%@ Page Language="C#" CodeBehind="show_zp.aspx.cs" Inherits="show_zp" %>
<html>
<body>
<form id="form1" runat="server">
职位 <asp:TextBox ID="t1" runat="server" /><br />
姓名 <asp:TextBox ID="t2" runat="server" /><br />
电话 <asp:TextBox ID="t3" runat="server" /><br />
简历(.doc) <asp:FileUpload ID="loup" runat="server" /><br />
<asp:Button ID="B1" runat="server" Text="上传" OnClick="B1_Click" />
</form>
</body>
</html>
