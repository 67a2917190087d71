<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddClass.aspx.cs" Inherits="manage_Room_AddClass" %>
<html>
<head runat="server"><title>物品分类</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="LblTitle" runat="server" Text="添加物品分类" /></h3>
分类名称：<asp:TextBox ID="classname" runat="server" /><br />
分类数量：<asp:TextBox ID="classnum" runat="server" /><br />
<asp:Button ID="EBtnSubmit" runat="server" Text="提交" OnClick="EBtnSubmit_Click" />
</form>
</body>
</html>
