<%@ Page Title="اتصل بنا" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="contact.aspx.cs" Inherits="Dorvivo.Pages.contact" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>اتصل بنا</h2>
        <p>الاسم
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtName" ErrorMessage="أدخل الاسم" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الاسم من 2 إلى 100 حرف" Display="Dynamic" />
            <asp:TextBox ID="txtName" runat="server" /></p>
        <p>البريد الإلكتروني
            <asp:RequiredFieldValidator ID="rv10" runat="server" ControlToValidate="txtEmail" ErrorMessage="أدخل البريد الإلكتروني" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="البريد الإلكتروني غير صحيح" Display="Dynamic" />
            <asp:TextBox ID="txtEmail" runat="server" /></p>
        <p>الجوال
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPhone" ErrorMessage="أدخل رقم الجوال" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPhone" ValidationExpression="[\d+\s-]{5,20}" ErrorMessage="رقم الجوال غير صحيح" Display="Dynamic" />
            <asp:TextBox ID="txtPhone" runat="server" /></p>
        <p>الرسالة
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtMessage" ErrorMessage="أدخل الرسالة" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtMessage" ValidationExpression="[\s\S]{2,2000}" ErrorMessage="الرسالة من 2 إلى 2000 حرف" Display="Dynamic" />
            <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" /></p>
        <asp:Label ID="lblError" runat="server" Visible="false" />
        <asp:Button ID="btnSaveMessage" runat="server" Text="إرسال" OnClick="btnSaveMessage_Click" />
        <asp:Label ID="lblSuccess" runat="server" Visible="false" />
    </form>
</asp:Content>
