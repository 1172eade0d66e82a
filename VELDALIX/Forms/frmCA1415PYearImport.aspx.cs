/*
 * An ASP.NET page that lists the year tags and formulas of one chosen form for the current client.
 * From it the user can reset a tag's formula, open a tag in an edit page, import all previous-year
 * footnotes or text blocks, and turn auto-import on or off for one form or for all forms. Every
 * database call goes to the stored procedure spCAPyearImport1415 through clsDBOperation, and the
 * "Action" entry in the hst Hashtable picks the operation. BindGrid refreshes the grid and also
 * sets chkAutoFill and hfId, which chkAutoFill_CheckedChanged then reads to decide between an
 * insert and an update.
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

public partial class Forms_frmCA1415PYearImport : System.Web.UI.Page
{
    DataSet ds = new DataSet();
    clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// Parameters for the stored procedure, keyed by name. A new page instance is built for each
    /// request, so this starts empty on every postback. Handlers that reuse it call Clear or
    /// replace it first, because Hashtable.Add throws on a duplicate key.
    /// </summary>
    Hashtable hst = new Hashtable();
    string ddlMergeCompany;
    string sFormName = "";
    string sSelectSymble = "";
    string chkdvalue;
    string ddlReport;
    DataTable dts;
    DataRow dr;
    string sSelectFormName;
    string sSelectTagName;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)   //user is not logged in or timed out
        {
            // Writes a script instead of redirecting, so the session-expired page opens in the
            // parent window rather than only in the frame that holds this page.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                this.hst = new Hashtable();
                this.hst.Add("Action", "FillFormName");
                this.hst.Add("uCompId", Session["CompID"].ToString());
                this.hst.Add("nClientId", Session["ClientId"].ToString());
                // Fills the form list with FormName as the text and FormNumber as the value for
                // this company and client.
                this.objOP.FillDropDownList(ddlFormName, "spCAPyearImport1415", CommandType.StoredProcedure, hst, "FormName", "FormNumber", false);
                // The value "0" is the "all forms" marker that BindGrid and
                // chkAutoFill_CheckedChanged test for.
                this.ddlFormName.Items.Insert(0, new ListItem("Select All Forms", "0"));
                if (Request.QueryString["formID"] != null)
                {
                    // Preselects the form passed in the query string. If no item has that value,
                    // FindByValue returns null and IndexOf gives -1, so no item is selected and
                    // the first item, "Select All Forms", is shown.
                    this.ddlFormName.SelectedIndex = this.ddlFormName.Items.IndexOf(this.ddlFormName.Items.FindByValue(Request.QueryString["formID"].ToString()));
                }
                this.BindGrid();
            }
        }
    }
    /// <summary>
    /// Serves both import buttons, told apart by CommandName. It imports from the previous
    /// financial year, which getPreviousYear works out from the session year, for the selected
    /// form, or "0" for all forms.
    /// </summary>
    protected void btnFootNote_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)   //user is not logged in or timed out
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        else
        {
            string sMsg = "";
            this.hst.Clear();
            clsGeneralInfo objGI = new clsGeneralInfo();
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("sFinYear", objGI.getPreviousYear(Session["FinYear"].ToString()));
            hst.Add("InsertBy", Session["UserID"].ToString());
            // With any other CommandName no Action is added, and the alert shows an empty message.
            if (((Button)sender).CommandName.ToString().ToLower() == "footnote")
            {
                sMsg = "Import All FootNote(s) successfully!";
                this.hst.Add("Action", "ImportFootNoteAll");
            }
            else if (((Button)sender).CommandName.ToString().ToLower() == "textblock")
            {
                sMsg = "Import All TextBlock(s) successfully!";
                this.hst.Add("Action", "ImportTextBlockAll");
            }
            DataTable dt = objOP.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            // The message banner appears only when the procedure returns rows, but the alert below
            // runs either way.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.tblMessage.Visible = true;
                this.ltMessage.Text = sMsg;
            }
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + sMsg + "');", true);
        }
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/Home.aspx");
    }
    protected void ddlFormName_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        this.BindGrid();
    }
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["CompID"] == null)   //user is not logged in or timed out
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // The tag id is lowercased before it is passed on or sent to the procedure.
        string cYearTagId = ((ImageButton)sender).CommandArgument.ToString().ToLower();//cYearTagId
        // "reset" restores the tag's default formula and rebinds so the grid shows it. Any other
        // command opens the modify page with the tag, the current form id and FNote=0.
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "reset")
        {
            this.hst.Clear();
            hst.Add("Action", "UpdateDefaultFormula");
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("cYearTagId", cYearTagId);
            this.objOP.ExecuteNonQuery("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            this.BindGrid();
        }
        else
        {
            Response.Redirect("frmCAPYearImportModifiy1415.aspx?cYearnID=" + cYearTagId.ToString() + "&formId=" + ddlFormName.SelectedItem.Value.ToString() + "&FNote=0");
        }

    }
    /// <summary>
    /// Loads the grid for the selected form and sets the auto-import checkbox to match the saved
    /// setting. For "all forms" it shows an empty grid and sets the checkbox from a query across
    /// forms.
    /// </summary>
    private void BindGrid()
    {
        if (this.ddlFormName.SelectedItem.Value != "0")
        {
            this.hst = new Hashtable();
            this.hst.Add("Action", "fillGridcYearTagsWithFormula");
            this.hst.Add("FormNameID", this.ddlFormName.SelectedItem.Value);
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            DataSet ds = this.objOP.GetDataSet("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            if (ds != null)
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    this.GrdSourceCompanies.DataSource = ds.Tables[0];
                    this.GrdSourceCompanies.DataBind();
                    // The second result table holds the saved setting's id and its AutoImport
                    // flag. For example, AutoImport "0" unchecks the box, and any other value such
                    // as "1" checks it.
                    if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0)
                    {
                        this.hfId.Value = ds.Tables[1].Rows[0]["nId"].ToString();
                        this.chkAutoFill.Checked = ds.Tables[1].Rows[0]["AutoImport"].ToString() == "0" ? false : true;
                    }
                    else
                    {
                        // An id of "0" means no setting is saved yet for this form, so the next
                        // checkbox change inserts one. In that case the box defaults to checked.
                        this.hfId.Value = "0";
                        this.chkAutoFill.Checked = true;
                    }
                    this.lblGrdMsg.Visible = false;
                    this.lblGrdMsg.Text = "";
                }
                else
                {
                    // Adds a blank row so the grid still renders its layout, then hides that row
                    // and shows the "No Records Found" label in its place.
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                    this.GrdSourceCompanies.DataSource = ds.Tables[0];
                    this.GrdSourceCompanies.DataBind();
                    this.GrdSourceCompanies.Rows[0].Visible = false;
                    this.lblGrdMsg.Visible = true;
                    this.lblGrdMsg.Text = "No Records Found !";
                }

            }
        }
        else
        {
            // "All forms" has no tag list, so a hidden one-row placeholder table with matching
            // columns is bound instead.
            DataTable dts = create();
            dts.Rows.Add(AddBlankRecord(dts));

            this.GrdSourceCompanies.DataSource = dts;
            this.GrdSourceCompanies.DataBind();
            this.GrdSourceCompanies.Rows[0].Visible = false;
            this.lblGrdMsg.Visible = true;
            this.lblGrdMsg.Text = "No Records Found !";
            // Check All Forms or not
            this.hst = new Hashtable();
            hst.Add("Action", "GetMasterSettingFormsListAutoFillNot");
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            DataSet ds = this.objOP.GetDataSet("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            bool bAutoFill = true;
            // The box ends up checked only when this query returns no rows. Any returned row
            // unchecks it.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                bAutoFill = false;
            }
            this.chkAutoFill.Checked = bAutoFill;
        }
        // Clears the import banner on every rebind, so an old import message does not stay after a
        // form change or a reset.
        this.tblMessage.Visible = false;
        this.ltMessage.Text = "";
    }
    /// <summary>
    /// Builds an empty table with four string columns: nID, Label, DataType1 and formula.
    /// </summary>
    public DataTable create()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("nID", typeof(string));
        dt.Columns.Add("Label", typeof(string));
        dt.Columns.Add("DataType1", typeof(string));
        dt.Columns.Add("formula", typeof(string));
        return dt;
    }
    /// <summary>
    /// Returns a row with every column set to an empty string. The row is not yet in the table, so
    /// the caller must add it.
    /// </summary>
    public DataRow AddBlankRecord(DataTable dts)
    {
        DataRow dr = dts.NewRow();
        dr["nID"] = "";
        dr["Label"] = "";
        dr["DataType1"] = "";
        dr["formula"] = "";
        return dr;
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirects to the same URL, query string included. This drops all postback state and runs
        // the first-load path again.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    protected void chkAutoFill_CheckedChanged(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)   //user is not logged in or timed out
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        else
        {
            if (this.ddlFormName.SelectedItem.Value != "0")
            {
                this.hst.Clear();
                // Treats an empty hidden field as "0".
                this.hfId.Value = this.hfId.Value == "" ? "0" : this.hfId.Value;
                // Id "0" inserts a new setting for this form. Any other id updates the saved row
                // by nId.
                if (this.hfId.Value == "0")
                {
                    hst.Add("Action", "SaveMasterSettingFormWise");
                }
                else
                {
                    hst.Add("Action", "UpdateMasterSettingFormWise");
                    hst.Add("nId", this.hfId.Value);
                }
                hst.Add("uCompId", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
                hst.Add("AutoImport", chkAutoFill.Checked ? "1" : "0");
                // FootNote is always sent as "1", whatever the checkbox says.
                hst.Add("FootNote", "1");
                hst.Add("InsertBy", Session["UserID"].ToString());
                DataTable dt = this.objOP.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Stores the id the procedure returns in hfId, so the next change updates this
                    // same row instead of inserting another.
                    this.hfId.Value = dt.Rows[0]["Value"].ToString();
                }
            }
            else
            {
                // With "all forms" selected, the setting is saved with FormNameID "0" through
                // SaveAllMasterSetting, and the returned table is not read.
                this.hst.Add("uCompId", Session["CompID"].ToString());
                this.hst.Add("Action", "SaveAllMasterSetting");
                this.hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
                hst.Add("AutoImport", chkAutoFill.Checked ? "1" : "0");
                hst.Add("FootNote", "1");
                hst.Add("InsertBy", Session["UserID"].ToString());
                DataTable dt = this.objOP.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            }
        }
    }
}
