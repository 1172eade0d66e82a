/*
 * A read-only popup that shows one stored text value. Page_Load requires the session context and
 * the Tagid, nPID and finYear query values. On the first request FillForm queries a data-viewer
 * procedure and fills the text box from the first row's TagValue. That row's Label becomes the
 * page title.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class Forms_frmSYTextBlockDisplay : System.Web.UI.Page
{
    protected ScriptManager ScriptManagerPop;
    protected TextBox txtBody;
    protected Button btnClose;
    protected UpdatePanel update;
    protected HtmlForm form1;

    clsDBOperation objMain = new clsDBOperation();
    Hashtable hst = new Hashtable();
    clsImportPyear objImportPYear = new clsImportPyear();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    string nPID = "";
    string stagid = "", finYear = "", label = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        // All three query values are required; if any is missing, SendBack runs and no query is
        // made.
        if (Request.QueryString["Tagid"] == null || Request.QueryString["nPID"] == null || Request.QueryString["finYear"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }
        stagid = Request.QueryString["Tagid"].ToString();
        nPID = Request.QueryString["nPID"].ToString();
        finYear = Request.QueryString["finYear"].ToString();
        if (!IsPostBack)
        {
            string strTextvalue = FillForm();
            // If the query returns no row, or an empty TagValue, the text box keeps its markup
            // default.
            if (!string.IsNullOrEmpty(strTextvalue))
            {
                txtBody.Text = strTextvalue;
            }
        }
    }

    private string FillForm()
    {
        string strTextvalue = "";
        string label = "";
        DataSet ds = new DataSet();
        hst.Clear();
        hst.Add("Action", "TextBlockValue");
        hst.Add("uCompId", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientID"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("sFinYear", finYear);
        hst.Add("stagid", stagid);
        hst.Add("nPID", nPID);

        // The comparison is exact and case-sensitive, so only "CA" uses spCADataViewer; any other
        // value uses spSYDataViewer.
        if (Session["Taxonomy"].ToString() == "CA")
        {
            ds = objMain.GetDataSet("spCADataViewer", CommandType.StoredProcedure, hst);
        }
        else
        {
            ds = objMain.GetDataSet("spSYDataViewer", CommandType.StoredProcedure, hst);
        }
        // Only the first row is read; with no rows the method returns "" and the title stays
        // unchanged.
        if (ds.Tables[0].Rows.Count > 0)
        {
            strTextvalue = ds.Tables[0].Rows[0]["TagValue"].ToString();
            label = ds.Tables[0].Rows[0]["Label"].ToString();
            Page.Title = "dalsanex : " + label;
        }
        return strTextvalue;
    }
}
