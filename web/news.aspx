<%@ Page Language="C#" CodeBehind="news.aspx.cs" Inherits="News" %>
<%@ Register Assembly="AspNetPager" Namespace="AspNetPager" TagPrefix="pager" %>
<html>
<body>
<form id="form1" runat="server">
<h1>新闻</h1>
<asp:Repeater ID="bin1" runat="server">
<ItemTemplate><a href="showNews.aspx?id=<%# Eval("id") %>"><%# Eval("name") %></a> <%# Eval("date") %><br /></ItemTemplate>
</asp:Repeater>
<pager:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
