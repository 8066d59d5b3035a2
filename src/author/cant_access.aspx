<%@ Page Title="لا يمكن للشركات التقدم للوظائف" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="cant-access.aspx.cs" Inherits="Dorvivo.author.cant_access" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>لا يمكن للشركات التقدم للوظائف</h2>
    </form>
</asp:Content>
