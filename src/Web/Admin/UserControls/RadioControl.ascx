<%@ Control Language="C#" AutoEventWireup="true" CodeFile="RadioControl.ascx.cs" Inherits="Admin_UserControls_RadioControl" %>
<asp:RadioButtonList ID="rblRadio" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
    <asp:ListItem Value="1" />
    <asp:ListItem Value="0" />
</asp:RadioButtonList>
