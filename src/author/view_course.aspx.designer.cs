namespace Dorvivo.author
{
    public partial class view_course
    {
        protected global::System.Web.UI.WebControls.GridView GridView_Cvs;
        protected global::System.Web.UI.WebControls.TextBox txtCourseName;
        protected global::System.Web.UI.WebControls.TextBox txtDescribe;
        protected global::System.Web.UI.WebControls.ListView ListView1;
    }
}
