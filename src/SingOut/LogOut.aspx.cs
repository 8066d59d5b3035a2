/*
 * Logs the user out by reading who they are from the "User" cookie, ending forms authentication
 * and the session, and recording the logout in the database.
 */
using Dorvivo.Model;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorvivo.SingOut
{
    public partial class LogOut : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie cookie = Request.Cookies["User"];
            // The cookie values are read first so ConnectionDb.LogOut still gets them after
            // sign-out; both stay null when the cookie is absent.
            string id = cookie == null ? null : cookie.Values["id"];
            string who = cookie == null ? null : cookie.Values["Who"];

            FormsAuthentication.SignOut();
            Session.Abandon();

            ConnectionDb.LogOut(who, id);


            // location.replace leaves the logout page out of browser history.
            ScriptManager.RegisterClientScriptBlock(this, this.Page.GetType(), "clientScript", "setTimeout(function() { window.location.replace('../Pages/default.aspx') });", true);
        }
    }
}
