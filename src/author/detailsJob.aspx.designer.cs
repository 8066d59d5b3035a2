namespace Dorvivo.author
{
    public partial class detailsJob
    {
        protected global::System.Web.UI.WebControls.Label lblSuccess;
        protected global::System.Web.UI.WebControls.Label lblerror;
        protected global::System.Web.UI.WebControls.Label lblJobName;
        protected global::System.Web.UI.WebControls.TextBox txtDescribe;
        protected global::System.Web.UI.WebControls.TextBox txtTasks;
        protected global::System.Web.UI.WebControls.Label lblSalary;
        protected global::System.Web.UI.WebControls.Label lblViewDate;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
