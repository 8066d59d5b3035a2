namespace Dorvivo.Errors
{
    public partial class ErrorPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
