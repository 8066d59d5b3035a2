<%@ Page Title="إنشاء حساب" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="CreateAccount.aspx.cs" Inherits="Dorvivo.Registration.CreateAccount" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>إنشاء حساب</h2>
    </form>
</asp:Content>
