<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default2.aspx.cs" Inherits="Main_Default2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>首页</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>欢迎使用医院网站后台管理</h3>
    <p>请从左侧菜单选择要管理的内容。</p>
    </form>
</body>
</html>
