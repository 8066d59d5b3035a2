namespace Dorvivo.author
{
    public partial class send_message
    {
        protected global::System.Web.UI.WebControls.Panel PanelControlsMessage;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtMessage;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator18;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnSaveMessage;
        protected global::System.Web.UI.WebControls.Label lblSuccess;
    }
}
