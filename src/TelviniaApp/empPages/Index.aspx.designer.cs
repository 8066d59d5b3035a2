namespace Dorvivo.TelviniaApp.empPages
{
    public partial class Index
    {
        protected global::System.Web.UI.WebControls.Label lblDate;

        protected global::System.Web.UI.WebControls.Label lblDay;

        protected global::System.Web.UI.WebControls.Label lblTime;

        protected global::System.Web.UI.WebControls.Button btnAttandance;

        protected global::System.Web.UI.WebControls.Button btnLeave;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Label lblErr;
    }
}
