<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Science.aspx.cs" Inherits="Admin_Science" %>
<%@ Register Src="UserControls/Paging.ascx" TagName="Paging" TagPrefix="uc1" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>科普文章</title>
</head>
<body>
    <form id="form1" runat="server">
    编号：<input id="txtId" type="text" runat="server" />
    标题：<input id="txtTitle" type="text" runat="server" />
    状态：<uc1:RadioControl ID="RadioControl1" runat="server" Text1="启用" Text0="禁用" />
    <asp:Button ID="btnSel" runat="server" Text="查询" />
    <asp:Button ID="btnIn" runat="server" Text="添加" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false"
        OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand">
        <Columns>
            <asp:BoundField DataField="Id" HeaderText="编号" />
            <asp:BoundField DataField="STitle" HeaderText="标题" />
            <asp:BoundField DataField="ViewUser" HeaderText="排序" />
            <asp:BoundField DataField="IsUse" HeaderText="状态" />
            <asp:BoundField DataField="Description" HeaderText="描述" />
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
    <uc1:Paging ID="Paging1" runat="server" TableName="Science" />
    </form>
</body>
</html>
