<%@ Page Title="التعلم عن بعد" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="learn.aspx.cs" Inherits="Dorvivo.author.learn" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>التعلم عن بعد</h2>
    </form>
</asp:Content>
