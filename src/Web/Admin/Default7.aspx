<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default7.aspx.cs" Inherits="Admin_Default7" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Default7</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
