<%@ Page Title="الدورات" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="Courses.aspx.cs" Inherits="Dorvivo.author.Courses" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>الدورات</h2>
        <asp:ListView ID="ListView1" runat="server">
            <LayoutTemplate>
                <ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='view_course.aspx?id=<%# Eval("CourseID") %>'><%# Eval("name") %></a>: <%# Eval("subjects") %></li>
            </ItemTemplate>
            <EmptyDataTemplate>لا توجد دورات</EmptyDataTemplate>
        </asp:ListView>
    </form>
</asp:Content>
