<%@ Page Title="الدورات التدريبية" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="ViewCourses.aspx.cs" Inherits="Dorvivo.TelviniaApp.empPages.ViewCourses" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>الدورات التدريبية</h2>
    <asp:GridView ID="GridViewCourses" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="GridViewCourses_SelectedIndexChanged">
        <Columns>
            <asp:TemplateField HeaderText="رقم الدورة">
                <ItemTemplate>
                    <asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("CourseID") %>' />
                    <%# Eval("CourseID") %>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowSelectButton="true" SelectText="التفاصيل" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="PanelErr" runat="server" Visible="false">
        <asp:Label ID="lblError" runat="server" />
    </asp:Panel>

    <asp:Panel ID="Panel_viewControls" runat="server" Visible="false">
        <h3>تفاصيل الدورة <asp:Label ID="lblCourseId" runat="server" /></h3>
        <p>اسم الدورة <asp:TextBox ID="txtCourseName" runat="server" ReadOnly="true" /></p>
        <p>المحتوى <asp:TextBox ID="txtDescribe" runat="server" TextMode="MultiLine" ReadOnly="true" /></p>
        <h3>المرفقات</h3>
        <asp:GridView ID="GridViewFilesCourse" runat="server" AutoGenerateColumns="false" OnRowCommand="GridViewFilesCourse_RowCommand">
            <Columns>
                <asp:BoundField DataField="FileName" HeaderText="الملف" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnDownload" runat="server" Text="تحميل" CommandName="Download" CommandArgument='<%# Eval("FileName") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:ListView ID="ListView1" runat="server">
            <LayoutTemplate><ul><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
            <ItemTemplate><li><%# Eval("FileName") %></li></ItemTemplate>
        </asp:ListView>
        <p>ما استفدته من الدورة <asp:TextBox ID="txtUsefull" runat="server" TextMode="MultiLine" /></p>
        <p>تعليقك <asp:TextBox ID="txtEmpComment" runat="server" TextMode="MultiLine" /></p>
        <asp:Button ID="btnUpdate" runat="server" Text="حفظ الحضور" OnClick="btnUpdate_Click" />
    </asp:Panel>
</asp:Content>
