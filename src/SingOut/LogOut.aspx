<%@ Page Title="تم تسجيل الخروج" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="LogOut.aspx.cs" Inherits="Dorvivo.SingOut.LogOut" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>تم تسجيل الخروج</h2>
    </form>
</asp:Content>
