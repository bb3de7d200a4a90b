<%@ Page Language="C#" CodeBehind="show_mesg.aspx.cs" Inherits="veniceadmin_show_mesg" ValidateRequest="false" %>
<%@ Register Assembly="FreeTextBox" Namespace="FreeTextBoxControls" TagPrefix="FTB" %>
<html>
<body>
<form id="form1" runat="server">
主题 <asp:TextBox ID="a1" runat="server" /><br />
姓名 <asp:TextBox ID="a2" runat="server" /><br />
内容 <asp:TextBox ID="a3" runat="server" TextMode="MultiLine" /><br />
回复 <FTB:FreeTextBox ID="FreeTextBox1" runat="server" /><br />
<asp:Button ID="btn1" runat="server" Text="回复" OnClick="btn1_Click" />
</form>
</body>
</html>
