namespace taqeemi
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::taqeemi.HeaderTaqeemi HeaderTaqeemi;
        protected global::System.Web.UI.HtmlControls.HtmlInputText username;
        protected global::System.Web.UI.HtmlControls.HtmlInputText password;
        protected global::System.Web.UI.WebControls.Button btnLogin;
    }
}
