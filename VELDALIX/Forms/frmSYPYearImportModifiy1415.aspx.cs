/*
 * Edits the list of tags, each with a joining symbol, that the procedure stores for the cYearnID
 * tag. The working rows live as a DataTable in Session["create"]. On first load the saved rows,
 * label and data type are fetched, or one blank row is used, and BindGrid binds that table;
 * RowDataBound then fills each row's form and tag lists by data type and restores the saved
 * choices. imgAction_Click rebuilds the table from the screen to add or delete a row, and
 * BtnMerging_Click joins the rows into one string and saves it. cYearnID, formId and FNote are
 * read from the query string on every request.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Web.SessionState;

public partial class Forms_frmSYPYearImportModifiy1415 : System.Web.UI.Page
{
    #region Declarations
    DataSet ds = new DataSet();
    clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// Parameter table shared by every procedure call on the page; each caller clears it first.
    /// </summary>
    Hashtable hst = new Hashtable();
    string sFormName = "";
    string ddlMergeCompany;
    string chkdvalue;
    string ddlReport;
    /// <summary>
    /// Working table rebuilt by create() within a request; the copy that carries over between
    /// requests is Session["create"].
    /// </summary>
    DataTable dts;
    DataRow dr;
    string sSelectFormName;
    string sSelectTagName;
    string sSelectSymble;
    string sSelectTagID;
    string sSelectFieldName;
    string sSelectTableName = "";
    /// <summary>
    /// These three values come from the query string on each request, because instance fields do
    /// not survive a postback.
    /// </summary>
    string cYearnID;
    string formId;
    private string FNote = "";
    #endregion

    #region PageLoading,Save,DropdownSelected Event

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // Response.Write does not end the request, so the return is what stops the rest of the
            // page. The script loads the default page in the parent window.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
        }
        if ((Session["FinYear"] == null) || (Session["IsConsolidated"] == null))
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        // All three query-string values are required; if any is missing, setup stops and nothing
        // is bound, even on first load.
        if (Request.QueryString["cYearnID"] != null && Request.QueryString["formId"] != null && Request.QueryString["FNote"] != null)
        {
            cYearnID = Request.QueryString["cYearnID"].ToString();
            formId = Request.QueryString["formId"].ToString();
            FNote = Request.QueryString["FNote"].ToString();
        }
        else
        {
            return;
        }
        if (!IsPostBack)
        {
            dts = create();
            hst.Clear();
            hst.Add("Action", "GetFormulaFromcYearnId");
            hst.Add("cYearTagId", cYearnID);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientID", Session["ClientId"].ToString());
            // Two tables are read from the result: the first holds saved rows, which RowDataBound
            // reads by Formid, nId and symble, and the second holds the form name, label and data
            // type.
            DataSet dsGetValue = objOP.GetDataSet("spSyPyearImport1415", CommandType.StoredProcedure, hst);
            if (dsGetValue != null)
            {
                if (dsGetValue.Tables[0].Rows.Count > 0)
                {
                    Session["create"] = dsGetValue.Tables[0];
                }
                else
                {
                    // With no saved rows, one blank row is stored so the grid still shows one line
                    // to edit.
                    dts.Rows.Add(AddBlankRecord(dts));
                    Session["create"] = dts;
                }
                if (dsGetValue.Tables[1].Rows.Count > 0)
                {
                    lblFormName.Text = dsGetValue.Tables[1].Rows[0]["FormName"].ToString();
                    lblLabel.Text = dsGetValue.Tables[1].Rows[0]["Label"].ToString();
                    // The type is kept in a hidden field, so it is still available on postbacks to
                    // GetDataTypeName, RowDataBound and BtnMerging_Click.
                    hfDataType.Value = dsGetValue.Tables[1].Rows[0]["DataType"].ToString();
                    // The data type decides which grid columns are hidden: date hides columns 3
                    // and 4, while string and textblock hide only column 3.
                    if (hfDataType.Value.ToLower() == "date")
                    {
                        GrdSourceCompanies.Columns[3].Visible = false;
                        GrdSourceCompanies.Columns[4].Visible = false;
                    }
                    else if (hfDataType.Value.ToLower() == "string")
                    {
                        GrdSourceCompanies.Columns[3].Visible = false;
                    }
                    else if (hfDataType.Value.ToLower() == "textblock")
                    {
                        GrdSourceCompanies.Columns[3].Visible = false;
                    }
                }
                else
                {
                    lblFormName.Text = "";
                    lblLabel.Text = "";
                }
            }
            else
            {
                dts.Rows.Add(AddBlankRecord(dts));
                Session["create"] = dts;
            }
            BindGrid();
        }
    }

    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmsy1415PYearImport.aspx?formID=" + formId, true);
    }

    /// <summary>
    /// Refills only the tag list of the row whose form changed; that row is found through the
    /// dropdown's NamingContainer.
    /// </summary>
    protected void GrdFormName_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridViewRow row = (GridViewRow)((DropDownList)sender).NamingContainer;
        DropDownList dropdwl = (DropDownList)row.FindControl("GrdFormName");
        DropDownList dropdwlTag = (DropDownList)row.FindControl("GrdTagName");
        hst.Clear();
        hst.Add("Action", "FillDropdownOldTagNameByFormID");
        hst.Add("FormNameID", dropdwl.SelectedValue);
        hst.Add("DataType", GetDataTypeName());
        objOP.FillDropDownList(dropdwlTag, "spSyPyearImport1415", CommandType.StoredProcedure, hst, "Label", "nID", true);
    }
    /// <summary>
    /// Maps each notnegative variant to its base type, e.g. "SharesNotNegative" gives "shares". Any
    /// other value is returned in lower case, so the plain named cases give the same result as the
    /// default would.
    /// </summary>
    private string GetDataTypeName()
    {
        string sDatatype = "";
        switch (hfDataType.Value.ToLower())
        {
            case "monetary": case "monetarynotnegative":{
                sDatatype = "monetary";
                break;
            }
            
            case "decimal" :case "decimalnotnegative":{
                sDatatype = "decimal";
                break;
            }
            
            case "pershare" : case "persharenotnegative":{
                sDatatype = "pershare";
                break;
                
            }
            case "sharesnotnegative" : case "shares":{
                 sDatatype = "shares";
            break;
            }
                
            case "pure" :{
                sDatatype = "pure";
                break;
            }
                
            case "percent" :{
                sDatatype = "percent";
                break;
            }
              
            case "string" :{
                sDatatype = "string";
                break;
            }
            
            case "date" :{
                sDatatype = "date";
                break;
            }
               
            case "textblock" :{
                sDatatype = "textblock";
                break;
            }
            
                
            default: 
                sDatatype = hfDataType.Value.ToLower();
                break;
        }
        return sDatatype;
    }

    /// <summary>
    /// Builds a formula string from the rows in order, for example tags 12(+), 15(-), 20 give
    /// "12+15-20". A row whose tag is "0" is skipped; a row with no symbol is taken with "+".
    /// </summary>
    protected void BtnMerging_Click(object sender, EventArgs e)
    {
        string sTagID = "";
        for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
        {
            sSelectFormName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdFormName")).SelectedValue;
            sSelectTagID = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedItem.Value.ToString();
            sSelectTagName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedItem.Text.ToString();
            sSelectSymble = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("Grdsymble")).SelectedValue.ToString();
            sSelectFieldName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfFieldName")).Value.ToString();
            sSelectTableName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfTableName")).Value.ToString();
            // For string and textblock types the symbol is forced to "+", whatever the dropdown
            // shows.
            if (hfDataType.Value.ToLower() == "string" || hfDataType.Value.ToLower() == "textblock")
            {
                sSelectSymble = "+";
            }
            // A symbol of "0" counts as no symbol. The symbol is appended after its own tag, so
            // each row's symbol joins it to the next counted row.
            if (sSelectTagID != "0" && sSelectSymble != "0")
            {
                sTagID = sTagID + sSelectTagID + sSelectSymble;
            }
            else if (sSelectTagID != "0")
            {
                sTagID = sTagID + sSelectTagID + "+";
            }

        }
        if (sTagID.Length > 0)
        {
            // The trailing operator left by the last row is removed, so "12+15+" becomes "12+15".
            if ((sTagID.Substring(sTagID.Length - 1, 1) == "+" || sTagID.Substring(sTagID.Length - 1, 1) == "-"))
            {
                sTagID = sTagID.Substring(0, sTagID.Length - 1);
            }
        }

        // The save call still runs when sTagID is empty, for example when every row's tag is "0".
        hst.Clear();
        hst.Add("Action", "SaveImportPYearTranRecord");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientID", Session["ClientId"].ToString());
        hst.Add("cYearTagID", cYearnID);
        hst.Add("pYearTagIDs", sTagID);
        DataTable dtsave = objOP.GetDataTable("spSyPyearImport1415", CommandType.StoredProcedure, hst);
        // Only a non-null table leads back to the list page; otherwise the page stays as it is and
        // shows no message.
        if (dtsave != null)
        {
            Response.Redirect("frmsy1415PYearImport.aspx?formID=" + formId, true);
        }
    }
    #endregion

    #region DragandDropfromprepopFormname
    /// <summary>
    /// Column layout shared by the blank row, the rows rebuilt in imgAction_Click and the grid
    /// binding; SRNo is the row number that a delete matches against the button's CommandArgument.
    /// </summary>
    public DataTable create()
    {
        DataTable dts = new DataTable();
        dts.Columns.Add("SRNo", typeof(int));
        dts.Columns.Add("nID", typeof(string));
        dts.Columns.Add("FormId", typeof(string));
        dts.Columns.Add("TagName", typeof(string));
        dts.Columns.Add("symble", typeof(string));
        dts.Columns.Add("FieldName", typeof(string));
        dts.Columns.Add("TableName", typeof(string));
        return dts;
    }

    /// <summary>
    /// The id fields hold "0", the value that RowDataBound selects in the dropdowns and that
    /// BtnMerging_Click skips. SRNo is always 1 here and gets renumbered on the next rebuild.
    /// </summary>
    public DataRow AddBlankRecord(DataTable dts)
    {
        DataRow dr = dts.NewRow();
        dr["SRNo"] = 1;
        dr["nID"] = "0";
        dr["FormId"] = "0";
        dr["TagName"] = "0";
        dr["symble"] = "0";
        dr["TableName"] = "";
        dr["FieldName"] = "";
        return dr;
    }

    /// <summary>
    /// Rebuilds the table from the on-screen selections so that unsaved choices are kept, then adds
    /// a blank row or removes the row whose SRNo equals the button's CommandArgument. For example,
    /// with three rows and argument "2", rows 1 to 3 are rebuilt and row 2 is removed, leaving SRNo
    /// 1 and 3 until the next rebuild renumbers them.
    /// </summary>
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        dts = create();
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "addtemp")
        {
            for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
            {
                sSelectFormName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdFormName")).SelectedValue;
                sSelectTagID = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedValue.ToString();
                sSelectTagName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedItem.Text.ToString();
                sSelectSymble = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("Grdsymble")).SelectedValue.ToString();
                sSelectFieldName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfFieldName")).Value.ToString();
                sSelectTableName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfTableName")).Value.ToString();
                dr = dts.NewRow();
                dr["SRNo"] = i + 1;
                dr["FormId"] = sSelectFormName;
                dr["TagName"] = sSelectTagName;
                dr["nID"] = sSelectTagID;
                dr["symble"] = sSelectSymble;
                dr["TableName"] = sSelectTableName;
                dr["FieldName"] = sSelectFieldName;
                dts.Rows.Add(dr);
            }
            // The new blank row is added last, so RowDataBound gives it the add button.
            dts.Rows.Add(AddBlankRecord(dts));
        }
        else if (((ImageButton)sender).CommandName.ToString().ToLower() == "deletetemp")
        {
            string id = ((ImageButton)sender).CommandArgument.ToString();
            for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
            {
                sSelectFormName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdFormName")).SelectedValue;
                sSelectTagID = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedValue.ToString();
                sSelectTagName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedItem.Text.ToString();
                sSelectSymble = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("Grdsymble")).SelectedValue.ToString();
                sSelectFieldName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfFieldName")).Value.ToString();
                sSelectTableName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfTableName")).Value.ToString();
                dr = dts.NewRow();
                dr["SRNo"] = i + 1;
                dr["nID"] = sSelectTagID;
                dr["FormId"] = sSelectFormName;
                dr["TagName"] = sSelectTagName;
                dr["symble"] = sSelectSymble;
                dr["TableName"] = sSelectTableName;
                dr["FieldName"] = sSelectFieldName;
                dts.Rows.Add(dr);
            }
            DataRow[] foundRows = dts.Select("SRNo='" + id.ToString() + "'");
            // Only the first match is removed; with no match, the rebuilt table is stored
            // unchanged.
            if (foundRows.Length > 0)
            {
                dts.Rows.Remove(foundRows[0]);
                dts.AcceptChanges();
            }
        }
        Session["create"] = dts;
        BindGrid();
    }

    /// <summary>
    /// Always binds from Session["create"], so each caller stores the table there before calling.
    /// </summary>
    private void BindGrid()
    {
        GrdSourceCompanies.DataSource = (DataTable)Session["create"];
        GrdSourceCompanies.DataBind();
    }

    /// <summary>
    /// For each data row, fills the form list for the data type, sets the action button, then
    /// restores the form, tag and symbol from the session row with the same index. The tag list is
    /// refilled for the restored form before its tag is selected.
    /// </summary>
    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        bool sTrue = false;
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            hst.Clear();
            hst.Add("Action", "FillDropdownOldForms");
            hst.Add("DataType", GetDataTypeName());
            DropDownList ddlformname = (DropDownList)e.Row.FindControl("GrdFormName");
            objOP.FillDropDownList(ddlformname, "spSyPyearImport1415", CommandType.StoredProcedure, hst, "DisplayName", "Formnumber", true);
            if (Session["create"] != null)
            {
                // Date types get no add or delete button, so that list keeps the rows it already
                // has.
                if (hfDataType.Value.ToLower() == "date")
                {

                    ((ImageButton)e.Row.FindControl("imgAction")).Visible = false;
                }
                else if (((DataTable)Session["Create"]).Rows.Count > 1)
                {
                    // The last row gets the add button and all others get delete.
                    if (e.Row.RowIndex == ((DataTable)Session["Create"]).Rows.Count - 1)
                    {
                        // Marks the add row, so its symbol is reset to "0" further down.
                        sTrue = true;
                        ((ImageButton)e.Row.FindControl("imgAction")).ToolTip = "Add Record";
                        ((ImageButton)e.Row.FindControl("imgAction")).ImageUrl = "../Images/add.gif";
                        ((ImageButton)e.Row.FindControl("imgAction")).CommandName = "addtemp";
                        ((ImageButton)e.Row.FindControl("imgAction")).OnClientClick = "";
                    }
                    else
                    {
                        ((ImageButton)e.Row.FindControl("imgAction")).ToolTip = "Delete Record";
                        ((ImageButton)e.Row.FindControl("imgAction")).ImageUrl = "../Images/delete.png";
                        ((ImageButton)e.Row.FindControl("imgAction")).CommandName = "deletetemp";
                        ((ImageButton)e.Row.FindControl("imgAction")).OnClientClick = "return confirm('Are you sure you want to Delete?');";
                    }
                }
                else if (((DataTable)Session["Create"]).Rows.Count == 1)
                {
                    // A single row always gets the add button, so there is always a way to add a
                    // row.
                    sTrue = true;
                    ((ImageButton)e.Row.FindControl("imgAction")).ToolTip = "Add Record";
                    ((ImageButton)e.Row.FindControl("imgAction")).ImageUrl = "../Images/add.gif";
                    ((ImageButton)e.Row.FindControl("imgAction")).CommandName = "addtemp";
                    ((ImageButton)e.Row.FindControl("imgAction")).OnClientClick = "";
                }
                // Matching by row index works because the grid was bound from this same session
                // table.
                ddlformname.SelectedIndex = ddlformname.Items.IndexOf(ddlformname.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["Formid"].ToString()));
                DropDownList ddlTagName = (DropDownList)e.Row.FindControl("GrdTagName");
                hst.Clear();
                hst.Add("Action", "FillDropdownOldTagNameByFormID");
                hst.Add("FormNameID", ddlformname.SelectedValue);
                hst.Add("DataType", GetDataTypeName());
                objOP.FillDropDownList(ddlTagName, "spSyPyearImport1415", CommandType.StoredProcedure, hst, "Label", "nID", true);
                ddlTagName.SelectedIndex = ddlTagName.Items.IndexOf(ddlTagName.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["nId"].ToString()));
                DropDownList ddlsymble = (DropDownList)e.Row.FindControl("Grdsymble");
                // Rows other than the add row show their saved symbol; the add row always shows
                // "0", which BtnMerging_Click treats as no symbol.
                if (!sTrue)
                {
                    ddlsymble.SelectedIndex = ddlsymble.Items.IndexOf(ddlsymble.Items.FindByValue(((DataTable)Session["create"]).Rows[e.Row.RowIndex]["symble"].ToString()));
                }
                else
                {
                    ddlsymble.SelectedIndex = ddlsymble.Items.IndexOf(ddlsymble.Items.FindByValue("0"));
                }

            }
        }
    }
    #endregion

    #region Button resetClik 
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL drops unsaved grid edits, but Session["create"] is only replaced
        // on first load after the fetch.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    #endregion
}
