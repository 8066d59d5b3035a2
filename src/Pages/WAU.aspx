<%@ Page Title="ماذا نقدم" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="WAU.aspx.cs" Inherits="Dorvivo.Pages.WAU" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>ماذا نقدم</h2>
    </form>
</asp:Content>
