namespace taqeemi
{
    public partial class TotalVoting
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected HeaderTaqeemi HeaderTaqeemi;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DtotalReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DGeneralReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DDealingReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DSolveProblems;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DPoliciesReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DconstructiveReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DCheckBugsReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DOutOfTheBoxReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DPerformanceReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DAttentionReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DAttendancetReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DCleanlinessReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DResponsibilityReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DUnderPressureReview;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DWorkingHoursReview;
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
    }
}
