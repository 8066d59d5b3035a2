<%@ Page Title="إعدادات الموظف" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="emp_setting.aspx.cs" Inherits="Dorvivo.author.emp_setting" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>إعدادات الموظف</h2>
    </form>
</asp:Content>
