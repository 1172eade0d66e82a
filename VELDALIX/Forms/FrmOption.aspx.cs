/*
 * Lets a user view and set two auto-update flags for the company, client and financial year held
 * in session, reading and writing them through the stored procedure spMCAOption. Page_Load checks
 * the session keys and fills the form only on the first request. btnSave_Click then sends either
 * Save or Update, depending on the record id kept in hfId, where "0" means no record exists yet. A
 * checked item is stored as "0" and an unchecked item as "1", in both directions.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class FrmOption : System.Web.UI.Page
{

    /// <summary>
    /// These fields are recreated on every request. hst is shared by FillForm and btnSave_Click, so
    /// each clears it before adding parameters.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    DataSet ds = new DataSet();
    Hashtable hst = new Hashtable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The home redirect happens when any of the four keys is missing.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null
            || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }
        else if (Session["ClientId"] == null)
        {
            // This check runs only after all four keys above are present.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else
        {
            // Filling only on the first request keeps the user's checkbox choices when a postback
            // comes from Save.
            if (!IsPostBack)
            {
                FillForm();
            }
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
        ds = objMain.GetDataSet("spMCAOption", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            // A stored "0" checks the item and any other value clears it. Item 0 carries
            // AutoUpdateBS and item 1 carries AutoUpdatePL.
            if (ds.Tables[0].Rows[0]["AutoUpdateBS"].ToString() == "0")
            {
                chkAutoUpdate.Items[0].Selected = true;
            }
            else
            {
                chkAutoUpdate.Items[0].Selected = false;
            }
            if (ds.Tables[0].Rows[0]["AutoUpdatePL"].ToString() == "0")
            {
                chkAutoUpdate.Items[1].Selected = true;
            }
            else
            {
                chkAutoUpdate.Items[1].Selected = false;
            }
            // hfId keeps the record id across postbacks and decides whether the next save inserts
            // or updates.
            hfId.Value = ds.Tables[0].Rows[0]["nId"].ToString();
            btnSave.Text = "Update";
        }
        else
        {
            // With no stored row, both items start checked, which saves as "0" for each flag.
            chkAutoUpdate.Items[0].Selected = true;
            chkAutoUpdate.Items[1].Selected = true;
            hfId.Value = "0";
            btnSave.Text = "Save";
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        hst.Clear();
        // An insert sends no nId; an update passes the id kept from FillForm or from an earlier
        // save.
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
        if (chkAutoUpdate.Items[0].Selected == true)
        {
            hst.Add("AutoUpdateBS", "0");
        }
        else
        {
            hst.Add("AutoUpdateBS", "1");
        }
        if (chkAutoUpdate.Items[1].Selected == true)
        {
            hst.Add("AutoUpdatePL", "0");
        }
        else
        {
            hst.Add("AutoUpdatePL", "1");
        }
        ds = objMain.GetDataSet("spMCAOption", CommandType.StoredProcedure, hst);
        if (hfId.Value == "0")
        {
            // After an insert, the returned id is stored so that later clicks on this page send
            // Update.
            hfId.Value = ds.Tables[0].Rows[0]["nID"].ToString();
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
