<%@ Page Language="C#" AutoEventWireup="true" CodeFile="HouseManage.aspx.cs" Inherits="manage_Room_HouseManage" %>
<html>
<head runat="server"><title>房屋管理</title></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th>ID</th><th>会员</th><th>房屋名称</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("id") %></td><td><%# Eval("UserName") %></td><td><%# Eval("HouseName") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />
</form>
</body>
</html>
