namespace Dorvivo.author
{
    public partial class WebForm1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Wizard Wizard1;
        protected global::System.Web.UI.WebControls.WizardStep WizardStep1;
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
        protected global::System.Web.UI.WebControls.TextBox txt_رقم_السجل;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator9;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload_Logo;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator10;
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
        protected global::System.Web.UI.WebControls.WizardStep WizardStep2;
        protected global::System.Web.UI.WebControls.TextBox txtPhone;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv8;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtNationality;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv9;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.WizardStep ws3;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload_Cr;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator12;
        protected global::System.Web.UI.WebControls.Button btnSaveCvs;
    }
}
