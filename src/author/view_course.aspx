<%@ Page Title="الدورة" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="view_course.aspx.cs" Inherits="Dorvivo.author.view_course" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>الدورة</h2>
        <p>اسم الدورة <asp:TextBox ID="txtCourseName" runat="server" ReadOnly="true" /></p>
        <p>المحتوى <asp:TextBox ID="txtDescribe" runat="server" TextMode="MultiLine" ReadOnly="true" /></p>
        <h3>المرفقات</h3>
        <asp:GridView ID="GridView_Cvs" runat="server" AutoGenerateColumns="false" OnRowCommand="GridView_Cvs_RowCommand">
            <Columns>
                <asp:BoundField DataField="FileName" HeaderText="الملف" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnDownload" runat="server" Text="تحميل" UseSubmitBehavior="false" CommandName="Download" CommandArgument='<%# Eval("FileName") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:ListView ID="ListView1" runat="server">
            <LayoutTemplate>
                <ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><%# Eval("FileName") %></li>
            </ItemTemplate>
        </asp:ListView>
    </form>
</asp:Content>
