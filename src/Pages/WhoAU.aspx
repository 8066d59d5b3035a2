<%@ Page Title="من نحن" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="WhoAU.aspx.cs" Inherits="Dorvivo.Pages.WhoAU" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>من نحن</h2>
    </form>
</asp:Content>
