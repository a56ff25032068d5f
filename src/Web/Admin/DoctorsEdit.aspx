<%@ Page Language="C#" AutoEventWireup="true" CodeFile="DoctorsEdit.aspx.cs" Inherits="Admin_DoctorsEdit" ValidateRequest="false" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<%@ Register Src="UserControls/DDLControl.ascx" TagName="DDLControl" TagPrefix="uc1" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>专家编辑</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <table>
        <tr><td>编号：</td><td><input id="txtId" type="text" readonly="readonly" runat="server" /></td></tr>
        <tr><td>姓名：</td><td><input id="txtDName" type="text" runat="server" /></td></tr>
        <tr><td>职务：</td><td><input id="txtDuty" type="text" runat="server" /></td></tr>
        <tr><td>职称：</td><td><input id="txtPosition" type="text" runat="server" /></td></tr>
        <tr><td>擅长：</td><td><input id="txtGoodAt" type="text" runat="server" /></td></tr>
        <tr><td>出诊时间：</td><td><input id="txtWorkTime" type="text" runat="server" /></td></tr>
        <tr><td>排序：</td><td><input id="txtViewUser" type="text" runat="server" /></td></tr>
        <tr><td>科室：</td><td><uc1:DDLControl ID="DDLControl1" runat="server" /></td></tr>
        <tr><td>性别：</td><td><uc1:RadioControl ID="RadioControl1" runat="server" Text1="男" Text0="女" /></td></tr>
        <tr><td>状态：</td><td><uc1:RadioControl ID="RadioControl2" runat="server" Text1="启用" Text0="禁用" DefaultValue="1" /></td></tr>
        <tr><td>图片：</td><td><asp:Image ID="pic" runat="server" Width="120" /><br />
            <asp:FileUpload ID="pic_upload" runat="server" />
            <asp:Button ID="btnUpload" runat="server" Text="上传" OnClick="btn_upload_Click" />
            <asp:Label ID="lbl_pic" runat="server" ForeColor="Red" />
            <asp:HiddenField ID="doctorImg" runat="server" /></td></tr>
        <tr><td>专家介绍：</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
    </table>
    <asp:HiddenField ID="HFsqlWhere" runat="server" />
    <asp:HiddenField ID="HFcurentPageNum" runat="server" />
    <asp:HiddenField ID="HFpageSize" runat="server" />
    <asp:Button ID="btnIn" runat="server" />
    <asp:Button ID="btnReturn" runat="server" Text="返回" />
    </form>
</body>
</html>
