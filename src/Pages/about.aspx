<%@ Page Title="من نحن" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="about.aspx.cs" Inherits="Dorvivo.Pages.about" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>من نحن</h2>
    </form>
</asp:Content>
