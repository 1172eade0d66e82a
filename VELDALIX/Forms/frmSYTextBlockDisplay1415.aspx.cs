/*
 * Read-only viewer that shows the stored value of one tag and uses its label as the page title.
 * Page_Load checks the session and the Tagid, nPID and finYear query values, then on first load
 * FillForm picks the data-viewer procedure by taxonomy and reads the first returned row.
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

public partial class Forms_frmSYTextBlockDisplay1415 : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    Hashtable hst = new Hashtable();
    clsImportPyear objImportPYear = new clsImportPyear();
    clsGeneralInfo objGenInfo = new clsGeneralInfo();
    string nPID = "";
    string stagid = "";

    string finYear = "";
    string label = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["ClientID"] == null || Session["IsConsolidated"] == null || Session["finyear"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }

        // The query keys here are Tagid, nPID and finYear.
        if (Request.QueryString["Tagid"] == null || Request.QueryString["nPID"] == null || Request.QueryString["finYear"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SendBack(this);", true);
            return;
        }

        stagid = Request.QueryString["Tagid"].ToString();
        nPID = Request.QueryString["nPID"].ToString();
        finYear = Request.QueryString["finYear"].ToString();

        if (!IsPostBack)
        {
            string sValue = FillForm();
            if (!String.IsNullOrEmpty(sValue))
            {
                txtBody.Text = sValue;
            }
        }
    }

    /// <summary>
    /// Returns the first row's TagValue, or "" when there are no rows; it sets the page title only
    /// when a row exists.
    /// </summary>
    string FillForm()
    {
        string value = "";
        string sLabel = "";
        DataSet ds = new DataSet();
        hst.Clear();
        hst.Add("Action", "TextBlockValue");
        hst.Add("uCompId", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientID"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("sFinYear", finYear);
        hst.Add("stagid", stagid);
        hst.Add("nPID", nPID);
        // The "CA" taxonomy is read from spCADataViewer1415, and any other value from
        // spSYDataViewer1415, with the same parameters.
        if (Session["Taxonomy"].ToString() == "CA")
        {
            ds = objMain.GetDataSet("spCADataViewer1415", System.Data.CommandType.StoredProcedure, hst);
        }
        else
        {
            ds = objMain.GetDataSet("spSYDataViewer1415", System.Data.CommandType.StoredProcedure, hst);
        }
        if (ds.Tables[0].Rows.Count > 0)
        {
            value = ds.Tables[0].Rows[0]["TagValue"].ToString();
            sLabel = ds.Tables[0].Rows[0]["Label"].ToString();
            this.Page.Title = "dalsanex : " + sLabel;
        }
        return value;
    }
}
