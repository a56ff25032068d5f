<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ChinaDoctorEdit.aspx.cs" Inherits="Admin_ChinaDoctorEdit" ValidateRequest="false" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>中药编辑</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <table>
        <tr><td>编号：</td><td><input id="txtId" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>药名：</td><td><input id="txtDName" type="text" runat="server" /></td></tr>
        <tr><td>介绍：</td><td><input id="txtContent" type="text" runat="server" /></td></tr>
        <tr><td>功效：</td><td><input id="txtEffect" type="text" runat="server" /></td></tr>
        <tr><td>用法：</td><td><input id="txtUsage" type="text" runat="server" /></td></tr>
        <tr><td>购买地址：</td><td><input id="txtBuyURL" type="text" runat="server" /></td></tr>
        <tr><td>排序：</td><td><input id="txtViewUser" type="text" runat="server" /></td></tr>
        <tr><td>状态：</td><td><uc1:RadioControl ID="RadioControl2" runat="server" Text1="启用" Text0="禁用" DefaultValue="1" /></td></tr>
        <tr><td>图片：</td><td><asp:Image ID="pic" runat="server" Width="120" /><br />
            <asp:FileUpload ID="pic_upload" runat="server" />
            <asp:Button ID="btnUpload" runat="server" Text="上传" OnClick="btn_upload_Click" />
            <asp:Label ID="lbl_pic" runat="server" ForeColor="Red" />
            <asp:HiddenField ID="drugImg" runat="server" /></td></tr>
        <tr><td>描述：</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
    </table>
    <asp:HiddenField ID="HFsqlWhere" runat="server" />
    <asp:HiddenField ID="HFcurentPageNum" runat="server" />
    <asp:HiddenField ID="HFpageSize" runat="server" />
    <asp:Button ID="btnIn" runat="server" />
    <asp:Button ID="btnReturn" runat="server" Text="返回" />
    </form>
</body>
</html>
