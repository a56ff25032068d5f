<%@ Page Language="C#" AutoEventWireup="true" CodeFile="validate.aspx.cs" Inherits="Admin_validate" %>
