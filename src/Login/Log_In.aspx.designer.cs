namespace Dorvivo.Login
{
    public partial class Log_In
    {
        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv10;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.TextBox txtPassWord;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rv11;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator6;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.CheckBox check_rember;

        protected global::System.Web.UI.WebControls.RadioButton radioCompany;

        protected global::System.Web.UI.WebControls.RadioButton radioJobSeeker;

        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
