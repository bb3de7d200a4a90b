<%@ Control Language="C#" CodeBehind="WebUserControl2.ascx.cs" Inherits="Top_Left" %>
<asp:Repeater ID="new1" runat="server">
<ItemTemplate><a href="showNews.aspx?id=<%# Eval("id") %>"><%# Eval("name") %></a><br /></ItemTemplate>
</asp:Repeater>
