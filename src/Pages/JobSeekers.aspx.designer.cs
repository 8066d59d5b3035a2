namespace Dorvivo.Pages
{
    public partial class JobSeekers
    {
        protected global::System.Web.UI.WebControls.HiddenField hf_id;

        protected global::System.Web.UI.WebControls.HiddenField hf_Email;

        protected global::System.Web.UI.WebControls.TextBox txtFirstName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rvFirstName;

        protected global::System.Web.UI.WebControls.TextBox txtFimalyName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv1;

        protected global::System.Web.UI.WebControls.TextBox txtNational_ID;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rvNational_ID;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revNational_ID;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.TextBox txtEducation;

        protected global::System.Web.UI.WebControls.TextBox txtDepartment;

        protected global::System.Web.UI.WebControls.TextBox txtNumberofYearsExp;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv5;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev6;

        protected global::System.Web.UI.WebControls.TextBox txtExprenice;

        protected global::System.Web.UI.WebControls.DropDownList ddlCity;

        protected global::System.Web.UI.WebControls.TextBox txtArea;

        protected global::System.Web.UI.WebControls.TextBox txtPhone;

        protected global::System.Web.UI.WebControls.TextBox txtChooseJobs;

        protected global::System.Web.UI.WebControls.TextBox txtabout_me;

        protected global::System.Web.UI.WebControls.TextBox txtLanguages;

        protected global::System.Web.UI.WebControls.RadioButton radioBtnYes;

        protected global::System.Web.UI.WebControls.RadioButton radioBtnNo;

        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv10;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.Label lblErrorEmail;

        protected global::System.Web.UI.WebControls.TextBox txtPassWord;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv11;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator6;
    }
}
