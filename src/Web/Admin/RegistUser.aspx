<%@ Page Language="C#" AutoEventWireup="true" CodeFile="RegistUser.aspx.cs" Inherits="Admin_RegistUser" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>RegistUser</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
