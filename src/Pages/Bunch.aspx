<%@ Page Title="الباقات" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="Bunch.aspx.cs" Inherits="Dorvivo.Pages.Bunch" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>الباقات</h2>
    </form>
</asp:Content>
