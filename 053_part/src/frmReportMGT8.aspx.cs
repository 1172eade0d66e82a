/*
 * Builds an MGT-8 report for the company, client and financial year held in session, then lets a
 * registered user download the generated file. Page_Load checks the session keys, sends the user
 * elsewhere if any are missing, and copies them into fields. btnReport_Click loads saved
 * suggestions or the heading list, passes that table to the report generator, and stores the
 * returned value in ViewState and a hidden field. btnButton1_Click later splits that value on '*'
 * and downloads the file.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public partial class Forms_frmReportMGT8 : System.Web.UI.Page
{
    string uInsertBy = "";
    private string nClientId, nIsconsolidate, uCompID, sFinYear;
    private clsDBOperation obj = new clsDBOperation();
    private DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no session, a script reopens the default page in the parent window and Page_Load
        // returns, leaving the fields empty.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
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
        // The flag is fixed at "0"; Session["IsConsolidated"] is only checked for presence.
        nIsconsolidate = "0";
        uCompID = Session["CompID"].ToString();
        sFinYear = Session["finyear"].ToString();
        uInsertBy = Session["UserID"].ToString();
    }
    private static string SqlEscape(string value)
    {
        // Doubles single quotes so values can sit inside the quoted SQL literals below; null
        // becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }
    protected void btnReport_Click(object sender, EventArgs e)
    {
        clsMGT8report rmsc = new clsMGT8report();
        DataTable dtrecord = new DataTable();

        dtrecord = obj.GetDataTable("SELECT * from tblMGT8SuggestionReport " +
                                   " where ucompid='" + SqlEscape(uCompID) + "' and nclientid='" + SqlEscape(nClientId) + "'" +
                                   " and sfinyear='" + SqlEscape(sFinYear) + "' and nisconsolidate='" + SqlEscape(nIsconsolidate) + "'");
        // Exactly one saved row supplies suggestions. Zero or several rows fall back to the
        // heading master, which has no Suggestion column.
        if (dtrecord.Rows.Count == 1)
            dt = gettableforreport(dtrecord);
        else
            dt = obj.GetDataTable("SELECT * FROM tblMGT8HeadingMaster");
           
        string abc = rmsc.GenerateMGT8Report(nClientId, nIsconsolidate, uCompID, sFinYear, uInsertBy, dt);
        Button1.Enabled = true;
        // Kept in ViewState so the download postback can read it.
        ViewState["ReportFile"] = abc;
        hfValue.Value = abc;
    }
    private DataTable gettableforreport(DataTable dtrecord) {


        DataTable dtmgt8 = new DataTable();
        dtmgt8 = obj.GetDataTable("SELECT * FROM tblMGT8HeadingMaster order by HeadingId");
        dtmgt8.Columns.Add("Suggestion", typeof (string));
        for (int i = 0; i < dtmgt8.Rows.Count; i++)
        {
            // Heading row i reads column "Suggestion"+(i+1). For example, the third heading (i=2)
            // reads Suggestion3, so the record needs one such column per heading, matched in
            // HeadingId order.
            dtmgt8.Rows[i]["Suggestion"] = dtrecord.Rows[0]["Suggestion"+(i+1)].ToString();           
        }

        return dtmgt8;

    }
    protected void btnButton1_Click(object sender, EventArgs e)
    {
        bool isregister = false;
        // Any result other than "Unregister" counts as registered.
        if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
        {
            isregister = false;
        }
        else
        {
            isregister = true;
        }

        if (isregister == true)
        {
            clsDBOperation obj = new clsDBOperation();
            string[] strFirstValue;
            string reportFile = ViewState["ReportFile"] as string ?? "";
            strFirstValue = reportFile.Split('*');

            // The stored value must split into exactly two parts around one '*'; otherwise nothing
            // happens.
            if (strFirstValue.Count() == 2)
            {
                obj.DownloadTemplate(strFirstValue[0].ToString(), strFirstValue[1].ToString());
            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Your software is unregistered, please register your product to download report.');", true);
        }
    }
}
