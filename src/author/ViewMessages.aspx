<%@ Page Title="الرسائل" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="ViewMessages.aspx.cs" Inherits="Dorvivo.author.ViewMessages" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>الرسائل</h2>
    </form>
</asp:Content>
