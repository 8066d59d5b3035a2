<%@ Page Title="الأكاديمية" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="acdima.aspx.cs" Inherits="Dorvivo.author.acdima" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>الأكاديمية</h2>
    </form>
</asp:Content>
