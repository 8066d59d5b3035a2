<%@ Page Title="تطبيق العمل" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Dorvivo.TelviniaApp._default" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>تطبيق العمل</h2>
</asp:Content>
