public partial class Forms_frmMGT10
{
    protected System.Web.UI.WebControls.Label lblHeading;
    protected System.Web.UI.WebControls.Label lblMessage;
    protected System.Web.UI.HtmlControls.HtmlTableRow trError;
    protected System.Web.UI.WebControls.TextBox txtStockExchangeName;
    protected System.Web.UI.WebControls.TextBox txtShareholdingChangeDate;
    protected System.Web.UI.WebControls.Image Image2;
    protected AjaxControlToolkit.CalendarExtender chooserSpan;
    protected System.Web.UI.WebControls.GridView gridShareHoldingPattern;
    protected System.Web.UI.WebControls.Button btnAddMore;
    protected System.Web.UI.WebControls.GridView gridShareholdingDetails;
    protected System.Web.UI.WebControls.Button btnAddMore2;
    protected System.Web.UI.WebControls.TextBox txtBoardResolutionNo;
    protected System.Web.UI.WebControls.TextBox txtBoardResolutionDate;
    protected System.Web.UI.WebControls.Image Image1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.TextBox txtNameOfPCS;
    protected System.Web.UI.WebControls.DropDownList ddlAssociateFellow;
    protected System.Web.UI.WebControls.TextBox txtMembershipNo;
    protected System.Web.UI.WebControls.TextBox txtCertificationNo;
    protected System.Web.UI.WebControls.DropDownList ddlDesignation;
    protected System.Web.UI.WebControls.TextBox txtDin;
    protected System.Web.UI.WebControls.Button btnSave;
    protected System.Web.UI.WebControls.Button btnReport;
    protected System.Web.UI.WebControls.Button btnReset;
    protected System.Web.UI.WebControls.Button btnCancel;
    protected System.Web.UI.UpdatePanel update1;
}
