<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="_Default" %>
<%@ Register TagPrefix="uc" TagName="Top_main" Src="WebUserControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Top_Left" Src="WebUserControl2.ascx" %>
<%@ Register TagPrefix="uc" TagName="Top_buttom" Src="WebUserControl1.ascx" %>
<html>
<body>
<form id="form1" runat="server">
<p><a href="rooms.aspx">客房</a> <a href="restaurant.aspx">餐厅</a> <a href="cuisine.aspx">特色菜</a> <a href="leisure.aspx">休闲</a>
<a href="Meeting.aspx">会议</a> <a href="Culture.aspx">文化</a> <a href="theme1.aspx">主题一</a> <a href="theme2.aspx">主题二</a>
<a href="news.aspx">新闻</a> <a href="Info.aspx">预定</a> <a href="link.aspx">申请链接</a> <a href="message.aspx">留言</a>
<a href="recruitment.aspx">招聘</a> <a href="login.aspx">管理</a></p>
<uc:Top_main ID="Top_main1" runat="server" />
<uc:Top_Left ID="Top_Left1" runat="server" />
<uc:Top_buttom ID="Top_buttom1" runat="server" />
</form>
</body>
</html>
