namespace taqeemi
{
    public partial class Home
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::taqeemi.HeaderTaqeemi HeaderTaqeemi;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor btnHotels;
        protected global::System.Web.UI.WebControls.DropDownList DDLDepartment;
        protected global::System.Web.UI.WebControls.DropDownList DDLEmployee;
        protected global::System.Web.UI.WebControls.Button btnAddComment;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtEmployeeID;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtDepartmentID;
    }
}
