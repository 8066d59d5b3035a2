using System;

namespace Dorvivo.MasterPages
{
    public partial class MasterPageSub : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        // the link to the page that is open is switched off
        public void disenable_Button()
        {
            btnAddJob.Enabled = false;
        }
    }
}
