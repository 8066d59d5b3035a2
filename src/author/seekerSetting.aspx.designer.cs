namespace Dorvivo.author
{
    public partial class seeker_setting
    {
        protected global::System.Web.UI.WebControls.RadioButton radioBtnYes;
        protected global::System.Web.UI.WebControls.RadioButton radioBtnNo;
        protected global::System.Web.UI.WebControls.DropDownList ddlCity;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv7;
        protected global::System.Web.UI.WebControls.TextBox txtDepartment;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv4;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev5;
        protected global::System.Web.UI.WebControls.TextBox txtNumberofYearsExp;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv5;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev6;
        protected global::System.Web.UI.WebControls.TextBox txtExprenice;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv6;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rvFirstName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev1;
        protected global::System.Web.UI.WebControls.TextBox txtFimalyName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev2;
        protected global::System.Web.UI.WebControls.TextBox txtPhone;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtAge;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev3;
        protected global::System.Web.UI.WebControls.TextBox txtArea;
        protected global::System.Web.UI.WebControls.TextBox txtEducation;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv3;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rev4;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Label lblErr;
    }
}
