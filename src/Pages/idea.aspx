<%@ Page Title="فكرة الموقع" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="idea.aspx.cs" Inherits="Dorvivo.Pages.idea" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>فكرة الموقع</h2>
    </form>
</asp:Content>
