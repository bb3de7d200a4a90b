<%@ Page Language="C#" CodeBehind="login.aspx.cs" Inherits="jzadmin_login" %>
<%@ Register Assembly="Web" Namespace="MyControl" TagPrefix="my" %>
<html>
<body>
<form id="form1" runat="server">
用户名 <asp:TextBox ID="k1" runat="server" /><br />
密码 <asp:TextBox ID="k2" runat="server" TextMode="Password" /><br />
验证码 <asp:TextBox ID="sn" runat="server" /> <my:SN ID="Sn1" runat="server" /><br />
<asp:ImageButton ID="go" runat="server" ImageUrl="images/go.gif" AlternateText="登录" OnClick="go_Click" />
</form>
</body>
</html>
