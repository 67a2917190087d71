<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="manage_Room_Login" %>
<html>
<head runat="server"><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
用户名：<asp:TextBox ID="UserName" runat="server" /><br />
密码：<asp:TextBox ID="PassWord" runat="server" TextMode="Password" /><br />
<asp:Button ID="EBtnSubmit" runat="server" Text="登录" OnClick="EBtnSubmit_Click" />
<asp:Label ID="LblMsg" runat="server" ForeColor="Red" />
</form>
</body>
</html>
