/*
 * Checks session state on each request and copies company, client, year and user into fields.
 * Generate Report loads the CARO questions, adding saved answers when exactly one answer row
 * matches, has clsCAROReport1415 create a report and keeps the returned name. Download Report,
 * after a plan or registration check, splits that name and passes both parts to DownloadTemplate.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public class Forms_frmReportCAROreport1415 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.Literal ltMessage;
    protected System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected System.Web.UI.WebControls.Literal ltTitle;
    protected System.Web.UI.WebControls.HiddenField hfValue;
    protected System.Web.UI.WebControls.Button btnReport;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.UpdateProgress UpdateProgress;
    protected System.Web.UI.HtmlControls.HtmlTableRow trBackup;
    protected System.Web.UI.UpdatePanel up1;

    string uInsertBy = "";
    clsDBOperation obj = new clsDBOperation();
    
    DataTable dt = new DataTable();
    clsIMS2SD ims2sd = new clsIMS2SD();

    string nClientId;
                    string nIsconsolidate;
                    string uCompID;
                    string sFinYear;
    bool bSessionExpired = false;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before either click handler on a postback; a missing CompID or UserID opens
        // ../default.aspx in the parent window through a startup script and sets bSessionExpired,
        // so both handlers return at once.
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
         // The consolidation flag is fixed at "0"; Session["IsConsolidated"] is only checked for
         // presence above.
         nIsconsolidate ="0";
         uCompID = Session["CompID"].ToString();
         sFinYear = Session["finyear"].ToString();
        uInsertBy = Session["UserID"].ToString();

    }
    protected void btnReport_Click(object sender, EventArgs e)
    {
        if (bSessionExpired)
            return;
        clsCAROReport1415 obj1415 = new clsCAROReport1415();
        DataTable dtrecord = new DataTable();
        // Single quotes in each value are doubled to stay inside the SQL string literal, e.g. ab'c
        // becomes ab''c, and a null field becomes an empty string.
        dtrecord = obj.GetDataTable("SELECT * from tblCAROAnswersReportNew  where ucompid='" + (uCompID ?? "").Replace("'", "''") + "' and nclientid='" + (nClientId ?? "").Replace("'", "''") + "' and sfinyear='" + (sFinYear ?? "").Replace("'", "''") + "' and nisconsolidate='" + (nIsconsolidate ?? "").Replace("'", "''") + "'");
      // Saved answers are used only when exactly one row matches; zero or several rows fall back
      // to the bare question list with no Answers column.
      if(dtrecord.Rows.Count==1)
         dt = gettableforreport(dtrecord);
        else
          dt = obj.GetDataTable("SELECT * FROM tblCAROQuestionMasterNew order by QuestionID");
        string fName = obj1415.GenerateCAROReport(nClientId, nIsconsolidate, uCompID, sFinYear, uInsertBy,dt);
        Button1.Enabled = true;
        hfValue.Value = fName;
        ViewState["ReportFile"] = fName;
    }
    private DataTable gettableforreport(DataTable dtrecord)
    {
        DataTable dt = new DataTable();
        dt = obj.GetDataTable("SELECT * FROM tblCAROQuestionMasterNew order by QuestionID");
        dt.Columns.Add("Answers", typeof(string));
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Question row i takes column "Answer" + (i + 1) of the single saved row, so the first
            // question in QuestionID order maps to Answer1; a database null becomes an empty
            // string.
            dt.Rows[i]["Answers"] = dtrecord.Rows[0]["Answer" + (i + 1)].ToString();
        }
        return dt;
    }
    protected void btnButton1_Click(object sender, EventArgs e)
    {
        if (bSessionExpired)
            return;
        bool flag = false;
        // The download is allowed when the plan status reads ACTIVE in any letter case or, outside
        // that workflow, when the registration check does not return "Unregister".
        if (clsIMS2SD.isSDWorkFlow)
        {
            if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
        }
        else
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
            {
                flag = false;
            }
            else
            {
                flag = true;

            }
        }
        if (flag)
        {
            clsDBOperation obj = new clsDBOperation();
            string strValue = ViewState["ReportFile"] as string ?? "";

            string[] str2Arr = strValue.Split('*');

            // A value such as "a*b" gives two parts for DownloadTemplate; an empty value or one
            // without exactly one '*' gives another count, and nothing is sent.
            if (str2Arr.Count() == 2)
            {
                obj.DownloadTemplate(str2Arr[0].ToString(), str2Arr[1].ToString());
            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Your software is unregistered, please register your product to download report.');", true);
        }
    }

}
