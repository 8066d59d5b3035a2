<%@ Page Title="إضافة وظيفة" Language="C#" MasterPageFile="~/MasterPages/MasterPageSub.Master" AutoEventWireup="true" CodeBehind="AddJob.aspx.cs" Inherits="Dorvivo.author.AddJob" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>إضافة وظيفة</h2>
    <p>اسم الوظيفة
        <asp:TextBox ID="txtName" runat="server" />
        <asp:RequiredFieldValidator ID="rv1" runat="server" ControlToValidate="txtName" ErrorMessage="أدخل اسم الوظيفة" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الاسم من 2 إلى 100 حرف" Display="Dynamic" /></p>
    <p>الوصف
        <asp:TextBox ID="txtDescribe" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="rv4" runat="server" ControlToValidate="txtDescribe" ErrorMessage="أدخل وصف الوظيفة" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtDescribe" ValidationExpression="[\s\S]{2,2000}" ErrorMessage="الوصف من 2 إلى 2000 حرف" Display="Dynamic" /></p>
    <p>الراتب
        <asp:TextBox ID="txtSalary" runat="server" />
        <asp:RequiredFieldValidator ID="rv7" runat="server" ControlToValidate="txtSalary" ErrorMessage="أدخل الراتب" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator7" runat="server" ControlToValidate="txtSalary" ValidationExpression="[0-9]{1,9}" ErrorMessage="الراتب أرقام فقط" Display="Dynamic" /></p>
    <p>المهام
        <asp:TextBox ID="txtTasks" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTasks" ErrorMessage="أدخل مهام الوظيفة" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator9" runat="server" ControlToValidate="txtTasks" ValidationExpression="[\s\S]{2,2000}" ErrorMessage="المهام من 2 إلى 2000 حرف" Display="Dynamic" /></p>
    <p>المدينة
        <asp:TextBox ID="txtCity" runat="server" Visible="false" />
        <asp:DropDownList ID="ddlCity" runat="server">
            <asp:ListItem Value="" Text="اختر المدينة" />
            <asp:ListItem Value="الرياض" Text="الرياض" />
            <asp:ListItem Value="جدة" Text="جدة" />
            <asp:ListItem Value="مكة المكرمة" Text="مكة المكرمة" />
            <asp:ListItem Value="المدينة المنورة" Text="المدينة المنورة" />
            <asp:ListItem Value="الدمام" Text="الدمام" />
        </asp:DropDownList>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlCity" InitialValue="" ErrorMessage="اختر المدينة" Display="Dynamic" /></p>
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:Button ID="btnSave" runat="server" Text="إضافة" OnClick="btnSave_Click" />
</asp:Content>
