<%@ Page Title="تسجيل باحث عن عمل" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="JobSeekers.aspx.cs" Inherits="Dorvivo.Pages.JobSeekers" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>تسجيل باحث عن عمل</h2>
        <asp:HiddenField ID="hf_id" runat="server" />
        <asp:HiddenField ID="hf_Email" runat="server" />
        <p>الاسم الأول <asp:TextBox ID="txtFirstName" runat="server" />
            <asp:RequiredFieldValidator ID="rvFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="أدخل الاسم الأول" Display="Dynamic" /></p>
        <p>اسم العائلة <asp:TextBox ID="txtFimalyName" runat="server" />
            <asp:RequiredFieldValidator ID="rv1" runat="server" ControlToValidate="txtFimalyName" ErrorMessage="أدخل اسم العائلة" Display="Dynamic" /></p>
        <p>رقم الهوية الوطنية <asp:TextBox ID="txtNational_ID" runat="server" />
            <asp:RequiredFieldValidator ID="rvNational_ID" runat="server" ControlToValidate="txtNational_ID" ErrorMessage="أدخل رقم الهوية الوطنية" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="revNational_ID" runat="server" ControlToValidate="txtNational_ID" ValidationExpression="\d{1,18}" ErrorMessage="أدخل رقما" Display="Dynamic" />
            <asp:Label ID="lblError" runat="server" Visible="false" /></p>
        <p>المؤهل الدراسي <asp:TextBox ID="txtEducation" runat="server" /></p>
        <p>التخصص <asp:TextBox ID="txtDepartment" runat="server" /></p>
        <p>عدد سنوات الخبرة <asp:TextBox ID="txtNumberofYearsExp" runat="server" />
            <asp:RequiredFieldValidator ID="rv5" runat="server" ControlToValidate="txtNumberofYearsExp" ErrorMessage="أدخل عدد سنوات الخبرة" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="rev6" runat="server" ControlToValidate="txtNumberofYearsExp" ValidationExpression="\d{1,2}" ErrorMessage="أدخل رقما" Display="Dynamic" /></p>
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
            <asp:RequiredFieldValidator ID="rv10" runat="server" ControlToValidate="txtEmail" ErrorMessage="أدخل البريد الإلكتروني" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="البريد الإلكتروني غير صحيح" Display="Dynamic" />
            <asp:Label ID="lblErrorEmail" runat="server" Visible="false" Text="البريد الإلكتروني مسجل من قبل" /></p>
        <p>كلمة المرور <asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" OnTextChanged="txtPassWord_TextChanged" />
            <asp:RequiredFieldValidator ID="rv11" runat="server" ControlToValidate="txtPassWord" ErrorMessage="أدخل كلمة المرور" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtPassWord" ValidationExpression="[\s\S]{4,50}" ErrorMessage="كلمة المرور من 4 إلى 50 حرفا" Display="Dynamic" /></p>
        <asp:Button ID="btnSaveData" runat="server" Text="تسجيل" OnClick="btnSaveData_Click" />
    </form>
</asp:Content>
