<%@ Page Title="انتهت الجلسة: سجل الدخول من جديد" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="errorUser.aspx.cs" Inherits="Dorvivo.relogin.errorUser" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>انتهت الجلسة: سجل الدخول من جديد</h2>
    </form>
</asp:Content>
