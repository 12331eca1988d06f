namespace taqeemi
{
    public partial class Reviews
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::taqeemi.HeaderTaqeemi HeaderTaqeemi;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TotalCount;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
    }
}
