/*
 * Repairs the financial-year labels of one company's client data for the 2018-19 session year,
 * accepting both the hyphenated and the compact spelling. Each of two buttons starts a worker
 * thread on this page instance: one relabels hyphenated rows to the compact form across 139
 * tables, and the other asks a stored procedure to import the prior year for up to 36 forms. Both
 * passes end with the same three clean-up steps. The worker reports progress by writing text into
 * a static table keyed by session ID, and the timer postbacks read that text, show it and redirect
 * home once the fixed finish message appears. On first load the grid lists the same 139 tables the
 * relabelling pass walks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Collections;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;

public partial class Forms_frmRepairData : System.Web.UI.Page
{
    /// <summary>
    /// Several helpers store a new instance in this field before they use it:
    /// IsValidCurrentYear20182019, checkapplyyear and the three clean-up methods.
    /// ImportFromPreviousYear_2 creates none of its own, so it works with whatever instance the
    /// last of those helpers left here.
    /// </summary>
    clsDBOperation objMain;
    clsGeneralInfo objGenInfo;
    DataSet ds;
    Hashtable hst;

    /// <summary>
    /// The two worker methods fill uCompID and nClientId, and every helper that builds SQL then
    /// reads them. A helper called before either worker method has set them would put empty text
    /// where the ids belong. Only PreviousYearImport_2 fills yearP and year, and they keep their
    /// values between calls on the same page instance.
    /// </summary>
    String sFormNumber, nClientId, nIsconsolidate, uCompID, sFinYear, sPFinYear, nUserID, sFinYearPC, Query1, yearP, year;

    public string result;

    string searchTagId = "";
    public string sresult = "string.Empty";

    protected static bool processComplete = false;
    /// <summary>
    /// Timer1_Tick detects completion by comparing the session's text to this exact text, so it must not be
    /// reused as a progress message.
    /// </summary>
    protected static string processCompleteMsg = "Finished Processing.";

    /// <summary>
    /// Maps a session ID to the latest status text of that session's run. Because the field is
    /// static, every page instance and thread in the application shares it. That is how a worker
    /// thread started during one request can hand text to later timer postbacks, each of which is
    /// served by a new page instance. The synchronized wrapper lets worker threads write while
    /// Timer1_Tick reads, one key at a time. Only Timer1_Tick removes an entry, and only once it
    /// sees the finish text.
    /// </summary>
    private static readonly Hashtable sessionContent = Hashtable.Synchronized(new Hashtable());
    /// <summary>
    /// SetContent uses this value as its key. Each button handler assigns it on the request thread,
    /// and the worker thread, which runs on the same page instance, reads it afterwards. It
    /// therefore has to be set before the thread starts.
    /// </summary>
    private string runKey;

    /// <summary>
    /// Each call replaces the previous text under runKey, so only the latest message is kept.
    /// Timer1_Tick shows whatever is current when it polls, so a message written and then replaced
    /// between two ticks never reaches the browser.
    /// </summary>
    private void SetContent(string sValue)
    {
        sessionContent[runKey] = sValue;
    }

    /// <summary>
    /// Wraps the work so that even a failed run ends with the finish text in sessionContent;
    /// without it Timer1_Tick would keep polling and never redirect. The catch also keeps the
    /// exception inside the thread, because an unhandled exception on a plain thread ends the whole
    /// process. Nothing here records the exception, so the user sees the same finish text as after
    /// a full run. This method only creates the thread, and the caller starts it.
    /// </summary>
    private Thread GuardedThread(ThreadStart work)
    {
        // The lambda closes over this page instance, so the worker method reads this page's
        // Session and fields, and its SetContent calls use the runKey the handler set.
        return new Thread(new ThreadStart(() =>
        {
            try
            {
                // The work is one of the two worker methods. Everything it does, including its own
                // final SetContent, runs inside this try.
                work();
            }
            catch (Exception)
            {
                // Writing the finish text under the same runKey is what lets the next Timer1_Tick
                // stop polling and redirect after a failure.
                SetContent(processCompleteMsg);
            }
        }));
    }

    /// <summary>
    /// The checks run in a fixed order. A missing company sends the browser to the login page, and
    /// a missing client redirects to client selection. A session year other than the two 2018-19
    /// spellings raises an alert and navigates home. Only after these checks is the grid built, and
    /// only on a first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // The script opens the login page in the parent frame, because this page may be hosted
            // inside a frameset; the return skips all further work.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        {
            // Calling Response.Redirect with just a URL ends the response, so for a session
            // without a client the year check and the grid binding below do not run.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        // Both spellings of the year are accepted. This branch only writes a script and does not
        // return, so Bind_CheckList still runs on first load; the browser then leaves the page.
        if (Session["FinYear"].ToString() != "20182019" && Session["FinYear"].ToString() != "2018-2019") 
        {
            // Any other spelling or any other year reaches this line. Both worker methods repeat
            // the year check themselves, so a postback with another year changes no data and only
            // writes the finish text.
            Response.Write("<script> alert('Not available in this year'); document.location.href='./home.aspx' </script>");

        }

        if (!Page.IsPostBack)
        {
            // Only the first request binds the grid. Button clicks and timer ticks are postbacks
            // and leave the grid as it is.
            Bind_CheckList();
        }
    }

    /// <summary>
    /// Used for the company id, the consolidation flag and the session year wherever they sit
    /// inside quotes in SQL text. For example a'b becomes a''b, which SQL reads back as a'b.
    /// </summary>
    private static string SqlText(string sValue)
    {
        // Doubling single quotes keeps the value inside its SQL string literal; null becomes the
        // empty string.
        return sValue == null ? "" : sValue.Replace("'", "''");
    }

    /// <summary>
    /// Used for the client id. long.TryParse with the default number style accepts surrounding
    /// spaces and a leading sign, so ' 42 ' becomes '42'. A value such as '4a', or one beyond the
    /// range of long, becomes '-1'. The statements then match only rows stored under client -1.
    /// </summary>
    private static string SqlNumber(string sValue)
    {
        long nValue;
        // Only a value that parses as a long reaches the SQL. Anything else, including null or
        // empty, becomes "-1".
        return long.TryParse(sValue, out nValue) ? nValue.ToString() : "-1";
    }

    /// <summary>
    /// Starts the current-year relabelling for this session. runKey is set before SetContent so the
    /// first text lands under this session's key, and both happen before the thread starts because
    /// the worker writes through that key. Disabling the buttons and enabling the timer reach the
    /// browser in the response to this click, which is sent while the worker is still running.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        runKey = Session.SessionID;
        // Timer1_Tick shows this first text until the worker writes its first progress message. It
        // also makes the entry non-null, which is what switches the label updates on.
        SetContent("processing...");

        processComplete = false;
        Button1.Enabled = false;
        Button2.Enabled = false;
        // With the timer running, the browser posts back on each interval and Timer1_Tick reads
        // the shared text. Nothing else on this page brings progress to the screen.
        Timer1.Enabled = true;

        // The work runs on a plain thread while the request returns at once. Progress reaches the
        // browser only through sessionContent, which Timer1_Tick polls.
        var thread = GuardedThread(ProcessCurrentYearRepair);

        // Start returns at once, and nothing here waits for the thread or reads a result from it.
        // The click's response goes out while the worker is still running.
        thread.Start();
    }

    /// <summary>
    /// Runs on the worker thread. It reads the ids from the session and normalises the year. For
    /// 2018-19 only, it walks the 139 tables in order and updates each table that has no
    /// compact-year row yet, then runs the three clean-up steps and writes the finish text. The
    /// local objMain declared below hides the page field inside this method, so the loop's updates
    /// use the local instance while the helpers use the field.
    /// </summary>
    public void ProcessCurrentYearRepair()
    {
        string sClientId = "";

        clsDBOperation objMain = new clsDBOperation();

        // uCompID matters beyond this method: IsValidCurrentYear20182019 and the clean-up steps
        // read this page field when they build their SQL.
        uCompID = SqlText(Session["CompID"].ToString());
        nUserID = Session["UserID"].ToString();
        String lblLogUser = Session["LoginID"].ToString();

        String sYear = Session["FinYear"].ToString();
        String nformtype = Session["Taxonomy"].ToString();
        String IsConsolidated = Session["IsConsolidated"].ToString();

        sClientId = Session["ClientId"].ToString();
        // nClientId is also a page field that the helpers read, so it has to be set here, before
        // the loop calls IsValidCurrentYear20182019.
        nClientId = SqlNumber(Session["ClientID"].ToString());
        nIsconsolidate = Session["IsConsolidated"].ToString();

        uCompID = SqlText(Session["CompID"].ToString());
        nUserID = Session["UserID"].ToString();

        // The hyphenated year is normalised so the single comparison below covers both stored
        // forms.
        if (sYear == "2018-2019")
        {
            // Only the hyphenated spelling is rewritten. The compact spelling passes through
            // unchanged, and any other value stays as it is and fails the check below.
            sYear = "20182019";
        }

        // Any other year skips the whole block, so the only effect of such a run is the finish
        // text written at the end.
        if (sYear == "20182019")
        {
            // Holds one statement per table, each rewriting the hyphenated label to the compact
            // one for this company and client only. Each statement's index is also its row in
            // GetCurrentYearDataArray, which names the table the loop checks before running the
            // statement.
            string[] Query = new string[139];
            // The company id goes in quoted after SqlText, and the client id goes in unquoted
            // after SqlNumber, so a client of '42' gives the clause nClientId = 42.
            Query[0] = " update tblsynew100100 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId =" + nClientId + " and  sFinYear ='2018-2019'";
            Query[1] = " update tblSYnew100200 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[2] = " update tblSYnew100300 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[3] = " update tblSYnew100400 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[4] = " update tblSYnew200100 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[5] = " update tblSYnew200101 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[6] = " update tblSYnew200102 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[7] = " update tblSYnew200200 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[8] = " update tblSYnew200201 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[9] = " update tblSYnew200300 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[10] = " update tblSYnew200301 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[11] = " update tblSYnew200302 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[12] = " update tblSYnew200400 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[13] = " update tblSYnew200401 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[14] = " update tblSYnew200500 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[15] = " update tblSYnew200501 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[16] = " update tblSYnew200600 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[17] = " update tblsynew200601 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[18] = " update tblsynew200602 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[19] = " update tblsynew200603 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[20] = " update tblsynew200604 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[21] = " update tblsynew200605 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[22] = " update tblsynew200606 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[23] = " update tblsynew200607 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[24] = " update tblsynew200608 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[25] = " update tblsynew200609 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[26] = " update tblsynew200700 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[27] = " update tblsynew200701 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[28] = " update tblsynew200702 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[29] = " update tblsynew200703 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[30] = " update tblSYnew200800 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[31] = " update tblSYnew200900 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[32] = " update tblsynew201000 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[33] = " update tblsynew201001 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[34] = " update tblsynew201002 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[35] = " update tblSYnew201100 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[36] = " update tblSYnew201101 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[37] = " update tblSYnew201102 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[38] = " update tblSYnew201103 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[39] = " update tblSYnew201200 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[40] = " update tblSYnew201201 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[41] = " update tblsynew201300 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[42] = " update tblsynew201301 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[43] = " update tblsynew201302 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[44] = " update tblsynew201303 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[45] = " update tblsynew201304 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[46] = " update tblsynew201400 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[47] = " update tblsynew201401 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[48] = " update tblsynew201402 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[49] = " update tblsynew201403 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[50] = " update tblsynew201404 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[51] = " update tblSYnew201500 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[52] = " update tblSYnew201501 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[53] = " update tblSYnew201502 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[54] = " update tblSYnew201503 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[55] = " update tblsynew201600 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[56] = " update tblSYnew201601 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[57] = " update tblsynew201700 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[58] = " update tblSYnew201800 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[59] = " update tblSYnew201900 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[60] = " update tblSYnew202000 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[61] = " update tblSYnew202001 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[62] = " update tblsynew202100 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[63] = " update tblsynew202101 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[64] = " update tblsynew202102 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[65] = " update tblsynew202200 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[66] = " update tblsynew202300 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[67] = " update tblsynew202301 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[68] = " update tblsynew202400 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[69] = " update tblsynew202401 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[70] = " update tblsynew202402 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[71] = " update tblsynew202403 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[72] = " update tblsynew202500 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[73] = " update tblsynew202501 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[74] = " update tblsynew202502 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[75] = " update tblsynew202503 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[76] = " update tblsynew202600 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[77] = " update tblsynew202601 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[78] = " update tblsynew202602 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[79] = " update tblSYnew202700 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[80] = " update tblsynew202800 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[81] = " update tblsynew202801 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[82] = " update tblsynew202802 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[83] = " update tblsynew202803 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[84] = " update tblsynew300100 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[85] = " update tblsynew300200 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[86] = " update tblsynew300300 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[87] = " update tblsynew300400 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[88] = " update tblsynew300401 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[89] = " update tblsynew300402 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[90] = " update tblsynew300403 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[91] = " update tblsynew300500 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[92] = " update tblsynew300600 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[93] = " update tblsynew300601 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[94] = " update tblsynew300602 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[95] = " update tblsynew300603 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[96] = " update tblsynew300604 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[97] = " update tblsynew300605 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[98] = " update tblsynew300606 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[99] = " update tblsynew300700 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[100] = " update tblsynew300701 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[101] = " update tblsynew300800 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[102] = " update tblsynew300900 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[103] = " update tblsynew301000 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[104] = " update tblsynew301001 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[105] = " update tblsynew301002 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[106] = " update tblsynew400100 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            // Table 400101 gets the plain hyphenated rewrite here. Its rows labelled '20172018'
            // are left to RemoveGeneralInfo, which runs after the loop.
            Query[107] = " update tblsynew400101 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            // Tables 400200–400202 and 400400–400416 also pick up rows marked '20282029'. That is
            // the marker checkapplyyear writes, so those rows are folded into '20182019' here as
            // well.
            Query[108] = " update tblsynew400200 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[109] = " update tblsynew400201 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[110] = " update tblsynew400202 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            // The signatory tables 400300 to 400302 take only the hyphenated label. The auditor
            // tables just before them and the directors' report tables just after them also take
            // the '20282029' rows.
            Query[111] = " update tblsynew400300 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[112] = " update tblsynew400301 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[113] = " update tblsynew400302 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[114] = " update tblsynew400400 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[115] = " update tblsynew400401 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[116] = " update tblsynew400402 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[117] = " update tblsynew400403 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[118] = " update tblsynew400404 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[119] = " update tblsynew400405 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[120] = " update tblsynew400406 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[121] = " update tblsynew400407 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[122] = " update tblsynew400408 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[123] = " update tblsynew400409 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[124] = " update tblsynew400410 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[125] = " update tblsynew400411 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[126] = " update tblsynew400412 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[127] = " update tblsynew400413 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[128] = " update tblsynew400414 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[129] = " update tblsynew400415 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            Query[130] = " update tblsynew400416 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear in ('20282029', '2018-2019')";
            // Table 400417 also takes only the hyphenated label, although 400400 to 400416 take
            // the '20282029' rows as well. RemoveDirectorEntries still moves its '20172018' rows
            // the same way as theirs.
            Query[131] = " update tblSYnew400417 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[132] = " update tblsynew400500 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[133] = " update tblsynew400501 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            // The last five statements cover the footnote table, the three tblSYnewSY tables and
            // the text-block table, in the same order as rows 134 to 138 of the data array.
            Query[134] = " update tblSYnewFootNote set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[135] = " update tblSYnewSY202401 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[136] = " update tblSYnewSY202402 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[137] = " update tblSYnewSY202403 set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";
            Query[138] = " update tblSYnewTextBlock set sFinYear ='20182019' Where  uCompID='" + uCompID + "' and nClientId = " + nClientId + " and  sFinYear ='2018-2019'";

            objMain = new clsDBOperation();
            // The array is built fresh on each call and is only read afterwards. Column 2 supplies
            // the label in the progress text, and column 3 supplies the table name for the
            // existence check.
            string[,] CurrentYeatData = GetCurrentYearDataArray();

            // Query[i] and CurrentYeatData[i, …] must stay aligned row for row, and both hold 139
            // entries. Adding a table means adding it to both arrays and raising 138/139 here and
            // in the percentage math.
            for (int i = 0; i <= 138; i++)
            {
                // Progress is integer division over 139, so it reads 0% at the start and never
                // quite reaches 100% inside the loop. For example, i = 69 gives 6900 / 139 = 49%.
                sresult = "Processing Current Year Data..." + CurrentYeatData[i, 2] + "; over all process " + (100 * i) / 139 + "% Done";
                // The progress text is written before the check, so every table's label is
                // published whether that table is then updated or skipped.
                SetContent(sresult);

                // A table is rewritten only when it has no row for this company and client under
                // '20182019' yet. If even one such row exists, every '2018-2019' row in that table
                // is left as it is.
                if (IsValidCurrentYear20182019(CurrentYeatData[i, 3]))
                {
                    // Each table is updated by its own call, and the count of changed rows is not
                    // used. If a call throws, the loop stops there. Tables before it keep their
                    // new label, tables after it stay untouched, the clean-up steps do not run,
                    // and GuardedThread writes the finish text.
                    objMain.ExecuteNonQuery(Query[i]);
                    // This recomputes the figure after the update, but only sresult changes; the
                    // page shows the text last passed to SetContent, from before the step.
                    sresult = "Processing Current Year Data..." + CurrentYeatData[i, 2] + "; over all process " + (100 * (i + 1)) / 139 + "% Done";
                }
            }

            // The three clean-up steps run after the loop whether or not any table was updated.
            // Two of them fold the '20282029' and hyphenated rows of 400400 and 400200 into the
            // compact year without the existence check used above. Those two tables therefore end
            // up converted even when the loop skipped them.
            RemoveGeneralInfo();

            RemoveDirectorEntries("");

            RemoveAuditorEntries("");

            sresult = "Processing Current Year Data...  Done";

        }


        // Written for every session year, including runs where the year block was skipped. It has
        // to be the last SetContent of the run, because any text written after it would keep
        // Timer1_Tick from recognising the end.
        SetContent(processCompleteMsg);
        Button1.Enabled = true;
        Button2.Enabled = true;

    }

    /// <summary>
    /// This returns true only when the table has no row yet for this company and client under
    /// '20182019'.
    /// </summary>
    private bool IsValidCurrentYear20182019(string sTable)
    {
        Hashtable htCondition = new Hashtable();

        // This instance replaces the page field, so after each check objMain holds the instance
        // created here.
        objMain = new clsDBOperation();
        // nClientId goes through SqlNumber before it reaches this text, so it is digits or "-1";
        // it is compared here as a quoted string.
        DataSet ds = objMain.GetDataSet("select count(*) from " + sTable + "  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear = '20182019'");
        // The count query always returns exactly one row, so Rows[0][0] exists even when the table
        // has no matching data.
        if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
        {
            // A count of 3, for example, ends here, and that table keeps its hyphenated rows for
            // this run.
            return false;
        }
        // A count of 0 lets the caller run the matching Query entry.
        return true;
    }

    /// <summary>
    /// Uses the same start-up sequence as Button1_Click, with the previous-year import as the
    /// worker. Both handlers key their text by session ID, so each session has at most one status
    /// entry at a time.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        runKey = Session.SessionID;
        SetContent("processing...");

        processComplete = false;
        Button1.Enabled = false;
        Button2.Enabled = false;
        Timer1.Enabled = true;

        // GuardedThread handles exceptions in this run the same way as in the current-year pass,
        // ending with the finish text.
        var thread = GuardedThread(ProcessPreviousYearRepair);

        thread.Start();
    }

    /// <summary>
    /// Runs on the worker thread. For 2018-19 it walks 36 header forms and asks checkapplyyear
    /// about each one. It sends an import request through PreviousYearImport_2 only for forms
    /// answered with "B", then runs the same three clean-up steps as the current-year pass and
    /// writes the finish text. The import itself is done by a stored procedure; this method only
    /// decides which forms to send.
    /// </summary>
    public void ProcessPreviousYearRepair()
    {
        string sClientId = "";

        clsDBOperation objMain = new clsDBOperation();

        uCompID = SqlText(Session["CompID"].ToString());
        nUserID = Session["UserID"].ToString();
        String lblLogUser = Session["LoginID"].ToString();

        String sYear = Session["FinYear"].ToString();
        String nformtype = Session["Taxonomy"].ToString();
        String IsConsolidated = Session["IsConsolidated"].ToString();

        sClientId = Session["ClientId"].ToString();
        nClientId = SqlNumber(Session["ClientID"].ToString());
        // Here the consolidation flag goes through SqlText, because PreviousYearImport_2 places it
        // inside quotes in the extra condition it sends to the procedure.
        nIsconsolidate = SqlText(Session["IsConsolidated"].ToString());

        uCompID = SqlText(Session["CompID"].ToString());
        nUserID = Session["UserID"].ToString();



        if (sYear == "2018-2019")
        {
            sYear = "20182019";
        }

        if (sYear == "20182019")
        {
            // Only header forms, whose numbers end in 00, are listed, so detail tables such as
            // 200101 are not sent one by one. Several headers that the current-year pass covers
            // have no entry here: 202300 to 202600, 202800, 300700, 301000, and 400200 onward.
            String[] AFormNumber = new String[36];
            AFormNumber[0] = "100100";
            AFormNumber[1] = "100200";
            AFormNumber[2] = "100300";
            AFormNumber[3] = "100400";
            AFormNumber[4] = "200100";
            AFormNumber[5] = "200200";
            AFormNumber[6] = "200300";
            AFormNumber[7] = "200400";
            AFormNumber[8] = "200500";
            AFormNumber[9] = "200600";
            AFormNumber[10] = "200700";
            AFormNumber[11] = "200800";
            AFormNumber[12] = "200900";
            AFormNumber[13] = "201000";
            AFormNumber[14] = "201100";
            AFormNumber[15] = "201200";
            AFormNumber[16] = "201300";
            AFormNumber[17] = "201400";
            AFormNumber[18] = "201500";
            AFormNumber[19] = "201600";
            AFormNumber[20] = "201700";
            AFormNumber[21] = "201800";
            AFormNumber[22] = "201900";
            AFormNumber[23] = "202000";
            AFormNumber[24] = "202100";
            AFormNumber[25] = "202200";
            AFormNumber[26] = "202700";
            AFormNumber[27] = "300100";
            AFormNumber[28] = "300200";
            AFormNumber[29] = "300300";
            AFormNumber[30] = "300400";
            AFormNumber[31] = "300500";
            AFormNumber[32] = "300600";
            AFormNumber[33] = "300800";
            AFormNumber[34] = "300900";
            AFormNumber[35] = "400100";

            objMain = new clsDBOperation();

            // Session values are read again here; the same fields were already set at the top of
            // the method.
            nClientId = SqlNumber(Session["ClientID"].ToString());
            nIsconsolidate = SqlText(Session["IsConsolidated"].ToString());
            uCompID = SqlText(Session["CompID"].ToString());
            nUserID = Session["UserID"].ToString();

            // The loop below reads only column 2 of this array, the display name.
            string[,] PreviousYearData = GetPreviousYearData();

            // AFormNumber and PreviousYearData share indexes 0–35, so the label shown matches the
            // form being imported.
            for (int i = 0; i <= 35; i++)
            {
                // Only forms for which checkapplyyear returns "B" are imported. It returns a
                // non-empty value only when the form table already has rows for the session year;
                // otherwise it returns "" and the form is skipped.
                if (checkapplyyear(AFormNumber[i]) == "B")
                {
                    // Progress uses 36 steps. For example, i = 18 gives 1800 / 36 = 50%.
                    sresult = "Processing Previous Year Data..." + PreviousYearData[i, 2] + "; over all process " + (100 * i) / 36 + "% Done";
                    // Progress text is written only for imported forms, so skipped forms leave the
                    // previous message on screen and the percentage can jump. For example, if
                    // indexes 0 to 17 are skipped and index 18 is imported, the display goes from
                    // the initial text straight to 50%.
                    SetContent(sresult);
                    // The Query1 field passed here is ignored, because PreviousYearImport_2
                    // rebuilds that parameter before it is used.
                    PreviousYearImport_2(uCompID, nClientId, nIsconsolidate, nUserID, Query1, AFormNumber[i]);
                    sresult = "Processing Previous Year Data..." + PreviousYearData[i, 2] + "; over all process " + (100 * (i + 1)) / 36 + "% Done";
                }
            }

            // The clean-up steps run here even when no form was imported.
            RemoveGeneralInfo();

            RemoveDirectorEntries("");

            RemoveAuditorEntries("");

            sresult = "Processing Previous Year ... Done";

        }

        // As in the current-year pass, this is the last text of the run, and it ends Timer1_Tick's
        // polling.
        SetContent(processCompleteMsg);
        Button1.Enabled = true;
        Button2.Enabled = true;
    }

    /// <summary>
    /// This sends one form's import request to spSYPreviousYearImport1415_2. The hashtable keys
    /// become the procedure's parameter names, so they must match it exactly.
    /// </summary>
    private void ImportFromPreviousYear_2(string uCompID, string nClientId, string nIsconsolidate, String sFinYear, string nUserID, string Query1, string sFormNumber, string sFinYearPC)
    {

        Hashtable htCondition = new Hashtable();
        htCondition.Clear();
        // ImportData is the only Action value this page sends to this procedure.
        htCondition.Add("Action", "ImportData");
        htCondition.Add("uCompId", uCompID);
        htCondition.Add("nClientId", nClientId);
        htCondition.Add("nIsConsolidated", nIsconsolidate);
        // sFinYear and sFinYearPC carry the same prior year in two spellings. The procedure
        // receives both, together with the extra condition passed as Query.
        htCondition.Add("sFinYear", sFinYear);
        htCondition.Add("uInsertBy", nUserID);
        htCondition.Add("sFormNumber", sFormNumber);
        // Query carries the " Or (...)" clause built in PreviousYearImport_2 as raw SQL text, not
        // as a plain value.
        htCondition.Add("Query", Query1);
        htCondition.Add("sFinYearPC", sFinYearPC);

        // objMain is the page field set by the last helper that ran, not the local created in
        // ProcessPreviousYearRepair.
        objMain.ExecuteNonQuery("spSYPreviousYearImport1415_2", CommandType.StoredProcedure, htCondition);
        htCondition = null;

    }

    /// <summary>
    /// This returns the stored procedure's flag when the form table has data for the session year,
    /// and "" in every other case.
    /// </summary>
    private string checkapplyyear(string sFormNumber)
    {
        Hashtable htCondition = new Hashtable();

        // This instance replaces the page field. When the count is positive, a second instance
        // replaces it again, and that second one is what ImportFromPreviousYear_2 uses next for
        // this form.
        objMain = new clsDBOperation();
        // The session year is used exactly as stored, so "2018-2019" and "20182019" count
        // different rows. This can disagree with the normalised year used by the caller.
        DataSet ds = objMain.GetDataSet("select count(*) from tblsynew" + sFormNumber.Trim() + "  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear = '" + SqlText(Session["FinYear"].ToString()) + "'");
        if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
        {
            objMain = new clsDBOperation();
            // The procedure receives only the action and the form number, with no company, client
            // or year. Nothing in this request tells one client from another.
            htCondition.Add("Action", "checkApplyYearSY");
            htCondition.Add("sFormNumber", sFormNumber);
            // If the procedure returns no rows, the indexing below throws, and the run ends
            // through GuardedThread with the finish text.
            DataTable dt = objMain.GetDataTable("spIsDataContain1415", CommandType.StoredProcedure, htCondition);
            // The first column of the first row of the stored procedure's result is the answer;
            // the caller compares it with "B".
            return dt.Rows[0][0].ToString();
        }
        else if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
        {
            String sfinyear = "";

            if (Session["FinYear"].ToString() == "2015-2016")
            {
                sfinyear = "2014-2015";
            }
            if (Session["FinYear"].ToString() == "20162017")
            {
                sfinyear = "20152016";
            }
            if (Session["FinYear"].ToString() == "2017-2018")
            {
                sfinyear = "2016-2017";
            }
            if (Session["FinYear"].ToString() == "2018-2019")
            {
                sfinyear = "20172018";
            }
            if (Session["FinYear"].ToString() == "20182019")
            {
                sfinyear = "20172018";
            }

            // Rows of the previous year are relabelled '20282029'. The current-year pass and both
            // clean-up steps later turn rows with that marker into '20182019' in the 4002xx and
            // 4004xx tables.
            objMain.ExecuteNonQuery("update tblsynew" + sFormNumber.Trim() + " set sFinYear ='20282029'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear = '" + sfinyear + "'");

        }
        // Reached when the count is zero; the caller then skips the form.
        return "";
    }
    /// <summary>
    /// Works out the prior year in two spellings from the session year, builds the extra condition,
    /// and passes everything to ImportFromPreviousYear_2 for one form.
    /// </summary>
    private void PreviousYearImport_2(string uCompID, string nClientId, string nIsconsolidate, string nUserID, string Query1, string sFormNumber)
    {
        // Each session year maps to the prior year in both spellings, one hyphenated and one not.
        // For example, "20182019" gives year = "20172018" and yearP = "2017-2018". Any other
        // session year leaves both fields at whatever they last held.
        if (Session["FinYear"].ToString() == "2015-2016")
        {
            yearP = "20142015";
            year = "2014-2015";
        }
        if (Session["FinYear"].ToString() == "20162017")
        {
            yearP = "2015-2016";
            year = "20152016";
        }
        if (Session["FinYear"].ToString() == "2017-2018")
        {
            yearP = "20162017";
            year = "2016-2017";
        }
        if (Session["FinYear"].ToString() == "2018-2019")
        {
            yearP = "2017-2018";
            year = "20172018";
        }
        if (Session["FinYear"].ToString() == "20182019")
        {
            yearP = "2017-2018";
            year = "20172018";
        }
        // This is an extra OR clause handed to the stored procedure as text. It starts with " Or"
        // so it can be appended to the procedure's own condition, and it matches the client's rows
        // under yearP.
        Query1 = " Or (nclientID=" + nClientId + " and nIsConsolidate='" + nIsconsolidate + "' and uCompId='" + uCompID + "' and sFinYear='" + yearP + "')";
        // sFinYear receives the compact spelling and sFinYearPC the hyphenated one.
        ImportFromPreviousYear_2(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }
    /// <summary>
    /// This runs after either main pass. Rows of 400101 still tagged '20172018' are moved to
    /// '20272028', so they no longer match either year.
    /// </summary>
    void RemoveGeneralInfo()
    {
        // Like the other clean-up steps, this relies on uCompID and nClientId having been set by
        // the worker method that calls it.
        objMain = new clsDBOperation();
        // The sresult texts in the clean-up steps are never passed to SetContent, so the browser
        // keeps showing the last progress message until the finish text arrives.
        sresult = "Processing Clean up Step 1 ......";
        // The rows are relabelled, not deleted, and the target label is fixed. A second run moves
        // any new '20172018' rows to the same label next to the earlier ones.
        objMain.ExecuteNonQuery("update tblsynew400101 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        sresult = "Processing Clean up Step 1 Done";

    }

    /// <summary>
    /// The sFormNumber argument is not used; the list of tables is fixed.
    /// </summary>
    void RemoveDirectorEntries(string sFormNumber)
    {
        objMain = new clsDBOperation();
        sresult = "Processing Clean up Step 2 ...";
        // The seventeen detail tables 400401 to 400417 each get the same move, one call per table.
        // If a call throws, the earlier tables stay moved, the remaining ones, including the
        // 400400 fold below, are not run, and the worker ends through GuardedThread.
        objMain.ExecuteNonQuery("update tblsynew400401 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400402 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400403 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400404 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400405 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400406 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400407 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400408 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400409 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400410 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400411 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400412 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400413 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400414 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400415 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400416 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update tblsynew400417 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        // This runs after the '20172018' moves. It folds rows marked '20282029' or '2018-2019' in
        // the Directors Report header table into '20182019'.
        objMain.ExecuteNonQuery("update tblsynew400400 set sFinYear ='20182019'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20282029','2018-2019') ");


        sresult = "Processing Clean up Step 2 Done";

    }

    /// <summary>
    /// The auditor tables get the same treatment as the director tables: the detail tables move
    /// '20172018' rows away, and the header table folds in the marker and hyphenated rows.
    /// </summary>
    void RemoveAuditorEntries(string sFormNumber)
    {
        objMain = new clsDBOperation();
        sresult = "Processing Clean up Step 3";
        // Only the two detail tables, 400201 and 400202, are moved away from '20172018'. Header
        // table 400200 is handled on the next line.
        objMain.ExecuteNonQuery("update  tblsynew400201 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        objMain.ExecuteNonQuery("update  tblsynew400202 set sFinYear ='20272028'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20172018') ");
        // After this statement, 400200 holds no rows for this company and client under '20282029'
        // or '2018-2019'.
        objMain.ExecuteNonQuery("update  tblsynew400200 set sFinYear ='20182019'  Where  ucompid = '" + uCompID + "' and nclientid = '" + nClientId + "' and sFinYear in(  '20282029','2018-2019') ");

        sresult = "Processing Clean up Step 3 Done";

    }


    /// <summary>
    /// The grid is built from the same array the current-year pass uses, so it lists exactly the
    /// 139 tables that pass can update.
    /// </summary>
    protected void Bind_CheckList()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("Select");
        dt.Columns.Add("SerialNo");
        dt.Columns.Add("FormNo");
        dt.Columns.Add("FormName");
        dt.Columns.Add("sTable");
        string[,] CurrentYeatData = GetCurrentYearDataArray();

        // GetUpperBound(0) is 138 for the 139-row array, so the loop covers every row, including
        // the footnote and text-block rows.
        for (int i = 0; i <= CurrentYeatData.GetUpperBound(0); i++)
        {
            DataRow dr = dt.NewRow();
            dr["Select"] = "";
            dr["SerialNo"] = CurrentYeatData[i, 0];
            dr["FormNo"] = CurrentYeatData[i, 1];
            dr["FormName"] = CurrentYeatData[i, 2];
            dr["sTable"] = CurrentYeatData[i, 3];
            dt.Rows.Add(dr);
        }

        GridView1.DataSource = dt;
        GridView1.DataBind();
        // Column 4 is hidden only after DataBind, because the columns are created by the binding.
        GridView1.Columns[4].Visible = false;
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        for (int i = 0; i <= 10; i++)
        {
        }

    }

    /// <summary>
    /// This walks the grid rows and reads checkboxes with the ID chkCtrl in the first cell; it
    /// sleeps one second per checked row on the request thread.
    /// </summary>
    protected void ProcessRecords()
    {
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            GridViewRow gvr = GridView1.Rows[i];
            CheckBox cb = (gvr.Cells[0].FindControl("chkCtrl") as CheckBox);
            if (cb.Checked)
            {
                Thread.Sleep(1000);
            }

        }
        processComplete = true;
        Timer1.Enabled = false;
        Button1.Enabled = true;
    }

    /// <summary>
    /// This fires on each timer postback. The labels update only while this session has a run in
    /// progress, and the redirect happens once the worker has written the finish message.
    /// </summary>
    protected void Timer1_Tick(object sender, EventArgs e)
    {
        // The "as string" cast gives null when this session has no entry. That is the case before
        // the first run and after a finished run has been handled.
        string sContent = sessionContent[Session.SessionID] as string;
        if (sContent != null)
        {

            lablel2.Text = "You will be automatically redirected to the home page when process completes, Please donot close this page";
            lablel2.BackColor = System.Drawing.Color.Yellow;
            // lable1 shows the stored text as it is: "processing...", a progress line, or the
            // finish text.
            lable1.Text = sContent;
        }

        // Calling Equals on the constant rather than on sContent means a null sContent does not
        // throw. It simply compares unequal, and the tick ends with nothing else done.
        if (processCompleteMsg.Equals(sContent))
        {
            // The entry is removed before the redirect. Otherwise a later visit to this page in
            // the same session would find the finish text on its first tick and redirect at once.
            sessionContent.Remove(Session.SessionID);
            Timer1.Enabled = false;
            Button1.Enabled = true;
            Button2.Enabled = true;
            // The five-second sleep blocks this postback before the redirect, so the finish
            // message stays visible; Response.Redirect then ends the response.
            Thread.Sleep(5000);
            Response.Redirect("~/Forms/home.aspx");

        }

    }

    /// <summary>
    /// This holds 36 rows with the columns serial number, form number, display name and table name.
    /// Row order must match AFormNumber in ProcessPreviousYearRepair.
    /// </summary>
    public string[,] GetPreviousYearData()
    {
        // Rebuilt on each call. Column 0 holds a one-based serial number kept as text, and column
        // 1 repeats the AFormNumber value at the same index.
        string[,] PreviousYeatData = new string[36, 4];
        PreviousYeatData[0, 0] = "1";
        PreviousYeatData[0, 1] = "100100";
        PreviousYeatData[0, 2] = "Balance sheet";
        PreviousYeatData[0, 3] = "tblsynew100100";

        PreviousYeatData[1, 0] = "2";
        PreviousYeatData[1, 1] = "100200";
        PreviousYeatData[1, 2] = "Profit & Loss Statement";
        PreviousYeatData[1, 3] = "tblsynew100200";

        PreviousYeatData[2, 0] = "3";
        PreviousYeatData[2, 1] = "100300";
        PreviousYeatData[2, 2] = "Cash flow statement , direct";
        PreviousYeatData[2, 3] = "tblsynew100300";

        PreviousYeatData[3, 0] = "4";
        PreviousYeatData[3, 1] = "100400";
        PreviousYeatData[3, 2] = "Cash flow statement , indirect";
        PreviousYeatData[3, 3] = "tblsynew100400";

        PreviousYeatData[4, 0] = "5";
        PreviousYeatData[4, 1] = "200100";
        PreviousYeatData[4, 2] = "Notes - Share capital";
        PreviousYeatData[4, 3] = "tblsynew200100";


        PreviousYeatData[5, 0] = "6";
        PreviousYeatData[5, 1] = "200200";
        PreviousYeatData[5, 2] = "Notes - Reserves and surplus";
        PreviousYeatData[5, 3] = "tblsynew200200";

        PreviousYeatData[6, 0] = "7";
        PreviousYeatData[6, 1] = "200300";
        PreviousYeatData[6, 2] = "Notes - Borrowings";
        PreviousYeatData[6, 3] = "tblsynew200300";

        PreviousYeatData[7, 0] = "8";
        PreviousYeatData[7, 1] = "200400";
        PreviousYeatData[7, 2] = "Notes - Non current investments";
        PreviousYeatData[7, 3] = "tblsynew200400";


        PreviousYeatData[8, 0] = "9";
        PreviousYeatData[8, 1] = "200500";
        PreviousYeatData[8, 2] = "Notes - Current investments";
        PreviousYeatData[8, 3] = "tblsynew200500";

        PreviousYeatData[9, 0] = "10";
        PreviousYeatData[9, 1] = "200600";
        PreviousYeatData[9, 2] = "Notes - Subclassification";
        PreviousYeatData[9, 3] = "tblsynew200600";

        PreviousYeatData[10, 0] = "11";
        PreviousYeatData[10, 1] = "200700";
        PreviousYeatData[10, 2] = "Notes - Additional disclosures ";
        PreviousYeatData[10, 3] = "tblsynew200700";

        PreviousYeatData[11, 0] = "12";
        PreviousYeatData[11, 1] = "200800";
        PreviousYeatData[11, 2] = "Notes - Accounting policies";
        PreviousYeatData[11, 3] = "tblsynew200800";

        PreviousYeatData[12, 0] = "13";
        PreviousYeatData[12, 1] = "200900";
        PreviousYeatData[12, 2] = "Notes - Events occuring after Balance Sheet";
        PreviousYeatData[12, 3] = "tblsynew200900";

        PreviousYeatData[13, 0] = "14";
        PreviousYeatData[13, 1] = "201000";
        PreviousYeatData[13, 2] = "Notes - Tangible assets";
        PreviousYeatData[13, 3] = "tblsynew201000";

        PreviousYeatData[14, 0] = "15";
        PreviousYeatData[14, 1] = "201100";
        PreviousYeatData[14, 2] = "Notes - Intangible assets";
        PreviousYeatData[14, 3] = "tblsynew201100";


        PreviousYeatData[15, 0] = "16";
        PreviousYeatData[15, 1] = "201200";
        PreviousYeatData[15, 2] = "Notes - Employee benefits";
        PreviousYeatData[15, 3] = "tblsynew201200";

        PreviousYeatData[16, 0] = "17";
        PreviousYeatData[16, 1] = "201300";
        PreviousYeatData[16, 2] = "Notes - Segments";
        PreviousYeatData[16, 3] = "tblsynew201300";

        PreviousYeatData[17, 0] = "18";
        PreviousYeatData[17, 1] = "201400";
        PreviousYeatData[17, 2] = "Notes - Leases";
        PreviousYeatData[17, 3] = "tblsynew201400";

        PreviousYeatData[18, 0] = "19";
        PreviousYeatData[18, 1] = "201500";
        PreviousYeatData[18, 2] = "Notes - Impairment";
        PreviousYeatData[18, 3] = "tblsynew201500";

        PreviousYeatData[19, 0] = "20";
        PreviousYeatData[19, 1] = "201600";
        PreviousYeatData[19, 2] = "Notes - Related party";
        PreviousYeatData[19, 3] = "tblsynew201600";

        PreviousYeatData[20, 0] = "21";
        PreviousYeatData[20, 1] = "201700";
        PreviousYeatData[20, 2] = "Notes - Government grants";
        PreviousYeatData[20, 3] = "tblsynew201700";


        PreviousYeatData[21, 0] = "22";
        PreviousYeatData[21, 1] = "201800";
        PreviousYeatData[21, 2] = "Notes - Borrowing cost";
        PreviousYeatData[21, 3] = "tblsynew201800";


        PreviousYeatData[22, 0] = "23";
        PreviousYeatData[22, 1] = "201900";
        PreviousYeatData[22, 2] = "Notes - Income taxes";
        PreviousYeatData[22, 3] = "tblsynew201900";


        PreviousYeatData[23, 0] = "24";
        PreviousYeatData[23, 1] = "202000";
        PreviousYeatData[23, 2] = "Notes - Discontinuing operations";
        PreviousYeatData[23, 3] = "tblsynew202000";


        PreviousYeatData[24, 0] = "25";
        PreviousYeatData[24, 1] = "202100";
        PreviousYeatData[24, 2] = "Notes - Other provisions , contingent liabilities and contingent assets";
        PreviousYeatData[24, 3] = "tblsynew202100";


        PreviousYeatData[25, 0] = "26";
        PreviousYeatData[25, 1] = "202200";
        PreviousYeatData[25, 2] = "Notes - Effects of changes in foreign exchange rates";
        PreviousYeatData[25, 3] = "tblsynew202200";

        // Form 202700 follows 202200 directly here, matching the gap in AFormNumber at the same
        // position.
        PreviousYeatData[26, 0] = "27";
        PreviousYeatData[26, 1] = "202700";
        PreviousYeatData[26, 2] = "Notes - Cash flow statements";
        PreviousYeatData[26, 3] = "tblsynew202700";

        PreviousYeatData[27, 0] = "28";
        PreviousYeatData[27, 1] = "300100";
        PreviousYeatData[27, 2] = "Notes - Revenue";
        PreviousYeatData[27, 3] = "tblsynew300100";

        PreviousYeatData[28, 0] = "29";
        PreviousYeatData[28, 1] = "300200";
        PreviousYeatData[28, 2] = "Notes - Construction contracts";
        PreviousYeatData[28, 3] = "tblsynew300200";

        PreviousYeatData[29, 0] = "30";
        PreviousYeatData[29, 1] = "300300";
        PreviousYeatData[29, 2] = "Notes - Earnings per share";
        PreviousYeatData[29, 3] = "tblsynew300300";

        PreviousYeatData[30, 0] = "31";
        PreviousYeatData[30, 1] = "300400";
        PreviousYeatData[30, 2] = "Notes - Employee share based payments";
        PreviousYeatData[30, 3] = "tblsynew300400";

        PreviousYeatData[31, 0] = "32";
        PreviousYeatData[31, 1] = "300500";
        PreviousYeatData[31, 2] = "Notes - Subclassification and notes on income and expenses";
        PreviousYeatData[31, 3] = "tblsynew300500";

        PreviousYeatData[32, 0] = "33";
        PreviousYeatData[32, 1] = "300600";
        PreviousYeatData[32, 2] = "Notes - Additional information statement of profit and loss";
        PreviousYeatData[32, 3] = "tblsynew300600";

        // Form 300800 follows 300600 directly, matching AFormNumber, which has no 300700.
        PreviousYeatData[33, 0] = "34";
        PreviousYeatData[33, 1] = "300800";
        PreviousYeatData[33, 2] = "Notes - Disclosures pertaining to real estate enterprises";
        PreviousYeatData[33, 3] = "tblsynew300800";

        PreviousYeatData[34, 0] = "35";
        PreviousYeatData[34, 1] = "300900";
        PreviousYeatData[34, 2] = "Notes - Financial instruments";
        PreviousYeatData[34, 3] = "tblsynew300900";

        // General Information is the last row and the only 400xxx form in this list. The auditors
        // and directors report forms appear only in the current-year array.
        PreviousYeatData[35, 0] = "36";
        PreviousYeatData[35, 1] = "400100";
        PreviousYeatData[35, 2] = "General Information";
        PreviousYeatData[35, 3] = "tblsynew400100";
        return PreviousYeatData;

    }
    /// <summary>
    /// This holds 139 rows with the columns serial number, form number, display name and table
    /// name. Column 3 is concatenated into SQL in IsValidCurrentYear20182019, and row i must
    /// correspond to Query[i].
    /// </summary>
    private string[,] GetCurrentYearDataArray()
    {


        // Rebuilt on each call. The serial numbers in column 0 run from "1" to "139", always one
        // more than the row index.
        string[,] CurrentYeatData = new string[139, 4];
        CurrentYeatData[0, 0] = "1";
        CurrentYeatData[0, 1] = "100100";
        CurrentYeatData[0, 2] = "Balance sheet";
        CurrentYeatData[0, 3] = "tblsynew100100";

        CurrentYeatData[1, 0] = "2";
        CurrentYeatData[1, 1] = "100200";
        CurrentYeatData[1, 2] = "Profit & Loss Statement";
        CurrentYeatData[1, 3] = "tblsynew100200";

        CurrentYeatData[2, 0] = "3";
        CurrentYeatData[2, 1] = "100300";
        CurrentYeatData[2, 2] = "Cash flow statement , direct";
        CurrentYeatData[2, 3] = "tblsynew100300";

        CurrentYeatData[3, 0] = "4";
        CurrentYeatData[3, 1] = "100400";
        CurrentYeatData[3, 2] = "Cash flow statement , indirect";
        CurrentYeatData[3, 3] = "tblsynew100400";

        CurrentYeatData[4, 0] = "5";
        CurrentYeatData[4, 1] = "200100";
        CurrentYeatData[4, 2] = "Notes - Share capital";
        CurrentYeatData[4, 3] = "tblsynew200100";


        // Detail tables follow their header form, so rows 5 and 6 come right after header 200100
        // at row 4. Their form numbers differ from the header's only in the last two digits.
        CurrentYeatData[5, 0] = "6";
        CurrentYeatData[5, 1] = "200101";
        CurrentYeatData[5, 2] = "Disclosure of classes of share capital [Table]";
        CurrentYeatData[5, 3] = "tblsynew200101";


        CurrentYeatData[6, 0] = "7";
        CurrentYeatData[6, 1] = "200102";
        CurrentYeatData[6, 2] = "Disclosure of shareholding more than five per cent in company [Table]";
        CurrentYeatData[6, 3] = "tblsynew200102";

        CurrentYeatData[7, 0] = "8";
        CurrentYeatData[7, 1] = "200200";
        CurrentYeatData[7, 2] = "Notes - Reserves and surplus";
        CurrentYeatData[7, 3] = "tblsynew200200";

        CurrentYeatData[8, 0] = "9";
        CurrentYeatData[8, 1] = "200201";
        CurrentYeatData[8, 2] = "Statement of changes in reserves [Table]";
        CurrentYeatData[8, 3] = "tblsynew200201";

        CurrentYeatData[9, 0] = "10";
        CurrentYeatData[9, 1] = "200300";
        CurrentYeatData[9, 2] = "Notes - Borrowings";
        CurrentYeatData[9, 3] = "tblsynew200300";


        CurrentYeatData[10, 0] = "11";
        CurrentYeatData[10, 1] = "200301";
        CurrentYeatData[10, 2] = "Classification of borrowings [Table]";
        CurrentYeatData[10, 3] = "tblsynew200301";


        CurrentYeatData[11, 0] = "12";
        CurrentYeatData[11, 1] = "200302";
        CurrentYeatData[11, 2] = "Details of bonds or debentures [Table]";
        CurrentYeatData[11, 3] = "tblsynew200302";

        CurrentYeatData[12, 0] = "13";
        CurrentYeatData[12, 1] = "200400";
        CurrentYeatData[12, 2] = "Notes - Non current investments";
        CurrentYeatData[12, 3] = "tblsynew200400";

        CurrentYeatData[13, 0] = "14";
        CurrentYeatData[13, 1] = "200401";
        CurrentYeatData[13, 2] = "Details of non-current investments [Table]";
        CurrentYeatData[13, 3] = "tblsynew200401";

        CurrentYeatData[14, 0] = "15";
        CurrentYeatData[14, 1] = "200500";
        CurrentYeatData[14, 2] = "Notes - Current investments";
        CurrentYeatData[14, 3] = "tblsynew200500";


        CurrentYeatData[15, 0] = "16";
        CurrentYeatData[15, 1] = "200501";
        CurrentYeatData[15, 2] = "Details of current investments [Table]";
        CurrentYeatData[15, 3] = "tblsynew200501";

        CurrentYeatData[16, 0] = "17";
        CurrentYeatData[16, 1] = "200600";
        CurrentYeatData[16, 2] = "Notes - Subclassification";
        CurrentYeatData[16, 3] = "tblsynew200600";


        CurrentYeatData[17, 0] = "18";
        CurrentYeatData[17, 1] = "200601";
        CurrentYeatData[17, 2] = "Disclosure of breakup of provisions [Table]";
        CurrentYeatData[17, 3] = "tblsynew200601";


        CurrentYeatData[18, 0] = "19";
        CurrentYeatData[18, 1] = "200602";
        CurrentYeatData[18, 2] = "Disclosure of details of producing properties [Table]";
        CurrentYeatData[18, 3] = "tblsynew200602";


        CurrentYeatData[19, 0] = "20";
        CurrentYeatData[19, 1] = "200603";
        CurrentYeatData[19, 2] = "Disclosure of details of pre-producing properties [Table]";
        CurrentYeatData[19, 3] = "tblsynew200603";


        CurrentYeatData[20, 0] = "21";
        CurrentYeatData[20, 1] = "200604";
        CurrentYeatData[20, 2] = "Loans and advances [Table]";
        CurrentYeatData[20, 3] = "tblsynew200604";


        CurrentYeatData[21, 0] = "22";
        CurrentYeatData[21, 1] = "200605";
        CurrentYeatData[21, 2] = "Long-term trade receivables [Table]";
        CurrentYeatData[21, 3] = "tblsynew200605";


        CurrentYeatData[22, 0] = "23";
        CurrentYeatData[22, 1] = "200606";
        CurrentYeatData[22, 2] = "Classification of inventories [Table]";
        CurrentYeatData[22, 3] = "tblsynew200606";


        CurrentYeatData[23, 0] = "24";
        CurrentYeatData[23, 1] = "200607";
        CurrentYeatData[23, 2] = "Subclassification of trade receivables [Table]";
        CurrentYeatData[23, 3] = "tblsynew200607";


        CurrentYeatData[24, 0] = "25";
        CurrentYeatData[24, 1] = "200608";
        CurrentYeatData[24, 2] = "Disclosure of details of balances with banks [Table]";
        CurrentYeatData[24, 3] = "tblsynew200608";


        CurrentYeatData[25, 0] = "26";
        CurrentYeatData[25, 1] = "200609";
        CurrentYeatData[25, 2] = "Disclosure of details of balances with foreign banks [Table]";
        CurrentYeatData[25, 3] = "tblsynew200609";


        CurrentYeatData[26, 0] = "27";
        CurrentYeatData[26, 1] = "200700";
        CurrentYeatData[26, 2] = "Notes - Additional disclosures ";
        CurrentYeatData[26, 3] = "tblsynew200700";


        CurrentYeatData[27, 0] = "28";
        CurrentYeatData[27, 1] = "200701";
        CurrentYeatData[27, 2] = "Details of disclosures required under MSMED Act 2006 [Table]";
        CurrentYeatData[27, 3] = "tblsynew200701";


        CurrentYeatData[28, 0] = "29";
        CurrentYeatData[28, 1] = "200702";
        CurrentYeatData[28, 2] = "Details of shareholding pattern of promoters and public [Table]";
        CurrentYeatData[28, 3] = "tblsynew200702";


        CurrentYeatData[29, 0] = "30";
        CurrentYeatData[29, 1] = "200703";
        CurrentYeatData[29, 2] = "Details of acquisition and disposal of investments [Table]";
        CurrentYeatData[29, 3] = "tblsynew200703";


        CurrentYeatData[30, 0] = "31";
        CurrentYeatData[30, 1] = "200800";
        CurrentYeatData[30, 2] = "Notes - Accounting policies";
        CurrentYeatData[30, 3] = "tblsynew200800";


        CurrentYeatData[31, 0] = "32";
        CurrentYeatData[31, 1] = "200900";
        CurrentYeatData[31, 2] = "Notes - Events occuring after Balance Sheet";
        CurrentYeatData[31, 3] = "tblsynew200900";


        CurrentYeatData[32, 0] = "33";
        CurrentYeatData[32, 1] = "201000";
        CurrentYeatData[32, 2] = "Notes - Tangible assets";
        CurrentYeatData[32, 3] = "tblsynew201000";


        CurrentYeatData[33, 0] = "34";
        CurrentYeatData[33, 1] = "201001";
        CurrentYeatData[33, 2] = "Disclosure of tangible assets [Table]";
        CurrentYeatData[33, 3] = "tblsynew201001";


        CurrentYeatData[34, 0] = "35";
        CurrentYeatData[34, 1] = "201002";
        CurrentYeatData[34, 2] = "Disclosure of additional information tangible assets [Table]";
        CurrentYeatData[34, 3] = "tblsynew201002";


        CurrentYeatData[35, 0] = "36";
        CurrentYeatData[35, 1] = "201100";
        CurrentYeatData[35, 2] = "Notes - Intangible assets";
        CurrentYeatData[35, 3] = "tblsynew201100";


        CurrentYeatData[36, 0] = "37";
        CurrentYeatData[36, 1] = "201101";
        CurrentYeatData[36, 2] = "Disclosure of intangible assets [Table]";
        
        CurrentYeatData[36, 3] = "tblsynew201101";


        CurrentYeatData[37, 0] = "38";
        CurrentYeatData[37, 1] = "201102";
        CurrentYeatData[37, 2] = "Disclosure of additional information intangible assets [Table]";        
        CurrentYeatData[37, 3] = "tblsynew201102";

        CurrentYeatData[38, 0] = "39";
        CurrentYeatData[38, 1] = "201103";
        CurrentYeatData[38, 2] = "Disclosure of information on material individual intangible assets [Table]";        
        CurrentYeatData[38, 3] = "tblsynew201103";


        CurrentYeatData[39, 0] = "40";
        CurrentYeatData[39, 1] = "201200";
        CurrentYeatData[39, 2] = "Notes - Employee benefits";        
        CurrentYeatData[39, 3] = "tblsynew201200";


        CurrentYeatData[40, 0] = "41";
        CurrentYeatData[40, 1] = "201201";
        CurrentYeatData[40, 2] = "Disclosure of defined benefit plans [Table]";        
        CurrentYeatData[40, 3] = "tblsynew201201";


        CurrentYeatData[41, 0] = "42";
        CurrentYeatData[41, 1] = "201300";
        CurrentYeatData[41, 2] = "Notes - Segments";        
        CurrentYeatData[41, 3] = "tblsynew201300";


        CurrentYeatData[42, 0] = "43";
        CurrentYeatData[42, 1] = "201301";
        CurrentYeatData[42, 2] = "Disclosure of primary reportable segments [Table]";        
        CurrentYeatData[42, 3] = "tblsynew201301";


        CurrentYeatData[43, 0] = "44";
        CurrentYeatData[43, 1] = "201302";
        CurrentYeatData[43, 2] = "Disclosure of secondary reportable segments [Table]";        
        CurrentYeatData[43, 3] = "tblsynew201302";


        CurrentYeatData[44, 0] = "45";
        CurrentYeatData[44, 1] = "201303";
        CurrentYeatData[44, 2] = "Additional geographical disclosure of revenue from customers based on customer location [Table]";        
        CurrentYeatData[44, 3] = "tblsynew201303";


        CurrentYeatData[45, 0] = "46";
        CurrentYeatData[45, 1] = "201304";
        CurrentYeatData[45, 2] = "Additional geographical disclosure of details on assets based on location of assets [Table]";        
        CurrentYeatData[45, 3] = "tblsynew201304";


        CurrentYeatData[46, 0] = "47";
        CurrentYeatData[46, 1] = "201400";
        CurrentYeatData[46, 2] = "Notes - Leases";        
        CurrentYeatData[46, 3] = "tblsynew201400";

        CurrentYeatData[47, 0] = "48";
        CurrentYeatData[47, 1] = "201401";
        CurrentYeatData[47, 2] = "Disclosure of minimum finance lease payments and present value by lessee [Table]";        
        CurrentYeatData[47, 3] = "tblsynew201401";


        CurrentYeatData[48, 0] = "49";
        CurrentYeatData[48, 1] = "201402";
        CurrentYeatData[48, 2] = "Disclosure of minimum operating lease payments by lessee [Table]";        
        CurrentYeatData[48, 3] = "tblsynew201402";


        CurrentYeatData[49, 0] = "50";
        CurrentYeatData[49, 1] = "201403";
        CurrentYeatData[49, 2] = "Disclosure of gross investment in lease and present value of minimum lease payments receivable in finance lease by lessor [Table]";        
        CurrentYeatData[49, 3] = "tblsynew201403";


        CurrentYeatData[50, 0] = "51";
        CurrentYeatData[50, 1] = "201404";
        CurrentYeatData[50, 2] = "Disclosure of future minimum lease payments receivable under non cancellable operating leases by lessor [Table]";        
        CurrentYeatData[50, 3] = "tblsynew201404";


        CurrentYeatData[51, 0] = "52";
        CurrentYeatData[51, 1] = "201500";
        CurrentYeatData[51, 2] = "Notes - Impairment";        
        CurrentYeatData[51, 3] = "tblsynew201500";


        CurrentYeatData[52, 0] = "53";
        CurrentYeatData[52, 1] = "201501";
        CurrentYeatData[52, 2] = "Disclosure of impairment loss and reversal of impairment loss [Table]";        
        CurrentYeatData[52, 3] = "tblsynew201501";


        CurrentYeatData[53, 0] = "54";
        CurrentYeatData[53, 1] = "201502";
        CurrentYeatData[53, 2] = "Disclosure of impairment of assets in primary segment disclosure format [Table]";        
        CurrentYeatData[53, 3] = "tblsynew201502";


        CurrentYeatData[54, 0] = "55";
        CurrentYeatData[54, 1] = "201503";
        CurrentYeatData[54, 2] = "Disclosure of impairment loss recognised or reversed [Table]";        
        CurrentYeatData[54, 3] = "tblsynew201503";


        CurrentYeatData[55, 0] = "56";
        CurrentYeatData[55, 1] = "201600";
        CurrentYeatData[55, 2] = "Notes - Related party";        
        CurrentYeatData[55, 3] = "tblsynew201600";


        CurrentYeatData[56, 0] = "57";
        CurrentYeatData[56, 1] = "201601";
        CurrentYeatData[56, 2] = "Disclosure of relationship and transactions between related parties [Table]";        
        CurrentYeatData[56, 3] = "tblsynew201601";


        CurrentYeatData[57, 0] = "58";
        CurrentYeatData[57, 1] = "201700";
        CurrentYeatData[57, 2] = "Notes - Government grants";        
        CurrentYeatData[57, 3] = "tblsynew201700";

        CurrentYeatData[58, 0] = "59";
        CurrentYeatData[58, 1] = "201800";
        CurrentYeatData[58, 2] = "Notes - Borrowing cost";        
        CurrentYeatData[58, 3] = "tblsynew201800";


        CurrentYeatData[59, 0] = "60";
        CurrentYeatData[59, 1] = "201900";
        CurrentYeatData[59, 2] = "Notes - Income taxes";        
        CurrentYeatData[59, 3] = "tblsynew201900";

        CurrentYeatData[60, 0] = "61";
        CurrentYeatData[60, 1] = "202000";
        CurrentYeatData[60, 2] = "Notes - Discontinuing operations";        
        CurrentYeatData[60, 3] = "tblsynew202000";


        CurrentYeatData[61, 0] = "62";
        CurrentYeatData[61, 1] = "202001";
        CurrentYeatData[61, 2] = "Disclosure of discontinuing operations [Table]";        
        CurrentYeatData[61, 3] = "tblsynew202001";


        CurrentYeatData[62, 0] = "63";
        CurrentYeatData[62, 1] = "202100";
        CurrentYeatData[62, 2] = "Notes - Other provisions , contingent liabilities and contingent assets";        
        CurrentYeatData[62, 3] = "tblsynew202100";


        CurrentYeatData[63, 0] = "64";
        CurrentYeatData[63, 1] = "202101";
        CurrentYeatData[63, 2] = "Disclosure of other provisions [Table]";        
        CurrentYeatData[63, 3] = "tblsynew202101";


        CurrentYeatData[64, 0] = "65";
        CurrentYeatData[64, 1] = "202102";
        CurrentYeatData[64, 2] = "Disclosure of contingent liabilities [Table]";        
        CurrentYeatData[64, 3] = "tblsynew202102";


        CurrentYeatData[65, 0] = "66";
        CurrentYeatData[65, 1] = "202200";
        CurrentYeatData[65, 2] = "Notes - Effects of changes in foreign exchange rates";        
        CurrentYeatData[65, 3] = "tblsynew202200";


        // Forms 202300 to 202602 and 202800 to 202803 in this part of the array have no entry in
        // the previous-year list; form 202700 at row 79 does.
        CurrentYeatData[66, 0] = "67";
        CurrentYeatData[66, 1] = "202300";
        CurrentYeatData[66, 2] = "Notes - Amalgamation";        
        CurrentYeatData[66, 3] = "tblsynew202300";

        CurrentYeatData[67, 0] = "68";
        CurrentYeatData[67, 1] = "202301";
        CurrentYeatData[67, 2] = "Disclosure of amalgamations [Table]";       
        CurrentYeatData[67, 3] = "tblsynew202301";


        CurrentYeatData[68, 0] = "69";
        CurrentYeatData[68, 1] = "202400";
        CurrentYeatData[68, 2] = "Notes - Investments in associates";       
        CurrentYeatData[68, 3] = "tblsynew202400";

        CurrentYeatData[69, 0] = "70";
        CurrentYeatData[69, 1] = "202401";
        CurrentYeatData[69, 2] = "Description of information of associates [Table]";       
        CurrentYeatData[69, 3] = "tblsynew202401";


        CurrentYeatData[70, 0] = "71";
        CurrentYeatData[70, 1] = "202402";
        CurrentYeatData[70, 2] = "Details of associates which are yet to commence operations [Table]";       
        CurrentYeatData[70, 3] = "tblsynew202402";


        CurrentYeatData[71, 0] = "72";
        CurrentYeatData[71, 1] = "202403";
        CurrentYeatData[71, 2] = "Details of associates liquidated or sold during year [Table]";        
        CurrentYeatData[71, 3] = "tblsynew202403";


        CurrentYeatData[72, 0] = "73";
        CurrentYeatData[72, 1] = "202500";
        CurrentYeatData[72, 2] = "Notes - Financial reporting of interests in joint ventures";        
        CurrentYeatData[72, 3] = "tblsynew202500";


        CurrentYeatData[73, 0] = "74";
        CurrentYeatData[73, 1] = "202501";
        CurrentYeatData[73, 2] = "Disclosure of interests in significant joint ventures [Table]";        
        CurrentYeatData[73, 3] = "tblsynew202501";


        CurrentYeatData[74, 0] = "75";
        CurrentYeatData[74, 1] = "202502";
        CurrentYeatData[74, 2] = "Details of joint ventures which are yet to commence operations [Table]";        
        CurrentYeatData[74, 3] = "tblsynew202502";


        CurrentYeatData[75, 0] = "76";
        CurrentYeatData[75, 1] = "202503";
        CurrentYeatData[75, 2] = "Details of joint ventures Liquidated Or Sold During Year [Table]";        
        CurrentYeatData[75, 3] = "tblsynew202503";


        CurrentYeatData[76, 0] = "77";
        CurrentYeatData[76, 1] = "202600";
        CurrentYeatData[76, 2] = "Notes - Consolidated financial statements";        
        CurrentYeatData[76, 3] = "tblsynew202600";
        

        CurrentYeatData[77, 0] = "78";
        CurrentYeatData[77, 1] = "202601";
        CurrentYeatData[77, 2] = "Disclosure of details of subsidiaries [Table]";        
        CurrentYeatData[77, 3] = "tblsynew202601";
        

        CurrentYeatData[78, 0] = "79";
        CurrentYeatData[78, 1] = "202602";
        CurrentYeatData[78, 2] = "Disclosure of details of entities consolidated [Table]";        
        CurrentYeatData[78, 3] = "tblsynew202602";
        

        CurrentYeatData[79, 0] = "80";
        CurrentYeatData[79, 1] = "202700";
        CurrentYeatData[79, 2] = "Notes - Cash flow statements";        
        CurrentYeatData[79, 3] = "tblsynew202700";

        CurrentYeatData[80, 0] = "81";
        CurrentYeatData[80, 1] = "202800";
        CurrentYeatData[80, 2] = "Notes - Subsidiary information";       
        CurrentYeatData[80, 3] = "tblsynew202800";

        CurrentYeatData[81, 0] = "82";
        CurrentYeatData[81, 1] = "202801";
        CurrentYeatData[81, 2] = "Details of subsidiaries [Table]";       
        CurrentYeatData[81, 3] = "tblsynew202801";

        CurrentYeatData[82, 0] = "83";
        CurrentYeatData[82, 1] = "202802";
        CurrentYeatData[82, 2] = "Details of subsidiaries which are yet to commence operations [Table]";       
        CurrentYeatData[82, 3] = "tblsynew202802";


        CurrentYeatData[83, 0] = "84";
        CurrentYeatData[83, 1] = "202803";
        CurrentYeatData[83, 2] = "Details of Subsidiaries liquidated or sold during year [Table]";       
        CurrentYeatData[83, 3] = "tblsynew202803";


        // Rows 84 to 105 are the 300xxx forms, matching Query[84] to Query[105] in the
        // current-year pass.
        CurrentYeatData[84, 0] = "85";
        CurrentYeatData[84, 1] = "300100";
        CurrentYeatData[84, 2] = "Notes - Revenue";        
        CurrentYeatData[84, 3] = "tblsynew300100";


        CurrentYeatData[85, 0] = "86";
        CurrentYeatData[85, 1] = "300200";
        CurrentYeatData[85, 2] = "Notes - Construction contracts";        
        CurrentYeatData[85, 3] = "tblsynew300200";


        CurrentYeatData[86, 0] = "87";
        CurrentYeatData[86, 1] = "300300";
        CurrentYeatData[86, 2] = "Notes - Earnings per share";        
        CurrentYeatData[86, 3] = "tblsynew300300";


        CurrentYeatData[87, 0] = "88";
        CurrentYeatData[87, 1] = "300400";
        CurrentYeatData[87, 2] = "Notes - Employee share based payments";        
        CurrentYeatData[87, 3] = "tblsynew300400";

        CurrentYeatData[88, 0] = "89";
        CurrentYeatData[88, 1] = "300401";
        CurrentYeatData[88, 2] = "Disclosure of terms and conditions of employee share-based payment arrangement [Table]";        
        CurrentYeatData[88, 3] = "tblsynew300401";


        CurrentYeatData[89, 0] = "90";
        CurrentYeatData[89, 1] = "300402";
        CurrentYeatData[89, 2] = "Disclosure of number and weighted average exercise prices of stock options [Table]";        
        CurrentYeatData[89, 3] = "tblsynew300402";

        CurrentYeatData[90, 0] = "91";
        CurrentYeatData[90, 1] = "300403";
        CurrentYeatData[90, 2] = "Disclosure of number and weighted average remaining contractual life of outstanding stock options [Table]";        
        CurrentYeatData[90, 3] = "tblsynew300403";


        CurrentYeatData[91, 0] = "92";
        CurrentYeatData[91, 1] = "300500";
        CurrentYeatData[91, 2] = "Notes - Subclassification and notes on income and expenses";        
        CurrentYeatData[91, 3] = "tblsynew300500";


        CurrentYeatData[92, 0] = "93";
        CurrentYeatData[92, 1] = "300600";
        CurrentYeatData[92, 2] = "Notes - Additional information statement of profit and loss";        
        CurrentYeatData[92, 3] = "tblsynew300600";


        CurrentYeatData[93, 0] = "94";
        CurrentYeatData[93, 1] = "300601";
        CurrentYeatData[93, 2] = "Details of raw materials consumed [Table]";        
        CurrentYeatData[93, 3] = "tblsynew300601";


        CurrentYeatData[94, 0] = "95";
        CurrentYeatData[94, 1] = "300602";
        CurrentYeatData[94, 2] = "Details of goods purchased [Table]";        
        CurrentYeatData[94, 3] = "tblsynew300602";


        CurrentYeatData[95, 0] = "96";
        CurrentYeatData[95, 1] = "300603";
        CurrentYeatData[95, 2] = "Details of manufactured and traded goods [Table]";        
        CurrentYeatData[95, 3] = "tblsynew300603";


        CurrentYeatData[96, 0] = "97";
        CurrentYeatData[96, 1] = "300604";
        CurrentYeatData[96, 2] = "Details of work-in-progress [Table]";        
        CurrentYeatData[96, 3] = "tblsynew300604";


        CurrentYeatData[97, 0] = "98";
        CurrentYeatData[97, 1] = "300605";
        CurrentYeatData[97, 2] = "Additional details in case of trading companies [Table]";        
        CurrentYeatData[97, 3] = "tblsynew300605";


        CurrentYeatData[98, 0] = "99";
        CurrentYeatData[98, 1] = "300606";
        CurrentYeatData[98, 2] = "Details of raw materials, spare parts and components consumed [Table]";        
        CurrentYeatData[98, 3] = "tblsynew300606";


        CurrentYeatData[99, 0] = "100";
        CurrentYeatData[99, 1] = "300700";
        CurrentYeatData[99, 2] = " Notes - Key managerial personnels and directors remuneration and other information";        
        CurrentYeatData[99, 3] = "tblsynew300700";


        CurrentYeatData[100, 0] = "101";
        CurrentYeatData[100, 1] = "300701";
        CurrentYeatData[100, 2] = "Disclosure of key managerial personnels and directors and remuneration to key managerial personnels and directors [Table]";        
        CurrentYeatData[100, 3] = "tblsynew300701";


        CurrentYeatData[101, 0] = "102";
        CurrentYeatData[101, 1] = "300800";
        CurrentYeatData[101, 2] = "Notes - Disclosures pertaining to real estate enterprises";        
        CurrentYeatData[101, 3] = "tblsynew300800";


        CurrentYeatData[102, 0] = "103";
        CurrentYeatData[102, 1] = "300900";
        CurrentYeatData[102, 2] = "Notes - Financial instruments";        
        CurrentYeatData[102, 3] = "tblsynew300900";

        CurrentYeatData[103, 0] = "104";
        CurrentYeatData[103, 1] = "301000";
        CurrentYeatData[103, 2] = "Corporate Social Responsibility";        
        CurrentYeatData[103, 3] = "tblsynew301000";


        CurrentYeatData[104, 0] = "105";
        CurrentYeatData[104, 1] = "301001";
        CurrentYeatData[104, 2] = "Classification of CSR spending [Table]";        
        CurrentYeatData[104, 3] = "tblsynew301001";


        CurrentYeatData[105, 0] = "106";
        CurrentYeatData[105, 1] = "301002";
        CurrentYeatData[105, 2] = "Disclosure of net profits for last three financial years [Table]";        
        CurrentYeatData[105, 3] = "tblsynew301002";


        // Rows 106 and 107 are the general information tables. Table 400101 at row 107 is also the
        // one RemoveGeneralInfo updates.
        CurrentYeatData[106, 0] = "107";
        CurrentYeatData[106, 1] = "400100";
        CurrentYeatData[106, 2] = "General Information";        
       
        CurrentYeatData[106, 3] = "tblsynew400100";


        CurrentYeatData[107, 0] = "108";
        CurrentYeatData[107, 1] = "400101";
        CurrentYeatData[107, 2] = "Disclosure of principal product or services [Table]";        
        CurrentYeatData[107, 3] = "tblsynew400101";


        // Rows 108 to 110 are the auditor tables that RemoveAuditorEntries works on. Their Query
        // entries also fold '20282029' rows into the compact year.
        CurrentYeatData[108, 0] = "109";
        CurrentYeatData[108, 1] = "400200";
        CurrentYeatData[108, 2] = "Auditors Report";        
        CurrentYeatData[108, 3] = "tblsynew400200";


        CurrentYeatData[109, 0] = "110";
        CurrentYeatData[109, 1] = "400201";
        CurrentYeatData[109, 2] = "Disclosure of auditor qualification(s), reservation(s) or adverse remark(s) in auditors report [Table]";        
        CurrentYeatData[109, 3] = "tblsynew400201";


        CurrentYeatData[110, 0] = "111";
        CurrentYeatData[110, 1] = "400202";
        CurrentYeatData[110, 2] = "Details regarding auditors [Table]";        
        CurrentYeatData[110, 3] = "tblsynew400202";


        // Rows 111 to 113 keep the plain hyphenated rewrite in their Query entries and are not
        // touched by any clean-up step.
        CurrentYeatData[111, 0] = "112";
        CurrentYeatData[111, 1] = "400300";
        CurrentYeatData[111, 2] = "Disclosures - Signatories of financial statements";        
        CurrentYeatData[111, 3] = "tblsynew400300";


        CurrentYeatData[112, 0] = "113";
        CurrentYeatData[112, 1] = "400301";
        CurrentYeatData[112, 2] = "Details of directors signing financial statements [Table]";        
        CurrentYeatData[112, 3] = "tblsynew400301";


        CurrentYeatData[113, 0] = "114";
        CurrentYeatData[113, 1] = "400302";
        CurrentYeatData[113, 2] = "Details of manager signing financial statements [Table]";        
        CurrentYeatData[113, 3] = "tblsynew400302";


        // Rows 114 to 131 are the directors' report tables. Row 114 is the header that
        // RemoveDirectorEntries folds into the compact year, and rows 115 to 131 are the detail
        // tables it moves away from '20172018'.
        CurrentYeatData[114, 0] = "115";
        CurrentYeatData[114, 1] = "400400";
        CurrentYeatData[114, 2] = "Directors Report";        
        CurrentYeatData[114, 3] = "tblsynew400400";


        CurrentYeatData[115, 0] = "116";
        CurrentYeatData[115, 1] = "400401";
        CurrentYeatData[115, 2] = "Details of contracts/arrangements/transactions not at arm's length basis [Table]";        
        CurrentYeatData[115, 3] = "tblsynew400401";


        CurrentYeatData[116, 0] = "117";
        CurrentYeatData[116, 1] = "400402";
        CurrentYeatData[116, 2] = "Details of material contracts/arrangements/transactions at arm's length basis [Table]";        
        CurrentYeatData[116, 3] = "tblsynew400402";


        CurrentYeatData[117, 0] = "118";
        CurrentYeatData[117, 1] = "400403";
        CurrentYeatData[117, 2] = "Details of principal business activities contributing 10% or more of total turnover of company [Table]";        
        CurrentYeatData[117, 3] = "tblsynew400403";


        CurrentYeatData[118, 0] = "119";
        CurrentYeatData[118, 1] = "400404";
        CurrentYeatData[118, 2] = "Particulars of holding, subsidiary and associate companies [Table]";        
        CurrentYeatData[118, 3] = "tblsynew400404";


        CurrentYeatData[119, 0] = "120";
        CurrentYeatData[119, 1] = "400405";
        CurrentYeatData[119, 2] = "Details of shareholding pattern [Table]";        
        CurrentYeatData[119, 3] = "tblsynew400405";


        CurrentYeatData[120, 0] = "121";
        CurrentYeatData[120, 1] = "400406";
        CurrentYeatData[120, 2] = "Details of shareholding of promoters [Table]";        
        CurrentYeatData[120, 3] = "tblsynew400406";


        CurrentYeatData[121, 0] = "122";
        CurrentYeatData[121, 1] = "400407";
        CurrentYeatData[121, 2] = "Details of change in promoters’ shareholding [Table]";        
        CurrentYeatData[121, 3] = "tblsynew400407";


        CurrentYeatData[122, 0] = "123";
        CurrentYeatData[122, 1] = "400408";
        CurrentYeatData[122, 2] = "Details of shareholding pattern of top 10 shareholders [Table]";        
        CurrentYeatData[122, 3] = "tblsynew400408";


        CurrentYeatData[123, 0] = "124";
        CurrentYeatData[123, 1] = "400409";
        CurrentYeatData[123, 2] = "Details of shareholding pattern of directors and key managerial personnel [Table]";        
        CurrentYeatData[123, 3] = "tblsynew400409";


        CurrentYeatData[124, 0] = "125";
        CurrentYeatData[124, 1] = "400410";
        CurrentYeatData[124, 2] = "Details of indebtedness of company [Table]";        
        CurrentYeatData[124, 3] = "tblsynew400410";


        CurrentYeatData[125, 0] = "126";
        CurrentYeatData[125, 1] = "400411";
        CurrentYeatData[125, 2] = "Details of penalty/punishment/compounding of offence [Table]";        
        CurrentYeatData[125, 3] = "tblsynew400411";


        CurrentYeatData[126, 0] = "127";
        CurrentYeatData[126, 1] = "400412";
        CurrentYeatData[126, 2] = "Details regarding auditors qualification(s), reservation(s) adverse remark(s) in auditors report [Table]";        
        CurrentYeatData[126, 3] = "tblsynew400412";


        CurrentYeatData[127, 0] = "128";
        CurrentYeatData[127, 1] = "400413";
        CurrentYeatData[127, 2] = "Details regarding company secretary qualification or observation or other remarks in secretarial audit report [Table]";        
        CurrentYeatData[127, 3] = "tblsynew400413";


        CurrentYeatData[128, 0] = "129";
        CurrentYeatData[128, 1] = "400414";
        CurrentYeatData[128, 2] = "Details of managerial personnels remuneration [Table]";        
        CurrentYeatData[128, 3] = "tblsynew400414";


        CurrentYeatData[129, 0] = "130";
        CurrentYeatData[129, 1] = "400415";
        CurrentYeatData[129, 2] = "Disclosures relating to employee stock option scheme [Table]";        
        CurrentYeatData[129, 3] = "tblsynew400415";


        CurrentYeatData[130, 0] = "131";
        CurrentYeatData[130, 1] = "400416";
        CurrentYeatData[130, 2] = "Disclosures relating to employee stock purchase scheme [Table]";        
        CurrentYeatData[130, 3] = "tblsynew400416";


        CurrentYeatData[131, 0] = "132";
        CurrentYeatData[131, 1] = "400417";
        CurrentYeatData[131, 2] = "Details of signatories of board report [Table]";        
        CurrentYeatData[131, 3] = "tblsynew400417";


        // Rows 132 and 133 are the secretarial audit tables, which only the current-year loop
        // updates.
        CurrentYeatData[132, 0] = "133";
        CurrentYeatData[132, 1] = "400500";
        CurrentYeatData[132, 2] = "Disclosures - Secretarial audit report";        
        CurrentYeatData[132, 3] = "tblsynew400500";


        CurrentYeatData[133, 0] = "134";
        CurrentYeatData[133, 1] = "400501";
        CurrentYeatData[133, 2] = "Details of signatories of secretarial audit report [Table]";        
        CurrentYeatData[133, 3] = "tblsynew400501";


        // Bind_CheckList shows the label in column 1 in the FormNo column as it is, so this row
        // displays "Foot Notes" there instead of a number.
        CurrentYeatData[134, 0] = "135";
        // The footnote and text-block rows carry a label instead of a form number in column 1;
        // only column 3 is used for SQL.
        CurrentYeatData[134, 1] = "Foot Notes";
        CurrentYeatData[134, 2] = "Foot Notes";
        CurrentYeatData[134, 3] = "tblSYnewFootNote";

        CurrentYeatData[135, 0] = "136";
        // Rows 135–137 repeat form numbers 202401–202403 but name separate tblSYnewSY… tables, so
        // both sets of tables are processed.
        CurrentYeatData[135, 1] = "202401";
        CurrentYeatData[135, 2] = "Description of information of associates [Table]";
        CurrentYeatData[135, 3] = "tblSYnewSY202401";

        CurrentYeatData[136, 0] = "137";
        CurrentYeatData[136, 1] = "202402";
        CurrentYeatData[136, 2] = "Details of associates which are yet to commence operations [Abstract]";
        CurrentYeatData[136, 3] = "tblSYnewSY202402";

        CurrentYeatData[137, 0] = "138";
        CurrentYeatData[137, 1] = "202403";
        CurrentYeatData[137, 2] = "Details of associates liquidated or sold during year [Abstract]";
        CurrentYeatData[137, 3] = "tblSYnewSY202403";

        // Row 138 is the last index the current-year loop reaches and the last grid row.
        CurrentYeatData[138, 0] = "139";
        CurrentYeatData[138, 1] = "Text Blocks";
        CurrentYeatData[138, 2] = "Text Blocks";
        CurrentYeatData[138, 3] = "tblSYnewTextBlock";






        // Both callers only read the returned array; neither changes it.
        return CurrentYeatData;
    }





}
