<%@ Page Language="C#" AutoEventWireup="true" CodeFile="RoomGuid.aspx.cs" Inherits="manage_Room_RoomGuid" %>
<html>
<head runat="server"><title>房屋模块</title></head>
<body>
<ul>
<li><a href="ClassManage.aspx">物品分类管理</a></li>
<li><a href="AddClass.aspx">添加物品分类</a></li>
<li><a href="ObjectManage.aspx">物品管理</a></li>
<li><a href="Object.aspx?menu=">添加物品</a></li>
<li><a href="HouseManage.aspx">房屋管理</a></li>
</ul>
</body>
</html>
