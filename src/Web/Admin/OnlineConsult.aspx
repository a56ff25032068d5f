<%@ Page Language="C#" AutoEventWireup="true" CodeFile="OnlineConsult.aspx.cs" Inherits="Admin_OnlineConsult" %>
<%@ Register Src="UserControls/Paging.ascx" TagName="Paging" TagPrefix="uc1" %>
<%@ Register Src="UserControls/RadioControl.ascx" TagName="RadioControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>在线咨询</title>
</head>
<body>
    <form id="form1" runat="server">
    编号：<input id="txtId" type="text" runat="server" />
    姓名：<input id="txtTitle" type="text" runat="server" />
    回复医生：<input id="txtReplyUser" type="text" runat="server" />
    性别：<uc1:RadioControl ID="RadioControl3" runat="server" Text1="男" Text0="女" />
    是否回复：<uc1:RadioControl ID="RadioControl2" runat="server" Text1="已回复" Text0="未回复" />
    状态：<uc1:RadioControl ID="RadioControl1" runat="server" Text1="启用" Text0="禁用" />
    <asp:Button ID="btnSel" runat="server" Text="查询" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false"
        OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand">
        <Columns>
            <asp:BoundField DataField="Id" HeaderText="编号" />
            <asp:BoundField DataField="CName" HeaderText="姓名" />
            <asp:BoundField DataField="Sex" HeaderText="性别" />
            <asp:BoundField DataField="Age" HeaderText="年龄" />
            <asp:BoundField DataField="Phone" HeaderText="电话" />
            <asp:BoundField DataField="Email" HeaderText="邮箱" />
            <asp:BoundField DataField="DiseaseTime" HeaderText="发病时间" />
            <asp:BoundField DataField="ContinueTime" HeaderText="持续时间" />
            <asp:BoundField DataField="DiseaseDes" HeaderText="病情描述" />
            <asp:BoundField DataField="IsReply" HeaderText="是否回复" />
            <asp:BoundField DataField="ReplayDoctor" HeaderText="回复人" />
            <asp:BoundField DataField="ReplayTime" HeaderText="回复时间" />
            <asp:BoundField DataField="IsUse" HeaderText="状态" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:ImageButton ID="ImbtnEdit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("Id") %>' AlternateText="查看/回复" />
                    <asp:ImageButton ID="ImbtnDelete" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>' AlternateText="删除" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <uc1:Paging ID="Paging1" runat="server" TableName="OnLineConsult" />
    </form>
</body>
</html>
