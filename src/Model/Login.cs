/*
 * One sign-in record: when, which e-mail, what kind of account and its id.
 */
using System;

namespace Dorvivo.Model
{
    public class Login
    {
        public int id { get; set; }
        public DateTime date { get; set; }
        public string Email { get; set; }
        public string WhoLogged { get; set; }
        public int ID_Logged { get; set; }
    }
}
