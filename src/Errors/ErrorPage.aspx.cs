/*
 * Signs the user out whenever this page loads, including after detailsJob's Page_Error transfers
 * here, and sends the browser to the home page after three seconds.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorvivo.Model;

namespace Dorvivo.Errors
{
    public partial class ErrorPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            #region check what type of the user logout;

            // The cookie values are read before SignOut; both stay null when there is no User
            // cookie and are passed to LogOut as they are.
            HttpCookie userCookie = Request.Cookies["User"];
            string IDcookie = userCookie == null ? null : userCookie.Values["id"];
            string Who = userCookie == null ? null : userCookie.Values["Who"];
            System.Web.Security.FormsAuthentication.SignOut();


            ConnectionDb.LogOut(Who, IDcookie);
            //redirect after logout.
            ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "redirect_JS", "setTimeout(function() { window.location.replace('../Pages/default.aspx') }, 3000);", true);

            #endregion
        }
    }
}
