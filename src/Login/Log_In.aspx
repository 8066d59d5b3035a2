<%@ Page Title="تسجيل الدخول" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="Log_In.aspx.cs" Inherits="Dorvivo.Login.Log_In" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>تسجيل الدخول</h2>
        <p>
            البريد الإلكتروني
            <asp:TextBox ID="txtEmail" runat="server" />
            <asp:RequiredFieldValidator ID="rv10" runat="server" ControlToValidate="txtEmail" ErrorMessage="أدخل البريد الإلكتروني" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="البريد الإلكتروني غير صحيح" Display="Dynamic" />
        </p>
        <p>
            كلمة المرور
            <asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="rv11" runat="server" ControlToValidate="txtPassWord" ErrorMessage="أدخل كلمة المرور" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtPassWord" ValidationExpression="[\s\S]{4,50}" ErrorMessage="كلمة المرور من 4 إلى 50 حرفا" Display="Dynamic" />
        </p>
        <asp:Label ID="lblError" runat="server" Visible="false" />
        <p>
            <asp:RadioButton ID="radioCompany" runat="server" GroupName="who" Text="شركة" />
            <asp:RadioButton ID="radioJobSeeker" runat="server" GroupName="who" Text="باحث عن عمل" Checked="true" />
        </p>
        <p><asp:CheckBox ID="check_rember" runat="server" Text="تذكرني" /></p>
        <asp:Button ID="btnLogin" runat="server" Text="دخول" OnClick="btnLogin_Click" />
    </form>
</asp:Content>
