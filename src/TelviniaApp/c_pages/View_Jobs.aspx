<%@ Page Title="الوظائف والمتقدمون" Language="C#" MasterPageFile="~/TelviniaApp/MasterApp.Master" AutoEventWireup="true" CodeBehind="View_Jobs.aspx.cs" Inherits="Dorvivo.TelviniaApp.c_pages.View_Jobs" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>وظائف الشركة</h2>
    <asp:GridView ID="GridViewJobs" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="GridViewJobs_SelectedIndexChanged">
        <Columns>
            <asp:TemplateField HeaderText="الوظيفة">
                <ItemTemplate>
                    <asp:HiddenField ID="hf_jobID" runat="server" Value='<%# Eval("id") %>' />
                    <%# Eval("Name") %>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="city" HeaderText="المدينة" />
            <asp:BoundField DataField="salary" HeaderText="الراتب" />
            <asp:BoundField DataField="activeStr" HeaderText="الحالة" />
            <asp:CommandField ShowSelectButton="true" SelectText="المتقدمون" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="Panel2" runat="server" Visible="false">
        <asp:Label ID="lblError" runat="server" />
    </asp:Panel>

    <h3>المتقدمون للوظيفة</h3>
    <asp:GridView ID="GridView_Jobseekers" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="GridView_Jobseekers_SelectedIndexChanged">
        <Columns>
            <asp:TemplateField HeaderText="الرقم">
                <ItemTemplate>
                    <asp:Label ID="lbl_seekID" runat="server" Text='<%# Eval("id") %>' />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="name" HeaderText="الاسم" />
            <asp:BoundField DataField="familyName" HeaderText="اسم العائلة" />
            <asp:BoundField DataField="Specialization" HeaderText="التخصص" />
            <asp:BoundField DataField="City" HeaderText="المدينة" />
            <asp:CommandField ShowSelectButton="true" SelectText="التفاصيل" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblErr" runat="server" Visible="false" />

    <asp:Panel ID="Panel1" runat="server" Visible="false">
        <h3>بيانات المتقدم</h3>
        <p>الاسم: <asp:Label ID="lblFirstName" runat="server" /></p>
        <p>اسم العائلة: <asp:Label ID="lblFamilyName" runat="server" /></p>
        <p>العمر: <asp:Label ID="lblAge" runat="server" /></p>
        <p>المؤهل العلمي: <asp:Label ID="lblEdu" runat="server" /></p>
        <p>التخصص: <asp:Label ID="lblDepartment" runat="server" /></p>
        <p>سنوات الخبرة: <asp:Label ID="lblNumYears" runat="server" /></p>
        <p>مجال الخبرة: <asp:Label ID="lblField" runat="server" /></p>
        <p>المدينة: <asp:Label ID="lblCity" runat="server" /></p>
        <p>الحي: <asp:Label ID="lblArea" runat="server" /></p>
        <p>الجوال: <asp:Label ID="lblPhone" runat="server" /></p>
        <p>رقم الهوية: <asp:Label ID="lblNationalId" runat="server" /></p>
        <p>الاحتياجات الخاصة: <asp:Label ID="lblSpecial_reqire" runat="server" /></p>

        <h3>السير الذاتية</h3>
        <asp:GridView ID="GridView_Cvs" runat="server" AutoGenerateColumns="false" OnRowCommand="GridView_Cvs_RowCommand">
            <Columns>
                <asp:BoundField DataField="FileName" HeaderText="الملف" />
                <asp:BoundField DataField="Size" HeaderText="الحجم" />
                <asp:BoundField DataField="Type" HeaderText="النوع" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnDownload" runat="server" Text="تحميل" CommandName="Download" CommandArgument='<%# Eval("FileName") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Panel ID="PanelMessageCV" runat="server" Visible="false">
            <asp:Label ID="lblMessageCV" runat="server" />
        </asp:Panel>

        <asp:Button ID="btnAccespt" runat="server" Text="قبول" OnClick="btnAccespt_Click" />
        <asp:Button ID="btnRefuse" runat="server" Text="رفض" OnClick="btnRefuse_Click" />
    </asp:Panel>
</asp:Content>
