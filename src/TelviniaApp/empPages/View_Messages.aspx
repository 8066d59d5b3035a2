<%@ Page Title="الرسائل" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="View_Messages.aspx.cs" Inherits="Dorvivo.TelviniaApp.empPages.View_Messages" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>الرسائل</h2>
</asp:Content>
