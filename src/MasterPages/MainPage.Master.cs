/*
 * Main master page code-behind; its load handler is empty.
 */
using System;

namespace Dorvivo.MasterPages
{
    public partial class MainPage : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
