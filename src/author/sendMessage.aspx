<%@ Page Title="رسالة إلى الإدارة" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="sendMessage.aspx.cs" Inherits="Dorvivo.author.send_message" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h2>رسالة إلى إدارة الموقع</h2>
        <asp:Panel ID="PanelControlsMessage" runat="server">
            <p>الرسالة
                <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtMessage" ErrorMessage="أدخل الرسالة" Display="Dynamic" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtMessage" ValidationExpression="[\s\S]{2,2000}" ErrorMessage="الرسالة من 2 إلى 2000 حرف" Display="Dynamic" /></p>
            <p>مرفق (أقل من 4 ميجا)
                <asp:FileUpload ID="FileUpload" runat="server" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator18" runat="server" ControlToValidate="FileUpload" ValidationExpression="[\s\S]{1,260}" ErrorMessage="اسم الملف غير صحيح" Display="Dynamic" /></p>
        </asp:Panel>
        <asp:Label ID="lblError" runat="server" Visible="false" />
        <asp:Button ID="btnSaveMessage" runat="server" Text="إرسال" OnClick="btnSaveMessage_Click" />
        <asp:Label ID="lblSuccess" runat="server" Visible="false" />
    </form>
</asp:Content>
