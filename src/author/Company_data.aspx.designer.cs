namespace Dorvivo.author
{
    public partial class Company_data
    {
        protected global::System.Web.UI.WebControls.Wizard Wizard1;
        protected global::System.Web.UI.WebControls.WizardStep ws1;
        protected global::System.Web.UI.WebControls.TextBox txtNationality;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.TextBox txtcontactName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv12;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator11;
        protected global::System.Web.UI.WebControls.TextBox txtPhone;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv8;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.WizardStep ws2;
        protected global::System.Web.UI.WebControls.TextBox txt_رقم_السجل;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator9;
        protected global::System.Web.UI.WebControls.DropDownList ddlCity;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv6;
        protected global::System.Web.UI.WebControls.TextBox txtNumberBranches;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator8;
        protected global::System.Web.UI.WebControls.TextBox txtNumberSaudis;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv7;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator7;
        protected global::System.Web.UI.WebControls.TextBox txtNumberHourWork;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload_Logo;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator10;
        protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompanyKind;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv2;
        protected global::System.Web.UI.WebControls.TextBox txtTheBusiness;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv3;
        protected global::System.Web.UI.WebControls.TextBox txtDescribe;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv4;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.WizardStep ws3;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload_Cr;
        protected global::System.Web.UI.WebControls.Label lblUploadFiles;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator12;
        protected global::System.Web.UI.WebControls.Button btnSaveCvs;
        protected global::System.Web.UI.WebControls.WizardStep ws4;
        protected global::System.Web.UI.WebControls.TextBox txtرقم_السجل_2;
        protected global::System.Web.UI.WebControls.TextBox txtCity;
        protected global::System.Web.UI.WebControls.TextBox txtNumberBranches2;
        protected global::System.Web.UI.WebControls.TextBox txtNumberSaudis2;
        protected global::System.Web.UI.WebControls.TextBox txtNumberHourWork2;
        protected global::System.Web.UI.WebControls.TextBox txtFileUpload2;
        protected global::System.Web.UI.WebControls.TextBox txtDescribe2;
        protected global::System.Web.UI.WebControls.TextBox txtContactName2;
        protected global::System.Web.UI.WebControls.TextBox txtPhon2;
        protected global::System.Web.UI.WebControls.TextBox txtEmail2;
        protected global::System.Web.UI.WebControls.TextBox txtNationality2;
        protected global::System.Web.UI.WebControls.TextBox txtCompanyName2;
        protected global::System.Web.UI.WebControls.TextBox txtActivty2;
        protected global::System.Web.UI.WebControls.TextBox txtKind2;
        protected global::System.Web.UI.WebControls.GridView GridView_Cvs;
        protected global::System.Web.UI.WebControls.Panel PanelMessageCV;
        protected global::System.Web.UI.WebControls.Label lblMessageCV;
    }
}
