<%@ Control Language="C#" AutoEventWireup="true" CodeFile="DDLControl.ascx.cs" Inherits="Admin_UserControls_DDLControl" %>
<asp:DropDownList ID="ddlOffic" runat="server" DataTextField="OName" DataValueField="Id" />
