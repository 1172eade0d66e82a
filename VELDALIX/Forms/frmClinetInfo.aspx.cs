/*
 * Code-behind for a page whose Button1_Click works only when the session year is 2018-2019. It
 * rewrites one company and client's year value from '2018-2019' to '20182019' across 138 tables,
 * then imports previous-year data form by form. Page_Load sends the user elsewhere when the
 * company or client is missing from session. For each of 109 form numbers, Button1_Click stores
 * the number in the page field sFormNumber and asks checkapplyyear for a code. On "B" it calls
 * PreviousYearImport_2, which picks the previous-year strings and passes them to
 * ImportFromPreviousYear_2. The page fields objMain, sFormNumber, yearP and year carry state
 * between these calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Forms_frmClinetInfo : System.Web.UI.Page
{
    /// <summary>
    /// Page-level database helper used by checkapplyyear and ImportFromPreviousYear_2.
    /// Button1_Click assigns this field before any of them run.
    /// </summary>
    clsDBOperation objMain;
    clsGeneralInfo objGenInfo;

    /// <summary>
    /// checkapplyyear reads sFormNumber. Button1_Click uses a local array with the same name, which
    /// hides this field inside that method.
    /// </summary>
    string sFormNumber;
    /// <summary>
    /// PreviousYearImport_2 sets yearP and year as a pair and then reads them. yearP always gets
    /// the previous year in the opposite text format to year: one holds the dashed form and the
    /// other holds the eight-digit form. A session year with no matching branch leaves both at
    /// whatever they held before. On a fresh page instance that is the empty string.
    /// </summary>
    string yearP = "";
    string year = "";
    /// <summary>
    /// Button1_Click passes this field to PreviousYearImport_2 on every call. It is never assigned
    /// in this page, so the empty string is what goes in.
    /// </summary>
    string Query1 = "";
    /// <summary>
    /// Runs on every request, postbacks included. It checks the company first and the client
    /// second. A missing company sends the browser back to the start page. A missing client sends
    /// it to the client selection page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // The script reopens default.aspx in the parent frame with the _session_false action.
            // Response.Write only adds the script to the output and does not end the response. The
            // return ends Page_Load here, but the rest of the page lifecycle still runs.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            // Response.Redirect with a single URL argument ends the response by default, so
            // nothing after this line in the request runs.
            Response.Redirect("frmSelectClientMaster.aspx");
        }
    }
    /// <summary>
    /// Runs three phases in a fixed order. First it checks the session year. Then it runs 138
    /// update statements that convert this client's '2018-2019' rows to '20182019'. Last, it runs
    /// the previous-year import for each form whose check returns "B". The updates run before the
    /// import, so the year text in those tables is already in the eight-digit form when the import
    /// stored procedure runs.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string uCompID, nUserId, nLoginType;
        string sFinYear, sTaxonomy, nIsconsolidate;
        string nClientId = "";
        objMain = new clsDBOperation();
         // All seven session keys read here must be present. A missing key makes ToString throw
         // NullReferenceException before any database statement runs.
         uCompID = Session["CompID"].ToString();
         nUserId = Session["UserID"].ToString();
         nLoginType = Session["LoginID"].ToString();
         sFinYear = Session["FinYear"].ToString();
         sTaxonomy = Session["Taxonomy"].ToString();
         nIsconsolidate = Session["IsConsolidated"].ToString();
         nClientId = Session["ClientId"].ToString();

       // Accepts both text forms of the same year: "20182019" and "2018-2019" pass. Any other
       // value, such as "2019-2020", shows an alert, navigates to home.aspx and returns, so no
       // update or import is attempted.
       if (Session["FinYear"].ToString() != "20182019" && Session["FinYear"].ToString() != "2018-2019")
        {
            // The script alerts the user and then sets document.location to home.aspx, which is
            // relative to the current folder. The return after it stops the handler before any SQL
            // runs.
            Response.Write("<script> alert('Not available in this year'); document.location.href='./home.aspx' </script>");
            return;
        }

           sFinYear = "20182019";

         // Both values are spliced directly into the update text. SqlText doubles every
         // apostrophe, so a company id of ab'c becomes ab''c inside the quotes. SqlNumber turns a
         // client id of "42" into 42. A non-numeric id such as "x1" becomes the word NULL, and
         // under standard SQL comparison rules nClientId = NULL is never true, so no row is
         // updated.
         string sCompIdSql = SqlText(uCompID);
         string sClientIdSql = SqlNumber(nClientId);

         // Each statement changes only rows of this company and client that still carry
         // '2018-2019'. Rows already stored as '20182019' do not match. A second click therefore
         // finds nothing left to convert in these tables.
         string[] Query = new string[138];
            Query[0] = " update tblsynew100100 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId =" + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[1] = " update tblSYnew100200 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[2] = " update tblSYnew100300 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[3] = " update tblSYnew100400 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[4] = " update tblSYnew200100 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[5] = " update tblSYnew200101 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[6] = " update tblSYnew200102 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[7] = " update tblSYnew200200 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[8] = " update tblSYnew200201 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[9] = " update tblSYnew200300 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            Query[10] = " update tblSYnew200301 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[11] = " update tblSYnew200302 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[12] = " update tblSYnew200400 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[13] = " update tblSYnew200401 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[14] = " update tblSYnew200500 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[15] = " update tblSYnew200501 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[16] = " update tblSYnew200600 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[17] = " update tblsynew200601 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[18] = " update tblsynew200602 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[19] = " update tblsynew200603 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            Query[20] = " update tblsynew200604 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[21] = " update tblsynew200605 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[22] = " update tblsynew200606 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[23] = " update tblsynew200607 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[24] = " update tblsynew200608 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[25] = " update tblsynew200609 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[26] = " update tblsynew200700 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[27] = " update tblsynew200701 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[28] = " update tblsynew200702 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[29] = " update tblsynew200703 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[30] = " update tblSYnew200800 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[31] = " update tblSYnew200900 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[32] = " update tblsynew201000 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[33] = " update tblsynew201001 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[34] = " update tblsynew201002 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[35] = " update tblSYnew201100 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[36] = " update tblSYnew201101 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[37] = " update tblSYnew201102 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[38] = " update tblSYnew201103 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[39] = " update tblSYnew201200 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[40] = " update tblSYnew201201 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[41] = " update tblsynew201300 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[42] = " update tblsynew201301 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[43] = " update tblsynew201302 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[44] = " update tblsynew201303 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[45] = " update tblsynew201304 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[46] = " update tblsynew201400 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[47] = " update tblsynew201401 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[48] = " update tblsynew201402 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[49] = " update tblsynew201403 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[50] = " update tblsynew201404 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[51] = " update tblSYnew201500 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[52] = " update tblSYnew201501 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[53] = " update tblSYnew201502 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[54] = " update tblSYnew201503 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[55] = " update tblsynew201600 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[56] = " update tblSYnew201601 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[57] = " update tblsynew201700 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[58] = " update tblSYnew201800 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[59] = " update tblSYnew201900 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            Query[60] = " update tblSYnew202000 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[61] = " update tblSYnew202001 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[62] = " update tblsynew202100 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[63] = " update tblsynew202101 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[64] = " update tblsynew202102 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[65] = " update tblsynew202200 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[66] = " update tblsynew202300 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[67] = " update tblsynew202301 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[68] = " update tblsynew202400 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[69] = " update tblsynew202401 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[70] = " update tblsynew202402 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[71] = " update tblsynew202403 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[72] = " update tblsynew202500 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[73] = " update tblsynew202501 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[74] = " update tblsynew202502 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[75] = " update tblsynew202503 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[76] = " update tblsynew202600 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[77] = " update tblsynew202601 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[78] = " update tblsynew202602 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[79] = " update tblSYnew202700 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[80] = " update tblsynew202800 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[81] = " update tblsynew202801 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[82] = " update tblsynew202802 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[83] = " update tblsynew202803 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[84] = " update tblsynew300100 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[85] = " update tblsynew300200 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[86] = " update tblsynew300300 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[87] = " update tblsynew300400 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[88] = " update tblsynew300401 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[89] = " update tblsynew300402 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[90] = " update tblsynew300403 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            Query[91] = " update tblsynew300500 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[92] = " update tblsynew300600 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[93] = " update tblsynew300601 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[94] = " update tblsynew300602 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[95] = " update tblsynew300603 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[96] = " update tblsynew300604 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[97] = " update tblsynew300605 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[98] = " update tblsynew300606 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[99] = " update tblsynew300700 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[100] = " update tblsynew300701 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[101] = " update tblsynew300800 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[102] = " update tblsynew300900 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[103] = " update tblsynew301000 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[104] = " update tblsynew301001 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[105] = " update tblsynew301002 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[106] = " update tblsynew400100 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[107] = " update tblsynew400101 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[108] = " update tblsynew400200 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[109] = " update tblsynew400201 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            Query[110] = " update tblsynew400202 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[111] = " update tblsynew400300 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[112] = " update tblsynew400301 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[113] = " update tblsynew400302 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[114] = " update tblsynew400400 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[115] = " update tblsynew400401 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[116] = " update tblsynew400402 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[117] = " update tblsynew400403 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[118] = " update tblsynew400404 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[119] = " update tblsynew400405 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            Query[120] = " update tblsynew400406 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[121] = " update tblsynew400407 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[122] = " update tblsynew400408 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[123] = " update tblsynew400409 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[124] = " update tblsynew400410 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[125] = " update tblsynew400411 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[126] = " update tblsynew400412 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[127] = " update tblsynew400413 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[128] = " update tblsynew400414 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[129] = " update tblsynew400415 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[130] = " update tblsynew400416 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[131] = " update tblSYnew400417 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[132] = " update tblsynew400500 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[133] = " update tblsynew400501 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            // The last four statements cover the footnote table and three tables named with an SY
            // prefix. These do not follow the numeric table pattern of the entries above.
            Query[134] = " update tblSYnewFootNote set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[135] = " update tblSYnewSY202401 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[136] = " update tblSYnewSY202402 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";
            Query[137] = " update tblSYnewSY202403 set sFinYear ='20182019' where uCompID='" + sCompIdSql + "' and nClientId = " + sClientIdSql + " and  sFinYear ='2018-2019'";

            // Runs the statements one at a time in array order through the same objMain instance.
            // If a call throws, the loop stops there. Tables later in the array keep their
            // '2018-2019' rows, and the import phase below does not run.
            for (int i = 0; i <= 137; i++)
              objMain.ExecuteNonQuery(Query[i]);

            /*IMPORT FROM PREVIOUS YEAR*/

            string[] sFormNumber = new string[138];
            // Entries 0 to 105 match, in the same order, the table suffixes used by Query[0] to
            // Query[105]. Entry 106 is 400100 and entries 107 and 108 are 400500 and 400501, the
            // forms behind Query[106], Query[132] and Query[133].
            sFormNumber[0] = "100100";
            sFormNumber[1] = "100200";
            sFormNumber[2] = "100300";
            sFormNumber[3] = "100400";
            sFormNumber[4] = "200100";
            sFormNumber[5] = "200101";
            sFormNumber[6] = "200102";
            sFormNumber[7] = "200200";
            sFormNumber[8] = "200201";
            sFormNumber[9] = "200300";
            sFormNumber[10] = "200301";
            sFormNumber[11] = "200302";
            sFormNumber[12] = "200400";
            sFormNumber[13] = "200401";
            sFormNumber[14] = "200500";
            sFormNumber[15] = "200501";
            sFormNumber[16] = "200600";
            sFormNumber[17] = "200601";
            sFormNumber[18] = "200602";
            sFormNumber[19] = "200603";
            sFormNumber[20] = "200604";
            sFormNumber[21] = "200605";
            sFormNumber[22] = "200606";
            sFormNumber[23] = "200607";
            sFormNumber[24] = "200608";
            sFormNumber[25] = "200609";
            sFormNumber[26] = "200700";
            sFormNumber[27] = "200701";
            sFormNumber[28] = "200702";
            sFormNumber[29] = "200703";
            sFormNumber[30] = "200800";
            sFormNumber[31] = "200900";
            sFormNumber[32] = "201000";
            sFormNumber[33] = "201001";
            sFormNumber[34] = "201002";
            sFormNumber[35] = "201100";
            sFormNumber[36] = "201101";
            sFormNumber[37] = "201102";
            sFormNumber[38] = "201103";
            sFormNumber[39] = "201200";
            sFormNumber[40] = "201201";
            sFormNumber[41] = "201300";
            sFormNumber[42] = "201301";
            sFormNumber[43] = "201302";
            sFormNumber[44] = "201303";
            sFormNumber[45] = "201304";
            sFormNumber[46] = "201400";
            sFormNumber[47] = "201401";
            sFormNumber[48] = "201402";
            sFormNumber[49] = "201403";
            sFormNumber[50] = "201404";
            sFormNumber[51] = "201500";
            sFormNumber[52] = "201501";
            sFormNumber[53] = "201502";
            sFormNumber[54] = "201503";
            sFormNumber[55] = "201600";
            sFormNumber[56] = "201601";
            sFormNumber[57] = "201700";
            sFormNumber[58] = "201800";
            sFormNumber[59] = "201900";
            sFormNumber[60] = "202000";
            sFormNumber[61] = "202001";
            sFormNumber[62] = "202100";
            sFormNumber[63] = "202101";
            sFormNumber[64] = "202102";
            sFormNumber[65] = "202200";
            sFormNumber[66] = "202300";
            sFormNumber[67] = "202301";
            sFormNumber[68] = "202400";
            sFormNumber[69] = "202401";
            sFormNumber[70] = "202402";
            sFormNumber[71] = "202403";
            sFormNumber[72] = "202500";
            sFormNumber[73] = "202501";
            sFormNumber[74] = "202502";
            sFormNumber[75] = "202503";
            sFormNumber[76] = "202600";
            sFormNumber[77] = "202601";
            sFormNumber[78] = "202602";
            sFormNumber[79] = "202700";
            sFormNumber[80] = "202800";
            sFormNumber[81] = "202801";
            sFormNumber[82] = "202802";
            sFormNumber[83] = "202803";
            sFormNumber[84] = "300100";
            sFormNumber[85] = "300200";
            sFormNumber[86] = "300300";
            sFormNumber[87] = "300400";
            sFormNumber[88] = "300401";
            sFormNumber[89] = "300402";
            sFormNumber[90] = "300403";
            sFormNumber[91] = "300500";
            sFormNumber[92] = "300600";
            sFormNumber[93] = "300601";
            sFormNumber[94] = "300602";
            sFormNumber[95] = "300603";
            sFormNumber[96] = "300604";
            sFormNumber[97] = "300605";
            sFormNumber[98] = "300606";
            sFormNumber[99] = "300700";
            sFormNumber[100] = "300701";
            sFormNumber[101] = "300800";
            sFormNumber[102] = "300900";
            sFormNumber[103] = "301000";
            sFormNumber[104] = "301001";
            sFormNumber[105] = "301002";
            sFormNumber[106] = "400100";
            sFormNumber[107] = "400500";
            sFormNumber[108] = "400501";

                // Visits indices 0 through 108, one per form number filled above. checkapplyyear
                // runs once per form, and the import runs only when it returns exactly "B". Any
                // other code, including an empty string from a database null, skips that form. The
                // import's stored procedure is called once per qualifying form, not once for the
                // whole client.
                for (int i = 0; i <= 108; i++)
                {
                    // checkapplyyear looks up the year setup of each form through the page field
                    // sFormNumber, which this local array hides.
                    this.sFormNumber = sFormNumber[i];
                    // This passes the session values for client, consolidation flag and user read
                    // at the top of this method. Query1 is overwritten inside
                    // PreviousYearImport_2, so the value passed in here is not used.
                    if (checkapplyyear() == "B")
                        PreviousYearImport_2(uCompID, nClientId, nIsconsolidate, nUserId, Query1, sFormNumber[i]);
                }
    }

    /// <summary>
    /// Produces text for use between single quotes in SQL by replacing each ' with ''. For example,
    /// x'y'z becomes x''y''z. A null input returns null. When concatenated into a C# string, null
    /// adds nothing, so the SQL ends up with an empty quoted string ''.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Parses the value as a 64-bit integer and writes it back out. Leading zeros and surrounding
    /// spaces disappear, so " 007 " becomes "7". A sign is kept, so "-5" stays "-5". Null, decimal
    /// text such as "1.5", and values too large for a long, such as "99999999999999999999", all
    /// make TryParse fail and give the bare word NULL.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    /// <summary>
    /// Packs its arguments into a Hashtable of named parameters and calls
    /// spSYPreviousYearImport1415_2 with the action ImportData. The caller passes year as sFinYear
    /// and yearP as sFinYearPC. With a session year of 2018-2019, the procedure therefore receives
    /// sFinYear "20172018" and sFinYearPC "2017-2018". Hashtable.Add throws on a repeated key, so
    /// each parameter name may appear only once. objMain must already exist, which Button1_Click
    /// ensures.
    /// </summary>
    private void ImportFromPreviousYear_2(string uCompID, string nClientId, string nIsconsolidate, string sFinYear, string nUserID, string Query1, string sFormNumber, string sFinYearPC)
    {
        Hashtable htParameters = new Hashtable();
        htParameters.Clear();
        htParameters.Add("Action", "ImportData");
        htParameters.Add("uCompId", uCompID);
        htParameters.Add("nClientId", nClientId);
        htParameters.Add("nIsConsolidated", nIsconsolidate);
        htParameters.Add("sFinYear", sFinYear);
        htParameters.Add("uInsertBy", nUserID);
        htParameters.Add("sFormNumber", sFormNumber);
        htParameters.Add("Query", Query1);
        htParameters.Add("sFinYearPC", sFinYearPC);
        objMain.ExecuteNonQuery("spSYPreviousYearImport1415_2", CommandType.StoredProcedure, htParameters);
        htParameters = null;
    }
    /// <summary>
    /// Sends the current value of the sFormNumber field, not a parameter, to spIsDataContain1415
    /// with the action checkApplyYearSY. It returns the first column of the first row as text. A
    /// database null comes back as an empty string. A result with no rows makes Rows[0] throw
    /// IndexOutOfRangeException, which ends the Button1_Click loop at that form.
    /// </summary>
    private string checkapplyyear()
    {
        Hashtable htParameters = new Hashtable();
        htParameters.Add("Action", "checkApplyYearSY");
        htParameters.Add("sFormNumber", sFormNumber);
        System.Data.DataTable dtbl;
        dtbl = objMain.GetDataTable("spIsDataContain1415", CommandType.StoredProcedure, htParameters);
        return dtbl.Rows[0][0].ToString();
    }
    /// <summary>
    /// Chooses the previous-year strings from the session year, builds an extra SQL condition for
    /// this client and passes both to ImportFromPreviousYear_2. The year tests are separate if
    /// statements, not else-if, but their values differ, so at most one branch assigns. When called
    /// from Button1_Click, only the 2018-2019 branch can match, because of the check at the top of
    /// that handler.
    /// </summary>
    private void PreviousYearImport_2(string uCompID, string nClientId, string nIsconsolidate, string nUserID, string Query1, string sFormNumber)
    {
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
        // Both forms of the same year map to the same pair: yearP becomes "2017-2018" and year
        // becomes "20172018". This is the pair used for every form imported from Button1_Click.
        if (Session["FinYear"].ToString() == "20182019" || Session["FinYear"].ToString() == "2018-2019")
        {
             yearP = "2017-2018";
            year = "20172018";
        }
        if (Session["FinYear"].ToString() == "2019-2020")
        {
             yearP = "20182019";
            year = "2018-2019";
        }
        // The 2021-2022 branch is the last mapping. Any session year not listed above, and not
        // this one, leaves yearP and year unchanged from earlier calls on this page instance.
        if (Session["FinYear"].ToString() == "2021-2022")
        {
            yearP = "20202021";
            year = "2020-2021";
        }
         
        // Builds a text fragment that starts with " Or (" rather than a full statement. It matches
        // this client, consolidation flag and company in yearP's format. For client "42", flag
        // "1", company C1 and session year 2018-2019, the fragment is: Or (nclientID=42 and
        // nIsConsolidate='1' and uCompId='C1' and sFinYear='2017-2018'). The client id goes
        // through SqlNumber, and the flag and company go through SqlText, before splicing.
        Query1 = " Or (nclientID=" + SqlNumber(nClientId) + " and nIsConsolidate='" + SqlText(nIsconsolidate) + "' and uCompId='" + SqlText(uCompID) + "' and sFinYear='" + yearP + "')";
        ImportFromPreviousYear_2(uCompID, nClientId, nIsconsolidate, year, nUserID, Query1, sFormNumber, yearP);
    }
}
