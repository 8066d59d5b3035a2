namespace Dorvivo.author
{
    public partial class ConfirmAccount
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblNotActive;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.Label lblContactPreson;
        protected global::System.Web.UI.WebControls.Button btnActivationCode;
        protected global::System.Web.UI.WebControls.TextBox txtActivationCode;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv1;
        protected global::System.Web.UI.WebControls.Label lblErrCode;
    }
}
