<%@ Page Title="الموظف" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="index_page.aspx.cs" Inherits="Dorvivo.TelviniaApp.empPages.index_page" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>صفحة الموظف</h2>
    <p>تم تسجيل وقت الحضور أو الانصراف لهذا اليوم.</p>
    <ul>
        <li><a href="<%= ResolveUrl("~/TelviniaApp/empPages/Index.aspx") %>">الحضور والانصراف</a></li>
        <li><a href="<%= ResolveUrl("~/TelviniaApp/empPages/Projects.aspx") %>">المشاريع والمهام</a></li>
        <li><a href="<%= ResolveUrl("~/TelviniaApp/empPages/Send_Message.aspx") %>">إرسال رسالة</a></li>
        <li><a href="<%= ResolveUrl("~/TelviniaApp/empPages/View_Messages.aspx") %>">الرسائل</a></li>
        <li><a href="<%= ResolveUrl("~/TelviniaApp/empPages/ViewCourses.aspx") %>">الدورات التدريبية</a></li>
    </ul>
</asp:Content>
