/*
 * Links a letterhead template to one of a fixed set of reports and lists the saved links in a
 * grid. Every database call goes through one stored procedure, splaterHeadMaster, with the shared
 * hst table carrying an "Action" key plus the company, year, user, consolidation and client values
 * from session. Page_Load checks the session, fills both dropdowns on the first request, and
 * switches to edit mode when the query string says so. The save button's text ("Save" or "Update")
 * is set by Page_Load and checkRecord, and btnSave_Click reads it back to choose its confirmation
 * message.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Forms_FrmLaterHeadSetting : System.Web.UI.Page
{
    #region "Variable"
    /// <summary>
    /// Shared database helper used for every stored-procedure call and for filling ddltemplate.
    /// </summary>
    private clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter table reused by every method. Each one clears it before adding keys, because
    /// Hashtable.Add throws on a duplicate key and fillData and fillGrid both run during one
    /// Page_Load.
    /// </summary>
    Hashtable hst = new Hashtable();     
    #endregion

    #region "Page Event"
    /// <summary>
    /// The guards run in order: login, then client, then financial year. Each one stops the page
    /// before any database call when its session value is missing.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if ((Session["CompID"] == null || Session["UserID"] == null))
        {
            // The script opens the login page in the parent window after this response reaches the
            // browser, and the return skips all loading.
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

        // The dropdowns are filled only on the first request. Postbacks keep their items and
        // selections through view state.
        if (!IsPostBack)
        {
            FillTemplate();
            FillReport();
            // FillTemplate and FillReport must run before fillData, because setting SelectedValue
            // needs the items to be in the list already.
            if (Request.QueryString["Action"] == "Edit")
            {
                fillData();
                btnSave.Text = "Update";
                ddlreport.Enabled = false;
                grdtemplate.Visible = false;
            }
            else
            {
                btnSave.Text = "Save";
                ddlreport.Enabled = true;
                grdtemplate.Visible = true;
            }
        }
        // This runs on every request, before control event handlers (Page_Load comes first).
        // Handlers that change data call fillGrid again so the grid shows the result.
        fillGrid();
    }
        
    protected void grdtemplate_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // This redirects back to this page with Action=Edit and the row's report id, so Page_Load
        // enters edit mode.
        if (e.CommandName == "Edit")
        {
            Response.Redirect("~/Forms/FrmLaterHeadSetting.aspx?Action=Edit&ReportID=" + e.CommandArgument + "");
            return;
        }
        else if(e.CommandName == "delete")
        {
            hst.Clear();
            hst.Add("Action", "DeleteTemplate");
            if (Session["CompID"] != null)
            {
                hst.Add("CompID", Session["CompID"].ToString());
            }
            if (Session["finyear"] != null)
            {
                hst.Add("FinYear", Session["finyear"].ToString());
            }
            if (Session["UserID"] != null)
            {
                hst.Add("USerID", Session["UserID"].ToString());
            }
            if (Session["IsConsolidated"] != null)
            {
                hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            }
            if (Session["ClientID"] != null)
            {
                hst.Add("ClientID", Session["ClientID"].ToString());
            }
            // Convert.ToInt32 throws FormatException when the command argument isn't numeric. The
            // returned DataSet isn't read; only the grid is refreshed.
            hst.Add("ReportID", Convert.ToInt32(e.CommandArgument));
            DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
            fillGrid();
        }
    }

     protected void grdtemplate_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
    }

    
    #endregion

    #region "Function"
    private void FillReport()
    {           
        // This local helper hides the objMain field inside this method.
        clsDBOperation objMain = new clsDBOperation();       
        // The text comes from sMenuName and the value from nMenuID, restricted to the four ids
        // listed.
        objMain.FillDropDownList(this.ddlreport, "select sMenuName,nMenuID from tblmenu where nMenuID in (238,239,240,241)", "sMenuName", "nMenuID");
    }

    
    /// <summary>
    /// This loads the templates available for the current session context into ddltemplate, showing
    /// TemplateName with TemplateID as the value.
    /// </summary>
    private void FillTemplate()
    {
        hst.Clear();
        hst.Add("Action", "FillTemplate");
        if (Session["CompID"] != null)
        {
            hst.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            hst.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            hst.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            hst.Add("ClientID", Session["ClientID"].ToString());
        }
        objMain.FillDropDownList(ddltemplate,"spLaterHeadMaster", CommandType.StoredProcedure, hst, "TemplateName", "TemplateID");
    }

    /// <summary>
    /// This sends the selected template and report ids for saving. SelectedItem is null on an empty
    /// list, which would throw here.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        hst.Clear();
        hst.Add("Action", "SaveRecordForLaterHeadSetting");
        if (Session["CompID"] != null)
        {
            hst.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            hst.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            hst.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            hst.Add("ClientID", Session["ClientID"].ToString());
        }
        hst.Add("TemplateID", ddltemplate.SelectedItem.Value);
        hst.Add("ReportID", ddlreport.SelectedItem.Value);
        DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
        // The save succeeds only if the first table has a row whose Rowcount1 isn't "0". For
        // example, Rowcount1 = 1 with the button showing "Update" gives "Record Updated
        // Successfully". Otherwise no message appears and the grid isn't rebuilt.
        if (ds.Tables[0].Rows.Count > 0 && Convert.ToString(ds.Tables[0].Rows[0]["Rowcount1"]) != "0")
        {
            if (btnSave.Text == "Save")
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Record Save Successfully');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Record Updated Successfully');", true);
            }
            fillGrid();
          
        }
    }

    private void fillGrid()
    {
        hst.Clear();
        hst.Add("Action", "FillGridForLaterHeadSetting");
        if (Session["CompID"] != null)
        {
            hst.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            hst.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            hst.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            hst.Add("ClientID", Session["ClientID"].ToString());
        }
        DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
        // When bound to a DataSet, the GridView uses its first table.
        grdtemplate.DataSource = ds;
        grdtemplate.DataBind();
    }
    
    /// <summary>
    /// This loads the saved template and report for the query-string ReportID into the dropdowns. A
    /// missing row makes Rows[0] throw, and a value not in a list makes the SelectedValue setter
    /// throw.
    /// </summary>
    private void fillData()
    {
        hst.Clear();
        hst.Add("Action", "FilldataForTemplateSetting");
        if (Session["CompID"] != null)
        {
            hst.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            hst.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            hst.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            hst.Add("ClientID", Session["ClientID"].ToString());
        }
        hst.Add("ReportID", Convert.ToInt32(Request.QueryString["ReportID"]));
        DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
        ddltemplate.SelectedValue = ds.Tables[0].Rows[0]["TemplateID"].ToString();
        ddlreport.SelectedValue = ds.Tables[0].Rows[0]["ReportID"].ToString();
       
    }
    #endregion

    protected void btnBack_Click(object sender, EventArgs e)
    {
        // In edit mode, Back returns to this page in add mode. Otherwise it goes to the template
        // master page.
        if (Request.QueryString["Action"] == "Edit")
        {
            Response.Redirect("~/Forms/FrmLaterHeadSetting.aspx");

        }
        else
        {
            Response.Redirect("~/Forms/FrmLaterHeadMaster.aspx");
        }
    }

    /// <summary>
    /// This asks whether a setting already exists for the chosen report and template pair, and sets
    /// the button text from the answer. For example, recordcheck = 0 gives "Save", and 2 gives
    /// "Update".
    /// </summary>
    private void checkRecord()
    {
        hst.Clear();
        hst.Add("Action", "CheckReordForReportSetting");
        if (Session["CompID"] != null)
        {
            hst.Add("CompID", Session["CompID"].ToString());
        }
        if (Session["finyear"] != null)
        {
            hst.Add("FinYear", Session["finyear"].ToString());
        }
        if (Session["UserID"] != null)
        {
            hst.Add("USerID", Session["UserID"].ToString());
        }
        if (Session["IsConsolidated"] != null)
        {
            hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        }
        if (Session["ClientID"] != null)
        {
            hst.Add("ClientID", Session["ClientID"].ToString());
        }
        hst.Add("ReportID", ddlreport.SelectedValue);
        hst.Add("TemplateID", ddltemplate.SelectedValue);
        DataSet ds = objMain.GetDataSet("splaterHeadMaster", CommandType.StoredProcedure, hst);
        if (Convert.ToInt32(ds.Tables[0].Rows[0]["recordcheck"]) == 0)
        {
            btnSave.Text = "Save";
        }
        else
        {
            btnSave.Text = "Update";
        }
    }
    /// <summary>
    /// In edit mode ddlreport is disabled, so this check runs only in add mode.
    /// </summary>
    protected void ddlreport_SelectedIndexChanged(object sender, EventArgs e)
    {
        checkRecord();
    }
    protected void ddltemplate_SelectedIndexChanged(object sender, EventArgs e)
    {
        // In edit mode, changing the template leaves the button as "Update" instead of re-checking
        // the pair.
        if (Request.QueryString["Action"] != "Edit")
        {
            checkRecord();
        }
    }
}
