<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Object.aspx.cs" Inherits="manage_Room_Object" %>
<html>
<head runat="server"><title>物品</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="LblTitle" runat="server" Text="添加物品" /></h3>
物品分类：<asp:DropDownList ID="ObjectClass" runat="server" /><br />
物品名称：<asp:TextBox ID="OrnamentName" runat="server" /><br />
图片地址：<asp:TextBox ID="OrnamentSrc" runat="server" /><br />
价格：<asp:TextBox ID="Price" runat="server" /><br />
等级：<asp:TextBox ID="Rank" runat="server" /><br />
积分：<asp:TextBox ID="Point" runat="server" /><br />
排序：<asp:TextBox ID="OrderID" runat="server" /><br />
有效期（天）：<asp:TextBox ID="Validity" runat="server" /><br />
<asp:CheckBox ID="Shelves" runat="server" Text="上架" /><br />
物品说明：<asp:TextBox ID="ItemInfo" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="EBtnSubmit" runat="server" Text="提交" OnClick="EBtnSubmit_Click" />
</form>
</body>
</html>
