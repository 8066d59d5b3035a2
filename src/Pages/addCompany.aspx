<%@ Page Title="تسجيل شركة" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="addCompany.aspx.cs" Inherits="Dorvivo.Pages.addCompany" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>تسجيل شركة</h2>
        <asp:HiddenField ID="hf_id" runat="server" />
        <asp:HiddenField ID="hf_Email" runat="server" />
        <asp:Panel ID="Panel_MainData" runat="server">
            <p>اسم المسؤول
                <asp:TextBox ID="txtcontactName" runat="server" />
                <asp:RequiredFieldValidator ID="rv12" runat="server" ControlToValidate="txtcontactName" ErrorMessage="أدخل اسم المسؤول" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtcontactName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الاسم من 2 إلى 100 حرف" Display="Dynamic" /></p>
            <p>البريد الإلكتروني
                <asp:TextBox ID="txtEmail" runat="server" />
                <asp:RequiredFieldValidator ID="rv10" runat="server" ControlToValidate="txtEmail" ErrorMessage="أدخل البريد الإلكتروني" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="البريد الإلكتروني غير صحيح" Display="Dynamic" />
                <asp:Label ID="lblErr" runat="server" Visible="false" Text="البريد الإلكتروني مسجل من قبل" /></p>
            <p>كلمة المرور
                <asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" />
                <asp:RequiredFieldValidator ID="rv11" runat="server" ControlToValidate="txtPassWord" ErrorMessage="أدخل كلمة المرور" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtPassWord" ValidationExpression="[\s\S]{4,50}" ErrorMessage="كلمة المرور من 4 إلى 50 حرفا" Display="Dynamic" /></p>
        </asp:Panel>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <asp:Button ID="btnSaveCompanyData" runat="server" Text="تسجيل" OnClick="btnSaveCompanyData_Click" />
    </form>
</asp:Content>
