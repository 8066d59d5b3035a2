namespace Dorvivo.TelviniaApp.c_pages
{
    public partial class View_Jobs
    {
        protected global::System.Web.UI.WebControls.GridView GridViewJobs;

        protected global::System.Web.UI.WebControls.Panel Panel2;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.GridView GridView_Jobseekers;

        protected global::System.Web.UI.WebControls.Label lblErr;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Label lblFirstName;

        protected global::System.Web.UI.WebControls.Label lblFamilyName;

        protected global::System.Web.UI.WebControls.Label lblAge;

        protected global::System.Web.UI.WebControls.Label lblEdu;

        protected global::System.Web.UI.WebControls.Label lblDepartment;

        protected global::System.Web.UI.WebControls.Label lblNumYears;

        protected global::System.Web.UI.WebControls.Label lblField;

        protected global::System.Web.UI.WebControls.Label lblCity;

        protected global::System.Web.UI.WebControls.Label lblArea;

        protected global::System.Web.UI.WebControls.Label lblPhone;

        protected global::System.Web.UI.WebControls.Label lblNationalId;

        protected global::System.Web.UI.WebControls.Label lblSpecial_reqire;

        protected global::System.Web.UI.WebControls.GridView GridView_Cvs;

        protected global::System.Web.UI.WebControls.Panel PanelMessageCV;

        protected global::System.Web.UI.WebControls.Label lblMessageCV;
    }
}
