<%@ Control Language="C#" CodeBehind="WebUserControl.ascx.cs" Inherits="Top_main" %>
<asp:Repeater ID="new1" runat="server">
<ItemTemplate><a href="showNews.aspx?id=<%# Eval("id") %>"><%# Eval("name") %></a><br /></ItemTemplate>
</asp:Repeater>
<asp:DropDownList ID="link1" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="link_SelectedIndexChanged">
<asp:ListItem Text="友情链接" Value="" />
</asp:DropDownList>
