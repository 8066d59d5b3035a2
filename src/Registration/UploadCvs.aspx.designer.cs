namespace Dorvivo.Registration
{
    public partial class UploadCvs
    {
        protected global::System.Web.UI.WebControls.FileUpload FileUpload;

        protected global::System.Web.UI.WebControls.GridView GridView_Cvs;
    }
}
