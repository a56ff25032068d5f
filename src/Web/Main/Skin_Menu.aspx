<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Skin_Menu.aspx.cs" Inherits="Main_Skin_Menu" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>菜单</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:TreeView ID="TreeView1" runat="server" />
    </form>
</body>
</html>
