/*
 * Builds a CARO report for the client, company and financial year held in session, and offers the
 * generated file for download. On load, the page checks the session and copies its keys into
 * fields. The report button reads saved answers when exactly one answers row exists, and otherwise
 * reads the bare question list. It then passes that table to the report generator and stores the
 * returned file string in session and a hidden field. The download button checks registration,
 * splits that stored string on '*' and hands both parts to DownloadTemplate.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Data.SqlClient;

public partial class Forms_frmReportCAROreport : System.Web.UI.Page
{
    string uInsertBy = "";
    string nClientId;
    string nIsconsolidate;
    string uCompID;
    string sFinYear;
    /// <summary>
    /// Set by Page_Load when the session lacks CompID or UserID; both click handlers test it and
    /// return early, because the other fields are never filled in that case.
    /// </summary>
    bool bSessionExpired = false;

    clsDBOperation obj = new clsDBOperation();

    DataTable dt = new DataTable();
    clsIMS2SD ims2sd = new clsIMS2SD();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            bSessionExpired = true;
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        nClientId = Session["ClientID"].ToString();
        // The consolidation flag is fixed at "0" here, whatever Session["IsConsolidated"] holds;
        // that key is only checked for presence above.
        nIsconsolidate = "0";
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        uInsertBy = Session["UserID"].ToString();
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; null stays null.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    protected void btnReport_Click(object sender, EventArgs e)
    {
        if (bSessionExpired)
            return;
        clsCAROreport objreport = new clsCAROreport();
        DataTable dtrecord = new DataTable();
        dtrecord = obj.GetDataTable("SELECT * from tblCAROAnswersReport  where ucompid='" + SqlText(uCompID) + "' and nclientid='" + SqlText(nClientId) + "' and sfinyear='" + SqlText(sFinYear) + "' and nisconsolidate='" + SqlText(nIsconsolidate) + "'");
        // Exactly one saved answers row merges answers into the question list; zero rows, or two
        // or more, fall back to the question master alone, without an Answers column.
        if (dtrecord.Rows.Count == 1)
        {
            dt = gettableforreport(dtrecord);
        }
        else
        {
            dt = obj.GetDataTable("SELECT * FROM tblCAROQuestionMaster order by QuestionID");
        }
        String sReportFile = objreport.GenerateCAROReport(nClientId, nIsconsolidate, uCompID, sFinYear, uInsertBy, dt);
        Button1.Enabled = true;
        hfValue.Value = sReportFile;
        Session["CAROReportFile"] = sReportFile;
    }

    /// <summary>
    /// Pairs question row n, in QuestionID order, with column "Answer" + (n+1) of the single
    /// answers row. For example, the third question gets Answer3. A missing AnswerN column makes
    /// the DataRow indexer throw.
    /// </summary>
    private DataTable gettableforreport(DataTable dtrecord)
    {
        DataTable dt1 = new DataTable();
        dt1 = obj.GetDataTable("SELECT * FROM tblCAROQuestionMaster order by QuestionID");
        dt1.Columns.Add("Answers", typeof(string));
        for (int count = 0; count < dt1.Rows.Count; count++)
        {
            dt1.Rows[count]["Answers"] = dtrecord.Rows[0]["Answer" + (count + 1)].ToString();
        }
        return dt1;
    }
    protected void btnButton1_Click(object sender, EventArgs e)
    {
        if (bSessionExpired)
            return;
        bool isRegistered = false;

        // In the SD workflow, registration means plan_status equals ACTIVE in any letter case;
        // otherwise anything but "Unregister" from GetRegisterVersion counts as registered.
        if (clsIMS2SD.isSDWorkFlow)
        {
            if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
            {
                isRegistered = true;
            }
            else
                isRegistered = false;
        }
        else
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                isRegistered = false;
            else
                isRegistered = true;

        }
        if (isRegistered == true)
        {
            clsDBOperation oClsDBOpr = new clsDBOperation();
            string filepath = Session["CAROReportFile"] as string ?? "";
            // The stored value must split into exactly two '*'-separated parts. An empty value,
            // when no report has been generated, yields one part, so nothing is downloaded and no
            // message appears.
            string[] sArr = filepath.Split('*');
            if (sArr.Count() == 2)
            {
                oClsDBOpr.DownloadTemplate(sArr[0].ToString(), sArr[1].ToString());
                return;
            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Your software is unregistered, please register your product to download report.');", true);
        }
    }
}
