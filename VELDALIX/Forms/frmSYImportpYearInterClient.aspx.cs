/*
 * Lists the current client's other companies and copies the current company's settings to the ones
 * the user ticks. On first load a stored procedure returns the grid rows and the current company
 * name. On import the code walks the grid, runs the same procedure once per ticked row with a
 * valid ID, and reports once for the whole batch. Both steps depend on the session's company,
 * client and user keys.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;

public class Forms_frmSYImportpYearInterClient : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// The grid's rows must contain a chkOne checkbox and an hfnID hidden field, because
    /// btnImport_Click reads both by ID.
    /// </summary>
    protected Literal ltMessage;
    protected HtmlTable tblMessage;
    protected Label Label2;
    protected Label lblCompany;
    protected GridView grdeGalvevia;
    protected UpdatePanel d;
    protected Button btnImport;
    protected HtmlTable tbUpper;

    private BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    private clsExcelImport clsExcel = new clsExcelImport();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The login redirect fires when any of the four session keys is missing.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // The grid is not rebound on postback, which would reset the ticked boxes before
        // btnImport_Click reads them.
        if (!IsPostBack)
        {           
            Hashtable htIn = new Hashtable();
            clsDBOperation objclsDBOperation = new clsDBOperation();
            htIn.Clear();
            htIn.Add("Action", "FillOtherCompanyList");
            htIn.Add("nClientID", Session["ClientId"].ToString());
            htIn.Add("uCompID", Session["CompID"].ToString());
            // Tables[1] is read directly, so the procedure must return at least two result sets:
            // the company list first and the current company's name second.
            DataSet dsCompany = objclsDBOperation.GetDataSet("spSYPyearImport", CommandType.StoredProcedure, htIn);
            if (dsCompany != null)
            {
                // When no name row comes back the label keeps its previous text.
                if (dsCompany.Tables[1].Rows.Count > 0)
                {
                    lblCompany.Text = dsCompany.Tables[1].Rows[0]["sCompanyName"].ToString();
                }
                this.grdeGalvevia.DataSource = dsCompany.Tables[0];
                this.grdeGalvevia.DataBind();
            }
        }

    }

    protected void btnImport_Click(object sender, EventArgs e)
    {
        clsDBOperation objclsDBOperation = new clsDBOperation();
        // One parameter table is reused for every row and cleared before each call so values from
        // the previous row don't carry over.
        Hashtable htIn = new Hashtable();
        bool bFailed = false;
        for (int i = 0; i < this.grdeGalvevia.Rows.Count; i++)
        {
            if (((CheckBox)grdeGalvevia.Rows[i].FindControl("chkOne")).Checked)
            {
                string ClientID = ((HiddenField)grdeGalvevia.Rows[i].FindControl("hfnID")).Value;
                // A ticked row with an empty ID is skipped and counts as neither a success nor a
                // failure.
                if (!string.IsNullOrEmpty(ClientID))
                {
                    // Each row has its own try, so one failure doesn't stop the others: with three
                    // ticked rows where the second throws, the first and third are still applied
                    // and the failure alert is shown.
                    try
                    { 
                    htIn.Clear();
                    htIn.Add("Action", "ApplySettingOtherCompany");
                    htIn.Add("uCompId", Session["CompID"].ToString());
                    htIn.Add("nClientID", Session["ClientId"].ToString());
                    htIn.Add("DesNClientID",ClientID);
                    htIn.Add("InsertBy", Session["UserID"].ToString());
                    objclsDBOperation.ExecuteNonQuery("spSYPyearImport", CommandType.StoredProcedure, htIn);
                    }
                    catch { bFailed = true; }
                }
            }
        }
        // The success alert is shown even when nothing was ticked.
        if (bFailed)
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) could not be applied to one or more selected companies !');", true);
        else
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) Apply to all selected companies successfully !');", true);
    }
}
