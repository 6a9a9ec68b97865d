namespace Tourism
{
    public partial class SchemeCreation
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlYear;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvYear;
        protected global::System.Web.UI.WebControls.DropDownList ddlDistrict;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDistrict;
        protected global::System.Web.UI.WebControls.DropDownList ddlBlock;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBlock;
        protected global::System.Web.UI.WebControls.TextBox txtProjectName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvProject;
        protected global::System.Web.UI.WebControls.TextBox txtContractorName;
        protected global::System.Web.UI.WebControls.TextBox txtContractorMobile;
        protected global::System.Web.UI.WebControls.TextBox txtAgencyName;
        protected global::System.Web.UI.WebControls.TextBox txtAgencyMobile;
        protected global::System.Web.UI.WebControls.TextBox txtApprovalAmount;
        protected global::System.Web.UI.WebControls.TextBox txtApprovalDate;
        protected global::System.Web.UI.WebControls.TextBox txtLetterNo;
        protected global::System.Web.UI.WebControls.TextBox txtAgreementNo;
        protected global::System.Web.UI.WebControls.TextBox txtAgreementDate;
        protected global::System.Web.UI.WebControls.TextBox txtWorkStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtWorkEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtAgreementAmount;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnReset;
        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
