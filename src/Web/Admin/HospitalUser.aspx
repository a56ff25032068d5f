<%@ Page Language="C#" AutoEventWireup="true" CodeFile="HospitalUser.aspx.cs" Inherits="Admin_HospitalUser" %>
<%@ Register Src="UserControls/Paging.ascx" TagName="Paging" TagPrefix="uc1" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户管理</title>
</head>
<body>
    <form id="form1" runat="server">
    编号：<input id="txtId" type="text" runat="server" />
    用户名：<input id="txtTitle" type="text" runat="server" />
    状态：<uc1:RadioControl ID="RadioControl1" runat="server" Text1="启用" Text0="禁用" />
    <asp:Button ID="btnSel" runat="server" Text="查询" />
    <asp:Button ID="btnIn" runat="server" Text="添加" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false"
        OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand">
        <Columns>
            <asp:BoundField DataField="Id" HeaderText="编号" />
            <asp:BoundField DataField="UserName" HeaderText="用户名" />
            <asp:BoundField DataField="Pwd" HeaderText="密码（MD5）" />
            <asp:BoundField DataField="IsUse" HeaderText="状态" />
            <asp:TemplateField HeaderText="编辑">
                <ItemTemplate>
                    <asp:ImageButton ID="ImbtnEdit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("Id") %>' AlternateText="编辑" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="禁用">
                <ItemTemplate>
                    <asp:ImageButton ID="ImbtnDelete" runat="server" CommandName="Disable" CommandArgument='<%# Eval("Id") %>' AlternateText="禁用" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <uc1:Paging ID="Paging1" runat="server" TableName="HospitalUser" />
    </form>
</body>
</html>
