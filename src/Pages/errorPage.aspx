<%@ Page Title="لا تملك صلاحية الدخول إلى هذه الصفحة" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="errorPage.aspx.cs" Inherits="Dorvivo.Pages.errorPage" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>لا تملك صلاحية الدخول إلى هذه الصفحة</h2>
    </form>
</asp:Content>
