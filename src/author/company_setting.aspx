<%@ Page Title="إعدادات الشركة" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="company_setting.aspx.cs" Inherits="Dorvivo.author.company_setting" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h2>إعدادات الشركة</h2>
        <p>الهاتف <asp:TextBox ID="txtPhone" runat="server" />
            <asp:RequiredFieldValidator ID="rv8" runat="server" ControlToValidate="txtPhone" ErrorMessage="أدخل الهاتف" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPhone" ValidationExpression="[\d+\s-]{5,20}" ErrorMessage="رقم الهاتف غير صحيح" Display="Dynamic" /></p>
        <p>الجنسية <asp:TextBox ID="txtNationality" runat="server" />
            <asp:RequiredFieldValidator ID="rv9" runat="server" ControlToValidate="txtNationality" ErrorMessage="أدخل الجنسية" Display="Dynamic" /></p>
        <p>اسم الشركة <asp:TextBox ID="txtCompanyName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtCompanyName" ErrorMessage="أدخل اسم الشركة" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator11" runat="server" ControlToValidate="txtCompanyName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الاسم من 2 إلى 100 حرف" Display="Dynamic" /></p>
        <p>نوع الشركة <asp:DropDownList ID="ddlCompanyKind" runat="server"><asp:ListItem>خاصة</asp:ListItem><asp:ListItem>حكومية</asp:ListItem></asp:DropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlCompanyKind" ErrorMessage="اختر نوع الشركة" Display="Dynamic" /></p>
        <p>النشاط <asp:TextBox ID="txtTheBusiness" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtTheBusiness" ErrorMessage="أدخل النشاط" Display="Dynamic" /></p>
        <p>الوصف <asp:TextBox ID="txtDescribe" runat="server" TextMode="MultiLine" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtDescribe" ErrorMessage="أدخل الوصف" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator13" runat="server" ControlToValidate="txtDescribe" ValidationExpression="[\s\S]{2,2000}" ErrorMessage="الوصف من 2 إلى 2000 حرف" Display="Dynamic" /></p>
        <p>رقم السجل التجاري <asp:TextBox ID="txt_رقم_السجل" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txt_رقم_السجل" ErrorMessage="أدخل رقم السجل" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator14" runat="server" ControlToValidate="txt_رقم_السجل" ValidationExpression="[\s\S]{1,50}" ErrorMessage="رقم السجل غير صحيح" Display="Dynamic" /></p>
        <p>الشعار <asp:FileUpload ID="FileUpload_Logo" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator15" runat="server" ControlToValidate="FileUpload_Logo" ValidationExpression="[\s\S]{1,260}" ErrorMessage="اسم الملف غير صحيح" Display="Dynamic" /></p>
        <p>المدينة <asp:DropDownList ID="ddlCity" runat="server"><asp:ListItem>الرياض</asp:ListItem><asp:ListItem>جدة</asp:ListItem><asp:ListItem>الدمام</asp:ListItem></asp:DropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="ddlCity" ErrorMessage="اختر المدينة" Display="Dynamic" /></p>
        <p>عدد الفروع <asp:TextBox ID="txtNumberBranches" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator16" runat="server" ControlToValidate="txtNumberBranches" ValidationExpression="\d{1,5}" ErrorMessage="أدخل رقما" Display="Dynamic" /></p>
        <p>عدد السعوديين <asp:TextBox ID="txtNumberSaudis" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txtNumberSaudis" ErrorMessage="أدخل عدد السعوديين" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator17" runat="server" ControlToValidate="txtNumberSaudis" ValidationExpression="\d{1,6}" ErrorMessage="أدخل رقما" Display="Dynamic" /></p>
        <p>ساعات العمل <asp:TextBox ID="txtNumberHourWork" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtNumberHourWork" ErrorMessage="أدخل ساعات العمل" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtNumberHourWork" ValidationExpression="\d{1,2}" ErrorMessage="أدخل رقما" Display="Dynamic" /></p>
        <p>ملف السجل التجاري <asp:FileUpload ID="FileUpload_Cr" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="FileUpload_Cr" ErrorMessage="اختر الملف" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator18" runat="server" ControlToValidate="FileUpload_Cr" ValidationExpression="[\s\S]{1,260}" ErrorMessage="اسم الملف غير صحيح" Display="Dynamic" /></p>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <asp:Button ID="btnSaveCvs" runat="server" Text="حفظ" OnClick="btnSaveCvs_Click" />
    </form>
</asp:Content>
