<%@ Page Language="C#" AutoEventWireup="true" CodeFile="OnlineConsultEdit.aspx.cs" Inherits="Admin_OnlineConsultEdit" ValidateRequest="false" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>咨询回复</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>编号：</td><td><input id="txtId" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>姓名：</td><td><input id="txtTitle" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>年龄：</td><td><input id="txtAge" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>电话：</td><td><input id="txtPhone" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>邮箱：</td><td><input id="txtEmail" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>发病时间：</td><td><input id="txtDiseaseTime" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>持续时间：</td><td><input id="txtContinueTime" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>病情描述：</td><td><input id="txtDiseaseDes" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>治疗情况：</td><td><input id="txtCure" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>性别：</td><td><uc1:RadioControl ID="RadioControl1" runat="server" Text1="男" Text0="女" /></td></tr>
        <tr><td>回复内容：</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
    </table>
    <asp:HiddenField ID="HFsqlWhere" runat="server" />
    <asp:HiddenField ID="HFcurentPageNum" runat="server" />
    <asp:HiddenField ID="HFpageSize" runat="server" />
    <asp:Button ID="btnIn" runat="server" />
    <asp:Button ID="btnReturn" runat="server" Text="返回" />
    </form>
</body>
</html>
