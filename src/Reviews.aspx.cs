/*
 * Lists every stored review in a repeater with a per-review score scaled to tenths, and shows how
 * many reviews exist. A repeater command sends the chosen employee id to the voting page through
 * both the session and the query string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace taqeemi
{
    public partial class Reviews : System.Web.UI.Page
    {
        BL.Review ReviewObj = new BL.Review();
        List<BL.Review> ReviewLst = new List<BL.Review>();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["User"] != null && Session["CustomerInfoID"] != null)
                {
                    BindReviews();
                }
                else
                {
                    Response.Redirect("Login.aspx");
                }
            }
        }
        private void BindReviews()
        {
            ReviewLst = ReviewObj.GetAll();
            if (ReviewLst.Count > 0)
            {
                foreach (BL.Review Rev in ReviewLst)
                {
                    // Rounds TotalRev to one decimal place and divides by ten, so 83.47 becomes
                    // 83.5 and then 8.35. The text round trip uses the current culture in both
                    // directions.
                    Rev.Total = float.Parse(Math.Round(Rev.TotalRev, 1).ToString()) / 10;
                }
                Repeater1.DataSource = null;
                Repeater1.DataSource = ReviewLst;
                Repeater1.DataBind();
                // The count shown comes from a second fetch rather than from the list that was
                // bound.
                ReviewLst = ReviewObj.GetAll();
                TotalCount.InnerText = ReviewLst.Count.ToString();
            }
        }

        protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "TotalVoting")
            {
                // The raw command argument is stored as the employee id and is also appended
                // unchanged as the whole query string.
                Session.Add("EmployeeID", e.CommandArgument);
                Response.Redirect("~/aspx_pages/TotalVoting.aspx?" + e.CommandArgument);
            }
        }
    }
}
