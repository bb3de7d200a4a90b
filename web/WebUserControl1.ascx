<%@ Control Language="C#" CodeBehind="WebUserControl1.ascx.cs" Inherits="Top_buttom" %>
<p>版权所有 &copy; 酒店</p>
