public partial class Forms_frmAuditInformation
{
    protected global::System.Web.UI.WebControls.RadioButton rdbCashFlowStatementYes;
    protected global::System.Web.UI.WebControls.RadioButton rdbCashFlowStatementNo;
    protected global::System.Web.UI.WebControls.RadioButton rdbCAROApplicableyes;
    protected global::System.Web.UI.WebControls.RadioButton rdbCAROApplicableNo;
    protected global::System.Web.UI.WebControls.DropDownList ddlProfitorLoss;
    protected global::System.Web.UI.WebControls.TextBox txtDateofsigningAuditReport;
    protected global::System.Web.UI.WebControls.TextBox txtDateofsigningBalanceSheet;
    protected global::System.Web.UI.WebControls.TextBox txtPlace;
    protected global::System.Web.UI.WebControls.GridView gridEvents;
    protected global::System.Web.UI.WebControls.Button btnSave;
}
