<%@ Control Language="C#" AutoEventWireup="true" CodeFile="Paging.ascx.cs" Inherits="Admin_UserControls_Paging" %>
<div class="paging">
    第 <asp:Label ID="lblCurrentPage" runat="server" Text="0" /> 页 / 共 <asp:Label ID="lblPageCount" runat="server" Text="0" /> 页，
    共 <asp:Label ID="lblRecordCount" runat="server" Text="0" /> 条记录
    <asp:Button ID="btnFirst" runat="server" Text="首页" Enabled="false" OnClick="btnFirst_Click" />
    <asp:Button ID="btnPre" runat="server" Text="上一页" Enabled="false" OnClick="btnPre_Click" />
    <asp:Button ID="btnNext" runat="server" Text="下一页" Enabled="false" OnClick="btnNext_Click" />
    <asp:Button ID="btnLast" runat="server" Text="末页" Enabled="false" OnClick="btnLast_Click" />
    转到第 <asp:TextBox ID="txtPageNum" runat="server" Columns="3" /> 页
    <asp:Button ID="btnGo" runat="server" Text="转到" OnClick="btnGo_Click" />
    每页 <asp:TextBox ID="txtPageSize" runat="server" Columns="3" /> 条
    <asp:Button ID="btnPageSize" runat="server" Text="确定" OnClick="btnPageSize_Click" />
</div>
