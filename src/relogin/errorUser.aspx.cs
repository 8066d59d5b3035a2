/*
 * Error page that sends the browser back to the login page three seconds after it loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorvivo.relogin
{
    public partial class errorUser : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The 3000 ms delay keeps the page visible for three seconds, and replace keeps
                // the error page out of history.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "redirectJS", "setTimeout(function() { window.location.replace('../../Login/Log_In.aspx') }, 3000);", true);

            }
            catch (Exception)
            { }
        }
    }
}
