namespace Dorvivo.TelviniaApp.empPages
{
    public partial class Projects
    {
        protected global::System.Web.UI.WebControls.GridView GridViewProjects;

        protected global::System.Web.UI.WebControls.Panel Panel_projects;

        protected global::System.Web.UI.WebControls.Label lblErr;

        protected global::System.Web.UI.WebControls.Label lblerror;

        protected global::System.Web.UI.WebControls.Label lblProjectID;

        protected global::System.Web.UI.WebControls.Panel PanelTasks;

        protected global::System.Web.UI.WebControls.GridView GridViewTasks;

        protected global::System.Web.UI.WebControls.Panel Panel3;

        protected global::System.Web.UI.WebControls.HiddenField hf_taskID;
    }
}
