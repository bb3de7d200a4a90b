<%@ Page Language="C#" CodeBehind="restaurant.aspx.cs" Inherits="Restaurant" %>
<%@ Register Assembly="AspNetPager" Namespace="AspNetPager" TagPrefix="pager" %>
<html>
<body>
<form id="form1" runat="server">
<h1>餐厅</h1>
<asp:Repeater ID="bin1" runat="server">
<ItemTemplate><h3><%# Eval("name") %></h3><p><%# Eval("contents") %></p></ItemTemplate>
</asp:Repeater>
<pager:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
