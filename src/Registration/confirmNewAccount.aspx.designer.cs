namespace Dorvivo.Registration
{
    public partial class ConfirmNewAccount
    {
        protected global::System.Web.UI.WebControls.Label lblContactPreson;

        protected global::System.Web.UI.WebControls.TextBox txtActivationCode;
    }
}
