/*
 * Builds an MGT8 report for the company, client and financial year held in session, then lets the
 * user download it. Page_Load copies the session values into fields on each request.
 * btnReport_Click builds a heading table, adding stored suggestions when exactly one saved record
 * matches, and passes it to clsMGT8report. The returned string is kept in ViewState, and the
 * download button later splits it into two parts for DownloadTemplate, allowed only by an active
 * plan or a registered product.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public class Forms_frmReportMGT8 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Literal ltMessage;
    protected HtmlTable trMessage;
    protected Literal ltTitle;
    protected HiddenField hfValue;
    protected Button btnReport;
    protected Button Button1;
    protected UpdateProgress UpdateProgress;
    protected HtmlTableRow trBackup;
    protected UpdatePanel up1;

    private string nClientId;
    private string nIsconsolidate;
    private string uCompID;
    private string sFinYear;
    string uInsertBy = "";
    clsDBOperation obj = new clsDBOperation();
    DataTable dt = new DataTable();
    clsIMS2SD ims2sd = new clsIMS2SD();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The fields are left unset on this path, and the script opens the default page with a
        // session-false flag in the parent window.
        if ((Session["CompID"] == null) || (Session["UserID"] == null))
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
        }
        else
        {
            if (Session["ClientId"] == null)
            {
                Response.Redirect("frmSelectClientMaster.aspx");
            }
            else if ((Session["FinYear"] == null) || (Session["IsConsolidated"] == null))
            {
                Response.Redirect("frmSelectYear.aspx");
            }
            else
            {
                // Fields are not persisted, so they are refilled from session on every request,
                // including postbacks. The click handlers rely on this.
                nClientId = Session["ClientID"].ToString();
                // The value is fixed at "0". The IsConsolidated session value is only checked for
                // presence.
                nIsconsolidate = "0";
                uCompID = Session["CompID"].ToString();
                sFinYear = Session["finyear"].ToString();
                uInsertBy = Session["UserID"].ToString();
            }
        }
    }

    protected void btnReport_Click(object sender, EventArgs e)
    {
        clsMGT8report objReport = new clsMGT8report();
        DataTable dtrecord = new DataTable();
        string strresult = "";

        dtrecord = obj.GetDataTable("SELECT * from tblMGT8SuggestionReport  where ucompid='" + SqlQuote(uCompID) + "' and nclientid='" + SqlQuote(nClientId) + "' and sfinyear='" + SqlQuote(sFinYear) + "' and nisconsolidate='" + SqlQuote(nIsconsolidate) + "'");
        // Exactly one match means saved suggestions exist. Zero or several matches fall back to
        // the plain heading table, which has no Suggestion column.
        if (dtrecord.Rows.Count == 1)
        {
            dt = gettableforreport(dtrecord);
        }
        else
        {
            dt = obj.GetDataTable("SELECT * FROM tblMGT8HeadingMaster");
        }
        strresult = objReport.GenerateMGT8Report(nClientId, nIsconsolidate, uCompID, sFinYear, uInsertBy, dt);

        Button1.Enabled = true;
        hfValue.Value = strresult;
        // The download handler reads the result from ViewState, not from the hidden field.
        ViewState["MGT8ReportFile"] = strresult;
    }

    /// <summary>
    /// Doubles each single quote, so O'Neil becomes O''Neil. A null value is returned unchanged.
    /// </summary>
    private static string SqlQuote(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }

    private DataTable gettableforreport(DataTable dtrecord)
    {
        DataTable dt = new DataTable();
        dt = obj.GetDataTable("SELECT * FROM tblMGT8HeadingMaster order by HeadingId");
        dt.Columns.Add("Suggestion", typeof(string));



        // Heading row i takes column "Suggestion" + (i + 1) from the single record, so the first
        // heading by HeadingId gets Suggestion1. The record needs one such column for each heading
        // row.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            dt.Rows[i]["Suggestion"] = dtrecord.Rows[0]["Suggestion" + (i + 1)].ToString();
        }

        return dt;

    }

    protected void btnButton1_Click(object sender, EventArgs e)
    {
        bool isSDPlanAndEVoting = false;

        // In the SD workflow, the plan status is compared with "ACTIVE" after ToUpper, so letter
        // case doesn't matter. Otherwise any registration result except "Unregister" allows the
        // download.
        if (clsIMS2SD.isSDWorkFlow)
        {
            if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
            {
                isSDPlanAndEVoting = true;
            }
            else
            {
                isSDPlanAndEVoting = false;
            }
        }
        else
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
            {
                isSDPlanAndEVoting = false;
            }
            else
            {
                isSDPlanAndEVoting = true;
            }
        }
        if (isSDPlanAndEVoting)
        {
            clsDBOperation obj = new clsDBOperation();
            string[] strFileName;
            // If no report has been generated, the empty string splits into one part, so nothing
            // downloads. Only a value with exactly two '*'-separated parts is passed on.
            string strReport = ViewState["MGT8ReportFile"] as string ?? "";
            strFileName = strReport.Split('*');
            if (strFileName.Count<string>() == 2)
            {
                obj.DownloadTemplate(strFileName[0].ToString(),strFileName[1].ToString());
            }
        }
        else
        {
            // The same message appears both for an inactive plan and for an unregistered product.
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Your software is unregistered, please register your product to download report.');", true);
        }
    }
}
