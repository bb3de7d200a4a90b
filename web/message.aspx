<%@ Page Language="C#" CodeBehind="message.aspx.cs" Inherits="Message" %>
<%@ Register Assembly="AspNetPager" Namespace="AspNetPager" TagPrefix="pager" %>
<html>
<body>
<form id="form1" runat="server">
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><img src="<%# Eval("img") %>" /> <b><%# Eval("theme") %></b> <%# Eval("name") %> <%# Eval("date") %>
<p><%# Eval("contents") %></p><p>回复: <%# Eval("reply") %></p></ItemTemplate>
</asp:DataList>
<pager:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
<hr />
主题 <asp:TextBox ID="w1" runat="server" /><br />
姓名 <asp:TextBox ID="w2" runat="server" /><br />
内容 <asp:TextBox ID="w3" runat="server" TextMode="MultiLine" /><br />
<asp:RadioButtonList ID="images" runat="server" RepeatColumns="13" /><br />
<asp:Button ID="save" runat="server" Text="发表" OnClick="save_Click" />
</form>
</body>
</html>
