/*
 * User control class whose load handler is empty, so it adds no server-side logic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorvivo.UserControl
{
    public partial class Chat : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
