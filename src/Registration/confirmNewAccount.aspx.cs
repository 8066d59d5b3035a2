/*
 * Activation page for a new company account, reached with the company id in the "icom" query
 * parameter. The load handler keeps that id in Session["id"] and shows the contact person. The
 * button handler compares the typed code with the stored activation_Code, and on a match marks the
 * company active and redirects to login.
 */
using Dorvivo.Model;
using System;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorvivo.Registration
{
    public partial class ConfirmNewAccount : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            

            int companyId = 0;
            Db_Connection db = new Db_Connection();

            // With no "icom" parameter the visitor is sent to the default page, but a non-numeric
            // value only leaves the label empty.
            if (Request.QueryString["icom"] != null)
            {
                string id = Request.QueryString["icom"];
                if (int.TryParse(id, out companyId))
                {
                    Session["id"]= companyId;
                   // Single throws when no company has this id.
                   lblContactPreson.Text=db.Companies.Single(com => com.CompanyID == companyId).ContactPreson;
                }

            }
            else

                Response.Redirect("~/Pages/default.aspx");
        }

        protected void btnActivationCode_Click(object sender, EventArgs e)
        {
            int comID = 0;
            Db_Connection db = new Db_Connection();

            if (Session["id"] != null)
            {
                comID = Convert.ToInt32(Session["id"]);

                Company com = db.Companies.Single(c => c.CompanyID ==comID );

                if (com != null)
                {
                    // The stored code is compared as text, so the typed value must match its
                    // ToString form exactly; a mismatch does nothing.
                    if (txtActivationCode.Text == com.activation_Code.Value.ToString())
                    {
                        com.Active = true;
                        com.UpdateActive(com);
                        ClientScript.RegisterStartupScript(this.Page.GetType(), "scriptClient", "$(function(){ $('#notActive').addClass('hide'); $('#active').removeClass('hide'); });");
                        // Holds the request thread for three seconds before the redirect.
                        Thread.Sleep(3000);

                        Response.Redirect("~/Login/Log_In.aspx");
                    }
                }
            }

        }
    }
}
