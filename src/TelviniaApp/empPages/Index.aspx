<%@ Page Title="الحضور والانصراف" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="Dorvivo.TelviniaApp.empPages.Index" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>الحضور والانصراف</h2>
    <p>التاريخ: <asp:Label ID="lblDate" runat="server" /></p>
    <p>اليوم: <asp:Label ID="lblDay" runat="server" /></p>
    <p>الوقت: <asp:Label ID="lblTime" runat="server" /></p>
    <asp:Button ID="btnAttandance" runat="server" Text="تسجيل الحضور" OnClick="btnAttandance_Click" />
    <asp:Button ID="btnLeave" runat="server" Text="تسجيل الانصراف" OnClick="btnLeave_Click" />
    <asp:Panel ID="Panel1" runat="server" Visible="false">
        <asp:Label ID="lblErr" runat="server" />
    </asp:Panel>
</asp:Content>
