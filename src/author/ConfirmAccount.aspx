<%@ Page Title="تفعيل الحساب" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="ConfirmAccount.aspx.cs" Inherits="Dorvivo.author.ConfirmAccount" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>تفعيل حساب الشركة</h2>
        <p><asp:Label ID="lblNotActive" runat="server" Text="الحساب غير مفعل: أدخل كود التفعيل الذي وصلك بالبريد الإلكتروني" /></p>
        <p><asp:Label ID="lblActive" runat="server" Visible="false" Text="تم تفعيل الحساب بنجاح" /></p>
        <p>المسؤول: <asp:Label ID="lblContactPreson" runat="server" /></p>
        <p>كود التفعيل
            <asp:TextBox ID="txtActivationCode" runat="server" />
            <asp:RequiredFieldValidator ID="rfv1" runat="server" ControlToValidate="txtActivationCode" ErrorMessage="أدخل كود التفعيل" Display="Dynamic" /></p>
        <asp:Label ID="lblErrCode" runat="server" Visible="false" Text="كود التفعيل غير صحيح" />
        <asp:Button ID="btnActivationCode" runat="server" Text="تفعيل" OnClick="btnActivationCode_Click" />
    </form>
</asp:Content>
