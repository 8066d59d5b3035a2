namespace Dorvivo.author
{
    public partial class Courses
    {
        protected global::System.Web.UI.WebControls.ListView ListView1;
    }
}
