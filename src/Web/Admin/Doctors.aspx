<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Doctors.aspx.cs" Inherits="Admin_Doctors" %>
<%@ Register Src="UserControls/Paging.ascx" TagName="Paging" TagPrefix="uc1" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<%@ Register Src="UserControls/DDLControl.ascx" TagName="DDLControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>专家管理</title>
</head>
<body>
    <form id="form1" runat="server">
    编号：<input id="txtId" type="text" runat="server" />
    姓名：<input id="txtDName" type="text" runat="server" />
    职务：<input id="txtDuty" type="text" runat="server" />
    职称：<input id="txtPosition" type="text" runat="server" />
    擅长：<input id="txtGoodAt" type="text" runat="server" />
    科室：<uc1:DDLControl ID="DDLControl1" runat="server" />
    性别：<uc1:RadioControl ID="RadioControl1" runat="server" Text1="男" Text0="女" />
    状态：<uc1:RadioControl ID="RadioControl2" runat="server" Text1="启用" Text0="禁用" />
    <asp:Button ID="btnSel" runat="server" Text="查询" />
    <asp:Button ID="btnIn" runat="server" Text="添加" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false"
        OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand">
        <Columns>
            <asp:BoundField DataField="Id" HeaderText="编号" />
            <asp:BoundField DataField="DName" HeaderText="姓名" />
            <asp:BoundField DataField="ImgURL" HeaderText="图片" />
            <asp:BoundField DataField="Duty" HeaderText="职务" />
            <asp:BoundField DataField="Position" HeaderText="职称" />
            <asp:BoundField DataField="GoodAt" HeaderText="擅长" />
            <asp:BoundField DataField="H_Offic_Id" HeaderText="科室" />
            <asp:BoundField DataField="Sex" HeaderText="性别" />
            <asp:BoundField DataField="WorkTime" HeaderText="出诊时间" />
            <asp:BoundField DataField="ViewUser" HeaderText="排序" />
            <asp:BoundField DataField="IsUse" HeaderText="状态" />
            <asp:BoundField DataField="InUser" HeaderText="录入人" />
            <asp:BoundField DataField="InTime" HeaderText="录入时间" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:ImageButton ID="ImbtnEdit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("Id") %>' AlternateText="编辑" />
                    <asp:ImageButton ID="ImbtnDelete" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>' AlternateText="删除" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <uc1:Paging ID="Paging1" runat="server" TableName="Doctor" />
    </form>
</body>
</html>
