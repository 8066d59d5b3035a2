/*
 * Code-behind for the Index page; Page_Load is empty, so loading runs no code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorvivo.TelviniaApp.c_pages
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
