/*
 * Employee message page code-behind; its empty load handler leaves everything to markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;


namespace Dorvivo.TelviniaApp.empPages
{
    public partial class View_Messages : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }


    }
}
