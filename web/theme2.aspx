<%@ Page Language="C#" CodeBehind="theme2.aspx.cs" Inherits="theme2" %>
<%@ Register Assembly="AspNetPager" Namespace="AspNetPager" TagPrefix="pager" %>
<html>
<body>
<form id="form1" runat="server">
<h1>主题二</h1>
<asp:Repeater ID="bin1" runat="server">
<ItemTemplate><h3><%# Eval("name") %></h3><p><%# Eval("contents") %></p></ItemTemplate>
</asp:Repeater>
<pager:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
