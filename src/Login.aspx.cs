/*
 * Checks the typed email and password and, on a successful login, stores the user object and its
 * customer id in session before sending the browser to Home.aspx. Every request to this page first
 * clears the session, so opening it logs the user out.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace taqeemi
{
    public partial class Login : System.Web.UI.Page
    {
        BL.Users UserObj = new BL.Users();
        BL.Validation ValidationObj = new BL.Validation();

        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Clear();
            if (!IsPostBack)
            {
                Session["User"] = null;
            }
        }

        private bool Validation()
        {
            // Both checks must pass, and a failing check returns before any login attempt is made.
            if (!ValidationObj.CheckMyEmail(username.Value.Trim()))
            {
                return false;
            }
            if (!ValidationObj.CheckMyString(password.Value.Trim()))
            {
                return false;
            }
            return true;
        }

        private void LogNow()
        {
            if (Validation())
            {
                bool logflag;
                string logmsg;
                UserObj = UserObj.Login(username.Value.Trim(), password.Value.Trim(), out logflag, out logmsg);

                if (logflag)
                {
                    // Clears again so that only the fresh login values remain in session.
                    Session.Clear();
                    Session.Add("User", UserObj);
                    Session.Add("CustomerInfoID", UserObj.CustomerInfoID);
                    Response.Redirect("Home.aspx");
                }
            }
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            LogNow();
        }
    }
}
