<%@ Page Title="تفاصيل الوظيفة" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="detailsJob.aspx.cs" Inherits="Dorvivo.author.detailsJob" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>تفاصيل الوظيفة</h2>
        <asp:Label ID="lblSuccess" runat="server" Visible="false" />
        <asp:Label ID="lblerror" runat="server" Visible="false" />
        <p>الوظيفة: <asp:Label ID="lblJobName" runat="server" /></p>
        <p>الشركة: <asp:Label ID="lblCompanyName" runat="server" /></p>
        <p>الوصف <asp:TextBox ID="txtDescribe" runat="server" TextMode="MultiLine" ReadOnly="true" /></p>
        <p>المهام <asp:TextBox ID="txtTasks" runat="server" TextMode="MultiLine" ReadOnly="true" /></p>
        <p>الراتب: <asp:Label ID="lblSalary" runat="server" /></p>
        <p>تاريخ النشر: <asp:Label ID="lblViewDate" runat="server" /></p>
        <asp:Button ID="btnApply" runat="server" Text="التقدم للوظيفة" OnClick="btnApply_Click" />
    </form>
</asp:Content>
