<%@ Page Language="C#" CodeBehind="recruitment.aspx.cs" Inherits="Recruitment" %>
<%@ Register Assembly="AspNetPager" Namespace="AspNetPager" TagPrefix="pager" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate><h3><%# Eval("name") %></h3><p><%# Eval("contents") %></p>
<asp:Button ID="Button1" runat="server" Text="申请" CommandArgument='<%# Eval("name") %>' OnClick="Button1_Click" /></ItemTemplate>
</asp:Repeater>
<pager:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
