<%@ Page Title="إرسال رسالة" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="Send_Message.aspx.cs" Inherits="Dorvivo.TelviniaApp.empPages.Send_Message" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>إرسال رسالة</h2>
    <p>إلى
        <asp:DropDownList ID="ddl_WhoToSend" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_WhoToSend_SelectedIndexChanged">
            <asp:ListItem Value="0" Text="اختر الجهة" />
            <asp:ListItem Value="1" Text="إدارة الموقع" />
            <asp:ListItem Value="2" Text="الشركة" />
        </asp:DropDownList>
        <asp:Label ID="lblErr" runat="server" /></p>
    <asp:Panel ID="PanelControlsMessage" runat="server" Visible="false">
        <p>الرسالة
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtMessage" ErrorMessage="أدخل نص الرسالة" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtMessage" ValidationExpression="[\s\S]{2,2000}" ErrorMessage="الرسالة من 2 إلى 2000 حرف" Display="Dynamic" />
            <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" /></p>
        <p>مرفق
            <asp:RegularExpressionValidator ID="RegularExpressionValidator18" runat="server" ControlToValidate="FileUpload" ValidationExpression="[\s\S]+\.[\s\S]+" ErrorMessage="اسم الملف غير صحيح" Display="Dynamic" />
            <asp:FileUpload ID="FileUpload" runat="server" /></p>
        <asp:Label ID="lblError" runat="server" Visible="false" />
        <asp:Button ID="btnSaveMessage" runat="server" Text="إرسال" OnClick="btnSaveMessage_Click" />
        <asp:Label ID="lblSuccess" runat="server" Visible="false" />
    </asp:Panel>
</asp:Content>
