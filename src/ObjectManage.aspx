<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ObjectManage.aspx.cs" Inherits="manage_Room_ObjectManage" %>
<html>
<head runat="server"><title>物品管理</title></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th></th><th>ID</th><th>物品名称</th><th>分类</th><th>价格</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="Item" value="<%# Eval("id") %>" /></td><td><%# Eval("id") %></td><td><%# Eval("OrnamentName") %></td><td><%# ObjectClassname(Eval("ObjectClass").ToString()) %></td><td><%# Eval("Price") %></td>
<td><a href="Object.aspx?menu=edit&amp;ID=<%# Eval("id") %>">修改</a> <a href="ObjectManage.aspx?menu=del&amp;id=<%# Eval("id") %>">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />
<asp:Button ID="Button3" runat="server" Text="批量删除" OnClick="Button3_Click" />
</form>
</body>
</html>
