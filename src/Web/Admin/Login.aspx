<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="Admin_Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>医院网站后台登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <h2>医院网站后台登录</h2>
    <table>
        <tr><td>用户名：</td><td><input id="txtName" type="text" runat="server" /></td></tr>
        <tr><td>密码：</td><td><input id="txtPwd" type="password" runat="server" /></td></tr>
        <tr><td>验证码：</td><td><input id="txtValidate" type="text" runat="server" size="6" />
            <img src="validate.aspx" alt="验证码" title="看不清，换一张" onclick="this.src='validate.aspx?'+Math.random()" /></td></tr>
        <tr><td></td><td>
            <asp:ImageButton ID="AdminLogin" runat="server" AlternateText="登录" />
            <asp:ImageButton ID="AdminReset" runat="server" AlternateText="重填" />
        </td></tr>
    </table>
    </form>
</body>
</html>
