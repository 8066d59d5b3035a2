<%@ Page Title="الشركة" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="Dorvivo.TelviniaApp.c_pages.Index" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>صفحة الشركة</h2>
    <ul>
        <li><a href="<%= ResolveUrl("~/TelviniaApp/c_pages/View_Jobs.aspx") %>">الوظائف والمتقدمون</a></li>
        <li><a href="<%= ResolveUrl("~/author/AddJob.aspx") %>">إضافة وظيفة</a></li>
        <li><a href="<%= ResolveUrl("~/author/Company_data.aspx") %>">بيانات الشركة</a></li>
    </ul>
</asp:Content>
