<%@ Page Title="بيانات الشركة" Language="C#" MasterPageFile="~/MasterPages/MasterPageSub.Master" AutoEventWireup="true" CodeBehind="Company_data.aspx.cs" Inherits="Dorvivo.author.Company_data" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>بيانات الشركة</h2>
    <asp:Wizard ID="Wizard1" runat="server" DisplaySideBar="false" OnNextButtonClick="Wizard1_NextButtonClick" OnFinishButtonClick="Wizard1_FinishButtonClick"
        StartNextButtonText="التالي" StepNextButtonText="التالي" StepPreviousButtonText="السابق" FinishPreviousButtonText="السابق" FinishCompleteButtonText="حفظ">
        <WizardSteps>
            <asp:WizardStep ID="ws1" runat="server" Title="بيانات المسؤول">
                <h3>بيانات المسؤول</h3>
                <p>الجنسية
                    <asp:TextBox ID="txtNationality" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtNationality" ErrorMessage="أدخل الجنسية" Display="Dynamic" /></p>
                <p>اسم المسؤول
                    <asp:TextBox ID="txtcontactName" runat="server" />
                    <asp:RequiredFieldValidator ID="rv12" runat="server" ControlToValidate="txtcontactName" ErrorMessage="أدخل اسم المسؤول" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator11" runat="server" ControlToValidate="txtcontactName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الاسم من 2 إلى 100 حرف" Display="Dynamic" /></p>
                <p>الجوال
                    <asp:TextBox ID="txtPhone" runat="server" />
                    <asp:RequiredFieldValidator ID="rv8" runat="server" ControlToValidate="txtPhone" ErrorMessage="أدخل رقم الجوال" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPhone" ValidationExpression="[0-9+\- ]{5,20}" ErrorMessage="رقم الجوال غير صحيح" Display="Dynamic" /></p>
                <p>البريد الإلكتروني
                    <asp:TextBox ID="txtEmail" runat="server" ReadOnly="true" /></p>
            </asp:WizardStep>
            <asp:WizardStep ID="ws2" runat="server" Title="بيانات الشركة">
                <h3>بيانات الشركة</h3>
                <p>رقم السجل التجاري
                    <asp:TextBox ID="txt_رقم_السجل" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txt_رقم_السجل" ErrorMessage="أدخل رقم السجل التجاري" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator9" runat="server" ControlToValidate="txt_رقم_السجل" ValidationExpression="[0-9]{1,20}" ErrorMessage="رقم السجل أرقام فقط" Display="Dynamic" /></p>
                <p>المدينة
                    <asp:DropDownList ID="ddlCity" runat="server">
                        <asp:ListItem Value="" Text="اختر المدينة" />
                        <asp:ListItem Value="الرياض" Text="الرياض" />
                        <asp:ListItem Value="جدة" Text="جدة" />
                        <asp:ListItem Value="مكة المكرمة" Text="مكة المكرمة" />
                        <asp:ListItem Value="المدينة المنورة" Text="المدينة المنورة" />
                        <asp:ListItem Value="الدمام" Text="الدمام" />
                    </asp:DropDownList>
                    <asp:RequiredFieldValidator ID="rv6" runat="server" ControlToValidate="ddlCity" InitialValue="" ErrorMessage="اختر المدينة" Display="Dynamic" /></p>
                <p>عدد الفروع
                    <asp:TextBox ID="txtNumberBranches" runat="server" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ControlToValidate="txtNumberBranches" ValidationExpression="[0-9]{1,5}" ErrorMessage="عدد الفروع أرقام فقط" Display="Dynamic" /></p>
                <p>عدد الموظفين السعوديين
                    <asp:TextBox ID="txtNumberSaudis" runat="server" />
                    <asp:RequiredFieldValidator ID="rv7" runat="server" ControlToValidate="txtNumberSaudis" ErrorMessage="أدخل عدد الموظفين السعوديين" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator7" runat="server" ControlToValidate="txtNumberSaudis" ValidationExpression="[0-9]{1,6}" ErrorMessage="أرقام فقط" Display="Dynamic" /></p>
                <p>عدد ساعات العمل
                    <asp:TextBox ID="txtNumberHourWork" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNumberHourWork" ErrorMessage="أدخل عدد ساعات العمل" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtNumberHourWork" ValidationExpression="[0-9]{1,2}" ErrorMessage="أرقام فقط" Display="Dynamic" /></p>
                <p>اسم الشركة
                    <asp:TextBox ID="txtCompanyName" runat="server" />
                    <asp:RequiredFieldValidator ID="rv1" runat="server" ControlToValidate="txtCompanyName" ErrorMessage="أدخل اسم الشركة" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtCompanyName" ValidationExpression="[\s\S]{2,100}" ErrorMessage="الاسم من 2 إلى 100 حرف" Display="Dynamic" /></p>
                <p>نوع الشركة
                    <asp:DropDownList ID="ddlCompanyKind" runat="server">
                        <asp:ListItem Value="" Text="اختر النوع" />
                        <asp:ListItem Value="حكومية" Text="حكومية" />
                        <asp:ListItem Value="خاصة" Text="خاصة" />
                        <asp:ListItem Value="غير ربحية" Text="غير ربحية" />
                    </asp:DropDownList>
                    <asp:RequiredFieldValidator ID="rv2" runat="server" ControlToValidate="ddlCompanyKind" InitialValue="" ErrorMessage="اختر نوع الشركة" Display="Dynamic" /></p>
                <p>النشاط
                    <asp:TextBox ID="txtTheBusiness" runat="server" />
                    <asp:RequiredFieldValidator ID="rv3" runat="server" ControlToValidate="txtTheBusiness" ErrorMessage="أدخل نشاط الشركة" Display="Dynamic" /></p>
                <p>الوصف
                    <asp:TextBox ID="txtDescribe" runat="server" TextMode="MultiLine" />
                    <asp:RequiredFieldValidator ID="rv4" runat="server" ControlToValidate="txtDescribe" ErrorMessage="أدخل وصف الشركة" Display="Dynamic" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtDescribe" ValidationExpression="[\s\S]{2,2000}" ErrorMessage="الوصف من 2 إلى 2000 حرف" Display="Dynamic" /></p>
                <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
            </asp:WizardStep>
            <asp:WizardStep ID="ws3" runat="server" Title="السجل التجاري">
                <h3>صور السجل التجاري</h3>
                <p><asp:FileUpload ID="FileUpload_Cr" runat="server" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator12" runat="server" ControlToValidate="FileUpload_Cr" ValidationExpression="[\s\S]*\.([pP][dD][fF]|[dD][oO][cC][xX]?|[jJ][pP][eE]?[gG]|[pP][nN][gG])" ErrorMessage="الملف pdf أو doc أو docx أو صورة" Display="Dynamic" />
                    <asp:Button ID="btnSaveCvs" runat="server" Text="حفظ الملف" OnClick="btnSaveCvs_Click" /></p>
                <asp:Label ID="lblUploadFiles" runat="server" Visible="false" />
                <asp:GridView ID="GridView_Cvs" runat="server" AutoGenerateColumns="false" OnRowCommand="GridView_Cvs_RowCommand">
                    <Columns>
                        <asp:BoundField DataField="CommercialRecord" HeaderText="الملف" />
                        <asp:BoundField DataField="Size" HeaderText="الحجم" />
                        <asp:BoundField DataField="Type" HeaderText="النوع" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Button ID="btnDownload" runat="server" Text="تحميل" CommandName="Download" CommandArgument='<%# Eval("CommercialRecord") %>' CausesValidation="false" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
                <asp:Panel ID="PanelMessageCV" runat="server" Visible="false">
                    <asp:Label ID="lblMessageCV" runat="server" />
                </asp:Panel>
            </asp:WizardStep>
            <asp:WizardStep ID="ws4" runat="server" Title="تأكيد البيانات">
                <h3>تأكيد البيانات</h3>
                <p>رقم السجل التجاري <asp:TextBox ID="txtرقم_السجل_2" runat="server" ReadOnly="true" /></p>
                <p>المدينة <asp:TextBox ID="txtCity" runat="server" ReadOnly="true" /></p>
                <p>عدد الفروع <asp:TextBox ID="txtNumberBranches2" runat="server" ReadOnly="true" /></p>
                <p>عدد الموظفين السعوديين <asp:TextBox ID="txtNumberSaudis2" runat="server" ReadOnly="true" /></p>
                <p>عدد ساعات العمل <asp:TextBox ID="txtNumberHourWork2" runat="server" ReadOnly="true" /></p>
                <p>الوصف <asp:TextBox ID="txtDescribe2" runat="server" ReadOnly="true" /></p>
                <p>اسم المسؤول <asp:TextBox ID="txtContactName2" runat="server" ReadOnly="true" /></p>
                <p>الجوال <asp:TextBox ID="txtPhon2" runat="server" ReadOnly="true" /></p>
                <p>البريد الإلكتروني <asp:TextBox ID="txtEmail2" runat="server" ReadOnly="true" /></p>
                <p>الجنسية <asp:TextBox ID="txtNationality2" runat="server" ReadOnly="true" /></p>
                <p>اسم الشركة <asp:TextBox ID="txtCompanyName2" runat="server" ReadOnly="true" /></p>
                <p>النشاط <asp:TextBox ID="txtActivty2" runat="server" ReadOnly="true" /></p>
                <p>نوع الشركة <asp:TextBox ID="txtKind2" runat="server" ReadOnly="true" /></p>
                <p>شعار الشركة <asp:TextBox ID="txtFileUpload2" runat="server" ReadOnly="true" />
                    <asp:FileUpload ID="FileUpload_Logo" runat="server" />
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator10" runat="server" ControlToValidate="FileUpload_Logo" ValidationExpression="[\s\S]*\.([jJ][pP][eE]?[gG]|[pP][nN][gG])" ErrorMessage="الشعار صورة jpg أو png" Display="Dynamic" /></p>
            </asp:WizardStep>
        </WizardSteps>
    </asp:Wizard>
</asp:Content>
