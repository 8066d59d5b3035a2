/*
 * Confirms a company account with an activation code. Page_Load takes the company id from the icom
 * query string, keeps it in Session and shows the contact person. The button handler reloads that
 * company and compares the typed code with activation_Code. On a match it marks the company active
 * and sends the browser to Company_data after four seconds.
 */
using Dorvivo.Model;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Dorvivo.author
{
    public partial class ConfirmAccount : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Db_Connection db = new Db_Connection();
            int companyId = 0;

            // This also runs on postbacks, so the Session id is set again from the query string
            // before the click handler reads it.
            if (Request.QueryString["icom"] != null)
            {
                string icom = Request.QueryString["icom"];

                if (int.TryParse(icom, out companyId))
                {
                    Session["id"] = companyId;

                    Company comp = db.Companies.SingleOrDefault(com => com.CompanyID == companyId);
                    // Response.Redirect with only a URL ends the request, so the label is set only
                    // when a company exists.
                    if (comp == null)
                        Response.Redirect("~/Pages/default.aspx");
                    lblContactPreson.Text = comp.ContactPreson;




                }
            }
            else
            {
                Response.Redirect("~/Pages/default.aspx");
            }
        }

        protected void btnActivationCode_Click(object sender, EventArgs e)
        {

            Db_Connection db = new Db_Connection();
            int comID = 0;
           
            

            if (Session["id"] != null)
            {
                comID = Convert.ToInt32(Session["id"]);

                
                Company comp = db.Companies.Single(com => com.CompanyID == comID);
                if (comp!=null)
                {
                    // The check is an exact string match against the code's ToString form, so for
                    // code 1234 a typed "01234" or " 1234" fails.
                    if (txtActivationCode.Text == comp.activation_Code.Value.ToString())
                    {
                        lblErrCode.Visible = false;
                        comp.Active = true;
                        comp.UpdateActive(comp);
                        lblActive.Visible = true;
                        lblNotActive.Visible = false;
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "redirectJS", "setTimeout(function() { window.location.replace('../author/Company_data.aspx') }, 4000);", true);

                    }
                    else
                    {
                        lblErrCode.Visible = true;

                    }
                }
            }
        }
    }

}
