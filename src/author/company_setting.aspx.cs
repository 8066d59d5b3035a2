/*
 * Both the load handler and the save-button click handler are empty, so no server-side code runs
 * for this page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorvivo.author
{
    public partial class company_setting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSaveCvs_Click(object sender, EventArgs e)
        {

        }
    }
}
