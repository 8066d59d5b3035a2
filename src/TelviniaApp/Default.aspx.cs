/*
 * Code-behind for the default page; Page_Load is empty, so nothing runs on the server when the
 * page loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorvivo.TelviniaApp
{
    public partial class _default : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }



       
    }
}
