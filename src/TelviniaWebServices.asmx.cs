/*
 * Script-callable web service for chat between an employee and a company. Each method first checks
 * the caller through SignedInAs, which compares the "User" cookie's Who and id values with the ids
 * in the request, and answers 403 on a mismatch. SendChat passes the chat to the insert_Chat
 * stored procedure. GetChat reads rows from getChat and writes them as JSON straight into the
 * response. Both methods open and close the shared connection through ConnectionDb.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.ComponentModel;
using System.Web.Services;
using Dorvivo.Model;
using System.Data.SqlClient;

namespace Dorvivo
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class TelviniaWebServices : System.Web.Services.WebService
    {

        /// <summary>
        /// Example: a cookie with Who=Employee and id=7 may send a chat with EmpID 7 and SenderID
        /// 7, but not one with SenderID 3 unless it is signed in as that chat's company.
        /// </summary>
        [WebMethod]
        public void SendChat(Chat_Emp_Com chat)

        {
            // the sender is the signed-in employee or company of this chat
            if (!(SignedInAs("Employee", chat.EmpID) && chat.SenderID == chat.EmpID || SignedInAs("CompanyUser", chat.CompanyID) && chat.SenderID == chat.CompanyID))
            {
                // The 403 status is set and the method returns with nothing stored.
                Context.Response.StatusCode = 403;
                return;
            }
            // The connection comes from ConnectionDb.OpenConnection, and
            // ConnectionDb.CloseConnection closes it after the insert.
            SqlCommand cmd = new SqlCommand("insert_Chat", ConnectionDb.OpenConnection());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@EmpID", chat.EmpID);
            cmd.Parameters.AddWithValue("@CompanyID", chat.CompanyID);
            cmd.Parameters.AddWithValue("@SenderID", chat.SenderID);
            cmd.Parameters.AddWithValue("@message", chat.message);
            cmd.Parameters.AddWithValue("@sentTime", chat.sentTime);
            cmd.Parameters.AddWithValue("@sentDate", chat.sentDate);
            cmd.ExecuteNonQuery();
            // Close is not reached if ExecuteNonQuery throws.
            ConnectionDb.CloseConnection();

        }


        /// <summary>
        /// Either side of the pair may read the conversation, but only when its id matches the
        /// cookie.
        /// </summary>
        [WebMethod]
        public void GetChat(int empID ,int CompanyID)
        {
            // only the chat's own employee or company reads it
            if (!(SignedInAs("Employee", empID) || SignedInAs("CompanyUser", CompanyID)))
            {
                Context.Response.StatusCode = 403;
                return;
            }
            SqlCommand cmd = new SqlCommand("getChat", ConnectionDb.OpenConnection());
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@EmpID", empID);
            cmd.Parameters.AddWithValue("@CompanyID", CompanyID);

            List<Chat_Emp_Com> chats = new List<Chat_Emp_Com>();

            // Each row becomes a Chat_Emp_Com. The ids pass through strings before
            // Convert.ToInt32, and the dates and times are kept as strings.
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                Chat_Emp_Com chatMessage = new Chat_Emp_Com();
                chatMessage.message = dr["message"].ToString();
                chatMessage.CompanyID = Convert.ToInt32( dr ["CompanyID"].ToString());
                chatMessage.EmpID = Convert.ToInt32(dr["EmpID"].ToString());
                chatMessage.Sender = dr["Sender"].ToString();
                chatMessage.sentDate = dr["sentDate"].ToString();
                chatMessage.sentTime = dr["sentTime"].ToString();
                chats.Add(chatMessage);

            }
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The method is void, so the JSON array is written directly to the response instead of
            // being returned.
            Context.Response.Write(serializer.Serialize(chats));
            ConnectionDb.CloseConnection();
        
        }

        // the User cookie's values are those of the caller's sign-in ticket (Global)
        bool SignedInAs(string who, int id)
        {
            HttpCookie user = Context.Request.Cookies["User"];
            // Both checks are exact string comparisons, so id 7 matches only a cookie value of
            // "7", not "07". A missing cookie gives false.
            return user != null && user.Values["Who"] == who && user.Values["id"] == id.ToString();
        }

    }
}
