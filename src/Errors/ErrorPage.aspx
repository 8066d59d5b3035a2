<%@ Page Title="حدث خطأ: تم تسجيل خروجك وستعود إلى الصفحة الرئيسية" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="ErrorPage.aspx.cs" Inherits="Dorvivo.Errors.ErrorPage" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>حدث خطأ: تم تسجيل خروجك وستعود إلى الصفحة الرئيسية</h2>
    </form>
</asp:Content>
