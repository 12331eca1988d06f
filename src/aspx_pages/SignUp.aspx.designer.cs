namespace taqeemi
{
    public partial class SignUp
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected HeaderTaqeemi HeaderTaqeemi;
        protected global::System.Web.UI.HtmlControls.HtmlSelect Department;
        protected global::System.Web.UI.HtmlControls.HtmlInputText employeefirstname;
        protected global::System.Web.UI.HtmlControls.HtmlInputText employeelastname;
        protected global::System.Web.UI.HtmlControls.HtmlInputText employeepassword;
        protected global::System.Web.UI.HtmlControls.HtmlInputText employeemobile;
        protected global::System.Web.UI.HtmlControls.HtmlSelect employeegender;
        protected global::System.Web.UI.HtmlControls.HtmlInputText employeebirthDate;
        protected global::System.Web.UI.HtmlControls.HtmlInputText employeeemail;
        protected global::System.Web.UI.HtmlControls.HtmlInputText employeejop;
        protected global::System.Web.UI.WebControls.Button btnSingUp;
    }
}
