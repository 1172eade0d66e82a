public partial class Forms_620000_DetailsRegardingAuditors
{
    protected global::System.Web.UI.WebControls.Panel pan;
    protected global::System.Web.UI.WebControls.DropDownList MembershipNumberOfAuditor;
    protected global::System.Web.UI.WebControls.TextBox NameOfAuditFirm;
    protected global::System.Web.UI.WebControls.TextBox NameOfAuditorSigningReport;
    protected global::System.Web.UI.WebControls.TextBox AddressOfAuditors;
    protected global::System.Web.UI.WebControls.TextBox PermanentAccountNumberOfAuditorOrAuditorsFirm;
    protected global::System.Web.UI.WebControls.TextBox SRNOfForm23B;
    protected global::Controls_txtDateReq DateOfSigningAuditReportByAuditors;
    protected global::Controls_txtDateReq DateOfSigningOfBalanceSheetByAuditors;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
}
