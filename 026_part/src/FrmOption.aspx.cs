/*
 * Lets a user store two auto-update switches (AutoUpdateBS and AutoUpdatePL) for the session's
 * company, client, financial year and consolidation flag, through the spMCAOption stored
 * procedure. On first load FillForm reads any existing row and records its id in hfId, or "0" when
 * there is none. btnSave_Click reads that hidden value to choose between Save and Update, then
 * writes both checkbox states back. The shared hst table is cleared before each call so that
 * parameters from one step don't carry into the next.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



public partial class FrmOption : System.Web.UI.Page
{
    #region MyRegion
    clsDBOperation objMain = new clsDBOperation();
    DataSet ds = new DataSet();
    Hashtable hst = new Hashtable();
    #endregion

    /// <summary>
    /// Redirects to Home when any of the four session values is missing. A missing client alone
    /// redirects to client selection.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["CompID"] == null || Session["IsConsolidated"]==null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        // Filling only on first load keeps the user's checkbox changes across the postback.
        // Refilling here would overwrite them before btnSave_Click reads them.
        if (!IsPostBack)
        {
            FillForm();
        }
    }
    private void FillForm()
    {

        hst.Clear();
        hst.Add("Action", "GetRecord");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("InsertUserId", Session["UserId"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet dst = objMain.GetDataSet("spMCAOption", CommandType.StoredProcedure, hst);
        // A stored value of "0" means the switch is on. A row with AutoUpdateBS "0" and
        // AutoUpdatePL "1" therefore checks the first item and clears the second.
        if (dst.Tables[0].Rows.Count > 0)
        {
            chkAutoUpdate.Items[0].Selected = (dst.Tables[0].Rows[0]["AutoUpdateBS"].ToString() == "0") ? true : false;
            chkAutoUpdate.Items[1].Selected = (dst.Tables[0].Rows[0]["AutoUpdatePL"].ToString() == "0") ? true : false;
            hfId.Value = dst.Tables[0].Rows[0]["nId"].ToString();
            btnSave.Text = "Update";
        }
        else
        {
            // With no row yet, both switches default to on, and hfId "0" tells btnSave_Click to
            // insert.
            chkAutoUpdate.Items[0].Selected = true;
            chkAutoUpdate.Items[1].Selected = true;
            hfId.Value = "0";
            btnSave.Text = "Save";
        }

    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        hst.Clear();
        // hfId keeps its value across postbacks. "0" sends Action Save; any other value sends
        // Update with that value as nId.
        if (hfId.Value == "0")
        {
            hst.Add("Action", "Save");

        }
        else
        {
            hst.Add("Action", "Update");
            hst.Add("nId", hfId.Value);
        }
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("InsertUserId", Session["UserId"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        // This is the inverse of FillForm's mapping: a checked item is stored as "0" and an
        // unchecked one as "1".
        hst.Add("AutoUpdateBS", chkAutoUpdate.Items[0].Selected ? "0" : "1");
        hst.Add("AutoUpdatePL", chkAutoUpdate.Items[1].Selected ? "0" : "1");
        DataSet dst = objMain.GetDataSet("spMCAOption", CommandType.StoredProcedure, hst);
        if (hfId.Value == "0")
        {
            // After an insert, the first result row carries the new id. Keeping it in hfId makes
            // the next click an Update rather than a second insert.
            hfId.Value = dst.Tables[0].Rows[0]["nID"].ToString();
            btnSave.Text = "Update";
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Master Setting Save successfully !');", true);
        }
        else
        {

            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Master Setting updated successfully !');", true);
        }

    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }
}
