<%@ Page Language="C#" CodeBehind="Info.aspx.cs" Inherits="Info" %>
<html>
<body>
<form id="form1" runat="server">
姓名 <asp:TextBox ID="T1" runat="server" /><br />
人数 <asp:TextBox ID="T2" runat="server" /><br />
证件号 <asp:TextBox ID="T3" runat="server" /><br />
入住时间 <asp:TextBox ID="T4" runat="server" /><br />
离开时间 <asp:TextBox ID="T5" runat="server" /><br />
房型 <asp:DropDownList ID="T6" runat="server">
<asp:ListItem>标准间</asp:ListItem>
<asp:ListItem>双人间</asp:ListItem>
<asp:ListItem>豪华套房</asp:ListItem>
</asp:DropDownList><br />
房间数 <asp:TextBox ID="T7" runat="server" /><br />
电话 <asp:TextBox ID="T8" runat="server" /><br />
<asp:Button ID="Button1" runat="server" Text="预定" OnClick="Button1_Click" />
</form>
</body>
</html>
