<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ScienceEdit.aspx.cs" Inherits="Admin_ScienceEdit" ValidateRequest="false" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>科普文章编辑</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>编号：</td><td><input id="txtId" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>标题：</td><td><input id="txtTitle" type="text" runat="server" /></td></tr>
        <tr><td>排序：</td><td><input id="txtViewUser" type="text" runat="server" /></td></tr>
        <tr><td>状态：</td><td><uc1:RadioControl ID="RadioControl3" runat="server" Text1="启用" Text0="禁用" DefaultValue="1" /></td></tr>
        <tr><td>内容：</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
    </table>
    <asp:HiddenField ID="HFsqlWhere" runat="server" />
    <asp:HiddenField ID="HFcurentPageNum" runat="server" />
    <asp:HiddenField ID="HFpageSize" runat="server" />
    <asp:Button ID="btnIn" runat="server" />
    <asp:Button ID="btnReturn" runat="server" Text="返回" />
    </form>
</body>
</html>
