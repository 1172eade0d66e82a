/*
 * Builds a CARO report for the client, company and financial year held in session, then lets a
 * registered user download it. Page_Load checks the session on each request, redirects to client
 * or year selection when those are missing, and copies the keys into fields; the consolidation
 * flag is fixed at "0". The report click loads the question list, attaching saved answers when
 * exactly one answer row matches those keys, passes it to the report generator and keeps the
 * returned string in a hidden field. The download click checks registration before splitting that
 * string on '*' and handing both parts to the download helper.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class Forms_frmReportCAROreport : System.Web.UI.Page
{
    private string nClientId;
    private string nIsconsolidate;
    private string uCompID;
    private string sFinYear;
    /// <summary>
    /// Click handlers still run after Page_Load returns early on a postback, so this flag makes
    /// them stop before they use fields that were never set.
    /// </summary>
    private bool bSessionExpired = false;

    #region PageLoad Event
    string uInsertBy = "";
    clsDBOperation obj = new clsDBOperation();
    DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd",
             "window.open('../default.aspx?_action=_session_false','_parent');", true);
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
        nIsconsolidate = "0";
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        uInsertBy = Session["UserID"].ToString();
    }
    #endregion

    protected void btnReport_Click(object sender, EventArgs e)
    {
        if (bSessionExpired)
            return;
        clsCAROreport obj12 = new clsCAROreport();
        DataTable dtrecord = new DataTable();
        // SqlText doubles each single quote, so every key stays inside its quoted literal.
        dtrecord = obj.GetDataTable("SELECT * from tblCAROAnswersReport  where ucompid='" + SqlText(uCompID) + "' and nclientid='" + SqlText(nClientId) + "' and sfinyear='" + SqlText(sFinYear) + "' and nisconsolidate='" + SqlText(nIsconsolidate) + "'");
        // If no answer row or more than one row matches, the bare question list is used instead,
        // and it has no Answers column.
        if (dtrecord.Rows.Count == 1)
        {
            dt = gettableforreport(dtrecord);
        }
        else
        {
            dt = obj.GetDataTable("SELECT * FROM tblCAROQuestionMaster order by QuestionID");
        }


        string result = obj12.GenerateCAROReport(nClientId, nIsconsolidate, uCompID, sFinYear, uInsertBy, dt);
        Button1.Enabled = true;
        hfValue.Value = result;
    }

    private static string SqlText(string value)
    {
        // Null passes through as null, and a'b becomes a''b, the SQL form of a quote inside a
        // string literal.
        return value == null ? null : value.Replace("'", "''");
    }

    private DataTable gettableforreport(DataTable dtrecord)
    {
        DataTable dt1 = new DataTable();
        dt1 = obj.GetDataTable("SELECT * FROM tblCAROQuestionMaster order by QuestionID");
        // Answers are matched by position, not by QuestionID: the question in row i (QuestionID
        // order) takes column Answer(i+1), so row 0 reads Answer1, and the saved row needs one
        // such column per question.
        dt1.Columns.Add("Answers", typeof(string));


        for (int i = 0; i < dt1.Rows.Count; i++)
        {
            dt1.Rows[i]["Answers"] = dtrecord.Rows[0]["Answer" + (i + 1) ].ToString();

        }
        return dt1;
    }

    protected void btnButton1_Click(object sender, EventArgs e)
    {
        if (bSessionExpired)
            return;
        bool IsValidRegistration = false;

        //Check Valid Registration
        if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
        {
            IsValidRegistration = false;
        }
        else
        {
            IsValidRegistration = true;
        }
        // Only a result other than "Unregister" counts as registered, and an unregistered user
        // gets an alert instead of the file.
        if (IsValidRegistration == true)
        {
            clsDBOperation _objDb = new clsDBOperation();
            string values = hfValue.Value;
            string[] words = values.Split('*');

            // As on the export page, the download runs only when the stored result splits into
            // exactly two parts.
            if (words.Count() == 2)
            {
                _objDb.DownloadTemplate(words[0].ToString(), words[1].ToString());
            }

        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop",
                                                "alert('Your software is unregistered, please register your product to download report.');",
                                                true);
        }



    }
}
