<%@ Page Title="تفعيل الحساب" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="confirmNewAccount.aspx.cs" Inherits="Dorvivo.Registration.ConfirmNewAccount" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>تفعيل حساب الشركة</h2>
        <p>المسؤول: <asp:Label ID="lblContactPreson" runat="server" /></p>
        <p>كود التفعيل <asp:TextBox ID="txtActivationCode" runat="server" /></p>
        <asp:Button ID="btnActivationCode" runat="server" Text="تفعيل" OnClick="btnActivationCode_Click" />
    </form>
</asp:Content>
