<%@ Page Title="إعدادات الحساب" Language="C#" MasterPageFile="~/MasterPages/MainPage.Master" AutoEventWireup="true" CodeBehind="seekerSetting.aspx.cs" Inherits="Dorvivo.author.seeker_setting" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form1" runat="server">
        <h2>إعدادات الحساب</h2>
        <p>من ذوي الاحتياجات الخاصة
            <asp:RadioButton ID="radioBtnYes" runat="server" GroupName="special" Text="نعم" />
            <asp:RadioButton ID="radioBtnNo" runat="server" GroupName="special" Text="لا" /></p>
        <p>المدينة
            <asp:DropDownList ID="ddlCity" runat="server">
                <asp:ListItem>الرياض</asp:ListItem>
                <asp:ListItem>جدة</asp:ListItem>
                <asp:ListItem>مكة المكرمة</asp:ListItem>
                <asp:ListItem>المدينة المنورة</asp:ListItem>
                <asp:ListItem>الدمام</asp:ListItem>
            </asp:DropDownList>
            <asp:RequiredFieldValidator ID="rv7" runat="server" ControlToValidate="ddlCity" ErrorMessage="اختر المدينة" Display="Dynamic" /></p>
        <p>التخصص
            <asp:TextBox ID="txtDepartment" runat="server" />
            <asp:RequiredFieldValidator ID="rv4" runat="server" ControlToValidate="txtDepartment" ErrorMessage="أدخل التخصص" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="rev5" runat="server" ControlToValidate="txtDepartment" ValidationExpression="[\s\S]{2,100}" ErrorMessage="التخصص من 2 إلى 100 حرف" Display="Dynamic" /></p>
        <p>عدد سنوات الخبرة
            <asp:TextBox ID="txtNumberofYearsExp" runat="server" />
            <asp:RequiredFieldValidator ID="rv5" runat="server" ControlToValidate="txtNumberofYearsExp" ErrorMessage="أدخل عدد سنوات الخبرة" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="rev6" runat="server" ControlToValidate="txtNumberofYearsExp" ValidationExpression="\d{1,2}" ErrorMessage="أدخل رقما" Display="Dynamic" /></p>
        <p>مجال الخبرة
            <asp:TextBox ID="txtExprenice" runat="server" />
            <asp:RequiredFieldValidator ID="rv6" runat="server" ControlToValidate="txtExprenice" ErrorMessage="أدخل مجال الخبرة" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtExprenice" ValidationExpression="[\s\S]{2,200}" ErrorMessage="مجال الخبرة من 2 إلى 200 حرف" Display="Dynamic" /></p>
        <p>اللغات
            <asp:CheckBoxList ID="CheckBoxList1" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem>العربية</asp:ListItem>
                <asp:ListItem>الإنجليزية</asp:ListItem>
                <asp:ListItem>الفرنسية</asp:ListItem>
            </asp:CheckBoxList></p>
        <p>الحي
            <asp:TextBox ID="txtArea" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtArea" ErrorMessage="أدخل الحي" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtArea" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الحي من 2 إلى 100 حرف" Display="Dynamic" /></p>
        <p>الاسم الأول
            <asp:TextBox ID="txtFirstName" runat="server" />
            <asp:RequiredFieldValidator ID="rvFirstName" runat="server" ControlToValidate="txtFirstName" ErrorMessage="أدخل الاسم الأول" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="rev1" runat="server" ControlToValidate="txtFirstName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الاسم من 2 إلى 100 حرف" Display="Dynamic" /></p>
        <p>اسم العائلة
            <asp:TextBox ID="txtFimalyName" runat="server" />
            <asp:RequiredFieldValidator ID="rv1" runat="server" ControlToValidate="txtFimalyName" ErrorMessage="أدخل اسم العائلة" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="rev2" runat="server" ControlToValidate="txtFimalyName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="اسم العائلة من 2 إلى 100 حرف" Display="Dynamic" /></p>
        <p>الجوال
            <asp:TextBox ID="txtPhone" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPhone" ErrorMessage="أدخل رقم الجوال" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPhone" ValidationExpression="[\d+\s-]{5,20}" ErrorMessage="رقم الجوال غير صحيح" Display="Dynamic" /></p>
        <p>العمر
            <asp:TextBox ID="txtAge" runat="server" />
            <asp:RequiredFieldValidator ID="rv2" runat="server" ControlToValidate="txtAge" ErrorMessage="أدخل العمر" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="rev3" runat="server" ControlToValidate="txtAge" ValidationExpression="\d{1,3}" ErrorMessage="أدخل رقما" Display="Dynamic" /></p>
        <p>المؤهل الدراسي
            <asp:TextBox ID="txtEducation" runat="server" />
            <asp:RequiredFieldValidator ID="rv3" runat="server" ControlToValidate="txtEducation" ErrorMessage="أدخل المؤهل الدراسي" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="rev4" runat="server" ControlToValidate="txtEducation" ValidationExpression="[\s\S]{2,100}" ErrorMessage="المؤهل من 2 إلى 100 حرف" Display="Dynamic" /></p>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <asp:Button ID="btnUpdate" runat="server" Text="تحديث البيانات" OnClick="btnUpdate_Click" />
        <h3>الوظائف التي تقدمت لها</h3>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Name" HeaderText="الوظيفة" />
                <asp:BoundField DataField="city" HeaderText="المدينة" />
                <asp:BoundField DataField="salary" HeaderText="الراتب" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblErr" runat="server" Visible="false" Text="لم تتقدم لأي وظيفة بعد" />
    </form>
</asp:Content>
