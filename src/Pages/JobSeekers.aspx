<%@ Page Title="تسجيل باحث عن عمل" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="JobSeekers.aspx.cs" Inherits="Dorvivo.Pages.JobSeekers" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>تسجيل باحث عن عمل</h2>
        <asp:HiddenField ID="hf_id" runat="server" />
        <asp:HiddenField ID="hf_Email" runat="server" />
        <p>الاسم الأول <asp:TextBox ID="txtFirstName" runat="server" /></p>
        <p>اسم العائلة <asp:TextBox ID="txtFimalyName" runat="server" /></p>
        <p>رقم الهوية الوطنية <asp:TextBox ID="txtNational_ID" runat="server" />
            <asp:Label ID="lblError" runat="server" Visible="false" /></p>
        <p>المؤهل الدراسي <asp:TextBox ID="txtEducation" runat="server" /></p>
        <p>التخصص <asp:TextBox ID="txtDepartment" runat="server" /></p>
        <p>عدد سنوات الخبرة <asp:TextBox ID="txtNumberofYearsExp" runat="server" /></p>
        <p>مجال الخبرة <asp:TextBox ID="txtExprenice" runat="server" /></p>
        <p>المدينة
            <asp:DropDownList ID="ddlCity" runat="server">
                <asp:ListItem>الرياض</asp:ListItem>
                <asp:ListItem>جدة</asp:ListItem>
                <asp:ListItem>مكة المكرمة</asp:ListItem>
                <asp:ListItem>المدينة المنورة</asp:ListItem>
                <asp:ListItem>الدمام</asp:ListItem>
            </asp:DropDownList></p>
        <p>الحي <asp:TextBox ID="txtArea" runat="server" /></p>
        <p>الجوال <asp:TextBox ID="txtPhone" runat="server" /></p>
        <p>الوظائف المفضلة <asp:TextBox ID="txtChooseJobs" runat="server" /></p>
        <p>نبذة عني <asp:TextBox ID="txtabout_me" runat="server" TextMode="MultiLine" /></p>
        <p>اللغات <asp:TextBox ID="txtLanguages" runat="server" /></p>
        <p>من ذوي الاحتياجات الخاصة
            <asp:RadioButton ID="radioBtnYes" runat="server" GroupName="special" Text="نعم" />
            <asp:RadioButton ID="radioBtnNo" runat="server" GroupName="special" Text="لا" Checked="true" /></p>
        <p>البريد الإلكتروني <asp:TextBox ID="txtEmail" runat="server" />
            <asp:Label ID="lblErrorEmail" runat="server" Visible="false" Text="البريد الإلكتروني مسجل من قبل" /></p>
        <p>كلمة المرور <asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" OnTextChanged="txtPassWord_TextChanged" /></p>
        <asp:Button ID="btnSaveData" runat="server" Text="تسجيل" OnClick="btnSaveData_Click" />
    </form>
</asp:Content>
