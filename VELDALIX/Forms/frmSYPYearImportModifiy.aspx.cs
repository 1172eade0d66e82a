/*
 * Lets the user build a formula that ties the tag named by cYearnID to a chain of other tags. Each
 * grid row picks a form, a tag under that form and a sign. On first load the rows come from the
 * stored procedure, or the grid starts with one blank row. The working rows live in
 * Session["create"]: BindGrid binds that table, and RowDataBound reads it by row index to refill
 * and preselect each row's dropdowns. The add and delete buttons rebuild the table from the posted
 * grid before rebinding, and the merge button joins the tag IDs and signs into one string and
 * saves it.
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
using System.Collections.Generic;
public partial class Forms_frmSYPYearImportModifiy : System.Web.UI.Page
{
    DataSet ds = new DataSet();
    clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// Shared parameter table for the stored-procedure calls. Every use clears it first, so no
    /// value from one call reaches the next.
    /// </summary>
    Hashtable hst = new Hashtable();
    string ddlMergeCompany;
    string chkdvalue;
     string ddlReport;
     /// <summary>
     /// Working row table. Page fields are rebuilt on each request, so the table is carried between
     /// requests through Session["create"].
     /// </summary>
     DataTable dts;
     DataRow dr;
     string sFormName = "";
     string sSelectFormName;
     string sSelectTagName;
     string sSelectSymble;
     /// <summary>
     /// Scratch values, read from one grid row at a time by the button handlers.
     /// </summary>
     string sSelectTagID;
     string sSelectFieldName;
     string sSelectTableName="";
     /// <summary>
     /// These are set from the query string on every request, postbacks included, so the button
     /// handlers can use cYearnID and formId.
     /// </summary>
     string cYearnID;
     string formId;
     string FNote = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        // The session checks run in order. With no company, the parent frame goes to the
        // session-ended page. With no client, the user goes to client selection. With no year or
        // consolidation flag, the user goes to year selection.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        // All three query values are needed. If any is missing, the page does nothing more, so on
        // a first load the grid is never bound.
        if (Request.QueryString["cYearnID"] != null && Request.QueryString["formId"] != null && Request.QueryString["FNote"] != null)
        {
            cYearnID = Request.QueryString["cYearnID"].ToString();
            formId = Request.QueryString["formId"].ToString();
            FNote = Request.QueryString["FNote"].ToString();
            // Postbacks skip this block, so rows the user has edited are not reloaded from the
            // database.
            if (!IsPostBack)
            {

                dts = create();
                Hashtable hth = new Hashtable();
                hth.Add("Action", "GetFormulaFromcYearnId");
                hth.Add("cYearTagId", cYearnID);
                hth.Add("uCompID", Session["CompID"].ToString());
                hth.Add("nClientID", Session["ClientId"].ToString());

                // The procedure's result is read as two tables. The first holds the formula rows
                // for this tag. The second holds the tag's form name, label and data type.
                DataSet dsTags = objOP.GetDataSet("spSYPyearImport", CommandType.StoredProcedure, hth);
                if (dsTags != null)
                {
                    if (dsTags.Tables[0].Rows.Count > 0)
                    {
                        // The saved rows become the working table. They must carry the FormId, nId
                        // and symble columns that RowDataBound reads.
                        Session["create"] = dsTags.Tables[0];
                    }
                    else
                    {
                        // With no saved rows, the grid starts with a single blank row.
                        dts.Rows.Add(AddBlankRecord(dts));
                        Session["create"] = dts;
                    }

                    if (dsTags.Tables[1].Rows.Count > 0)
                    {
                        lblFormName.Text = dsTags.Tables[1].Rows[0]["FormName"].ToString();
                        lblLabel.Text = dsTags.Tables[1].Rows[0]["Label"].ToString();
                        hfDataType.Value = dsTags.Tables[1].Rows[0]["DataType"].ToString();
                        // Column visibility depends on the data type. Dates hide grid columns 3
                        // and 4, strings and text blocks hide column 3, and every other type keeps
                        // all columns.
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
                    // A null data set also falls back to one blank row, so BindGrid still has a
                    // table to bind.
                    dts.Rows.Add(AddBlankRecord(dts));
                    Session["create"] = dts;
                }
                BindGrid();
            }
        }
        else
        {
            return;
        }
        
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        // Goes back to the list page for the same form. Passing true ends the response at once.
        Response.Redirect("frmSYPYearImport.aspx?formID=" + formId, true);
    }

     /// <summary>
     /// When a row's form changes, only that row's tag dropdown is refilled, with the chosen form's
     /// tags of the page's data type. The row is found through the dropdown's naming container.
     /// </summary>
     protected void GrdFormName_OnSelectedIndexChanged(object sender, EventArgs e)
     {
         DropDownList ddl = (DropDownList)sender;
         GridViewRow row = (GridViewRow)ddl.NamingContainer;

         DropDownList GrdFormName = (DropDownList)row.FindControl("GrdFormName");
         DropDownList GrdTagName = (DropDownList)row.FindControl("GrdTagName");
        
         hst.Clear();
         hst.Add("Action", "FillDropdownOldTagNameByFormID");
         hst.Add("FormNameID", GrdFormName.SelectedValue);
         hst.Add("DataType", GetDataTypeName());
         objOP.FillDropDownList(GrdTagName, "spSYPyearImport", CommandType.StoredProcedure, hst, "Label", "nID", true);
     }
     /// <summary>
     /// Maps the stored data type to the group used to filter forms and tags. A type and its
     /// not-negative variant share a group, and both pure and percent map to "pure"; for example,
     /// MonetaryNotNegative gives "monetary". Any type not listed passes through lower-cased.
     /// </summary>
     private string GetDataTypeName()
     {
         string strDataType = "";
         switch (hfDataType.Value.ToLower())
         {
             case "monetary":
             case "monetarynotnegative":
                 strDataType = "monetary";
                 break;
             case "decimal":
             case "decimalnotnegative":
                 strDataType = "decimal";
                 break;
             case "pershare":
             case "persharenotnegative":
                 strDataType = "pershare";
                 break;
             case "sharesnotnegative":
             case "shares":
                 strDataType = "shares";
                 break;
             case "pure":
             case "percent":
                 strDataType = "pure";
                 break;
             case "string":
                 strDataType = "string";
                 break;
             case "date":
                 strDataType = "date";
                 break;
             case "textblock":
                 strDataType = "textblock";
                 break;
             default:
                 strDataType = hfDataType.Value.ToLower();
                 break;
         }
         return strDataType;
     }
     /// <summary>
     /// Builds the formula string from the grid rows, in row order, and saves it for the current
     /// tag.
     /// </summary>
     protected void BtnMerging_Click(object sender, EventArgs e)
     {
         string PYearTagIDs="";
         // Each row adds its tag ID and then its sign. For example, tags 12 (+), 15 (-) and 20 (+)
         // give "12+15-20+".
         for (int i = 0; i < GrdSourceCompanies.Rows.Count; i++)
         {
             sSelectFormName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdFormName")).SelectedValue;
             sSelectTagID = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedItem.Value.ToString();
             sSelectTagName = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("GrdTagName")).SelectedItem.Text.ToString();
             sSelectSymble = ((DropDownList)GrdSourceCompanies.Rows[i].FindControl("Grdsymble")).SelectedValue.ToString();
             sSelectFieldName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfFieldName")).Value.ToString();
             sSelectTableName = ((HiddenField)GrdSourceCompanies.Rows[i].FindControl("hfTableName")).Value.ToString();
             // For string and text block types the row's chosen sign is ignored and "+" is always
             // used.
             if (hfDataType.Value.ToLower() == "string" || hfDataType.Value.ToLower() == "textblock")
             {
                 sSelectSymble = "+";
             }
             // A row with no tag is skipped; a row with no sign is taken with "+" (the last row's
             // sign is dropped below, since it closes the expression).
             if ((sSelectTagID != "0") && (sSelectSymble!="0") )
             {
                 PYearTagIDs = PYearTagIDs + sSelectTagID + sSelectSymble;
             }
             else
             {
                 if (sSelectTagID != "0")
                 {
                     PYearTagIDs = PYearTagIDs + sSelectTagID + "+";
                 }
             }
         }

         // A trailing sign from the last row is dropped, so "12+15+" is saved as "12+15".
         // An empty formula is still sent to the procedure.
         if (PYearTagIDs.Length > 0)
         {
             if (PYearTagIDs.Substring(PYearTagIDs.Length - 1, 1) == "+" || PYearTagIDs.Substring(PYearTagIDs.Length - 1, 1) == "-")
             {
                 PYearTagIDs = PYearTagIDs.Substring(0, PYearTagIDs.Length - 1);
             }
        }
             // The formula is saved against the session's company and client and the tag taken
             // from the query string.
             hst.Clear();
             hst.Add("Action", "SaveImportPYearTranRecord");
             hst.Add("uCompID", Session["CompID"].ToString());
             hst.Add("nClientID", Session["ClientId"].ToString());
             hst.Add("cYearTagID", cYearnID);
             hst.Add("pYearTagIDs", PYearTagIDs);
           
             DataTable dts = objOP.GetDataTable("spSYPyearImport", CommandType.StoredProcedure, hst);
             // The page returns to the list only when the result is not null. Otherwise it stays
             // as it is.
             if (dts != null)
             {
                 Response.Redirect("frmSYPYearImport.aspx?formID=" + formId, true);
             }
     }
    #region -  "Dynamic Grid Functions"
     /// <summary>
     /// Defines the working table's columns. RowDataBound looks up "nId", and DataTable falls back
     /// to a case-insensitive column match, so that lookup finds nID.
     /// </summary>
     public DataTable create()
     {
         DataTable dtblTemp = new DataTable();
         dtblTemp.Columns.Add("SRNo", typeof(int));
         dtblTemp.Columns.Add("nID", typeof(string));
         dtblTemp.Columns.Add("FormId", typeof(string));
         dtblTemp.Columns.Add("TagName", typeof(string));
         dtblTemp.Columns.Add("symble", typeof(string));
         dtblTemp.Columns.Add("FieldName", typeof(string));
         dtblTemp.Columns.Add("TableName", typeof(string));
         return dtblTemp;
     }
     /// <summary>
     /// Returns a row that is not yet attached; the caller must add it to the table. Its "0" tag
     /// and sign are the values BtnMerging treats as no tag and no sign.
     /// </summary>
     public DataRow AddBlankRecord(DataTable dts)
     {
         DataRow drw = dts.NewRow();
         drw["SRNo"] = 1;
         drw["nID"] = "0";
         drw["FormId"] = "0";
         drw["TagName"] = "0";
         drw["symble"] = "0";
         drw["TableName"] = "";
         drw["FieldName"] = "";
         return drw;  
     }
     /// <summary>
     /// Rebuilds the working table from the grid as posted, so the user's current choices survive.
     /// It then adds or removes a row and rebinds.
     /// </summary>
     protected void imgAction_Click(object sender, ImageClickEventArgs e)
     {
         dts = create();
         if (((ImageButton)sender).CommandName.ToString().ToLower() == "addtemp")
         {
             // Add: copies each posted row, numbering SRNo from 1, then appends one blank row at
             // the end.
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
             dts.Rows.Add(AddBlankRecord(dts));
         }
         else if (((ImageButton)sender).CommandName.ToString().ToLower() == "deletetemp")
         {
             // Delete: the command argument is matched against SRNo. Rows are copied with new SRNo
             // values 1 to n before that match is made.
             string CmdArg = ((ImageButton)sender).CommandArgument.ToString();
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
             // Only the first row whose SRNo matches is removed. For example, argument 2 among
             // rows 1, 2 and 3 leaves rows 1 and 3, which are renumbered on the next add or
             // delete.
             DataRow[] dr1 = dts.Select("SRNo='" + CmdArg.ToString() + "'");
             if (dr1.Length > 0)
             {
                 dts.Rows.Remove(dr1[0]);
                 dts.AcceptChanges();
             }
             
         }
         // The table must be stored before BindGrid runs, because BindGrid and RowDataBound both
         // read it from the session.
         Session["create"] = dts;
         BindGrid();   
     }
     private void BindGrid()
     {
         // Binds whatever Session["create"] holds, so each caller stores the table there first.
         GrdSourceCompanies.DataSource = (DataTable)Session["create"];
         GrdSourceCompanies.DataBind();
     }
     /// <summary>
     /// For each data row, this fills the form list for the page's data type and sets the row's
     /// action button. It then restores the row's form, tag and sign from the session table row at
     /// the same index.
     /// </summary>
     protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
     {
         // Set for any row that gets the add button; that row's sign is reset to "0" further down.
         bool boolDelete = false;
         if (e.Row.RowType == DataControlRowType.DataRow)
         {
             hst.Clear();
             hst.Add("Action", "FillDropdownOldForms");
             hst.Add("DataType", GetDataTypeName());
             DropDownList GrdFormName = (DropDownList)e.Row.FindControl("GrdFormName");
             objOP.FillDropDownList(GrdFormName, "spSYPyearImport", CommandType.StoredProcedure, hst, "DisplayName", "FormId", true);
             if (Session["create"] != null)
             {
                 // For date formulas the action button is hidden, so no rows can be added or
                 // deleted.
                 if (hfDataType.Value.ToLower() == "date")
                 {
                     ImageButton imgAction = (ImageButton)e.Row.FindControl("imgAction");
                     imgAction.Visible = false;
                 }
                 else if (((DataTable)Session["Create"]).Rows.Count > 1)
                 {
                     // The row whose bind-time grid row count equals the table's row count less
                     // one gets the add button. All other rows get delete, with a confirm prompt.
                     if (GrdSourceCompanies.Rows.Count == ((DataTable)Session["Create"]).Rows.Count - 1)
                     {
                         boolDelete = true;
                         ImageButton imgAction = (ImageButton)e.Row.FindControl("imgAction");
                         imgAction.ToolTip = "Add Record";
                         imgAction.ImageUrl = "../Images/add.gif";
                         imgAction.CommandName = "addtemp";
                         imgAction.OnClientClick = "";
                     }
                     else
                     {
                         ImageButton imgAction = (ImageButton)e.Row.FindControl("imgAction");
                         imgAction.ToolTip = "Delete Record";
                         imgAction.ImageUrl = "../Images/delete.png";
                         imgAction.CommandName = "deletetemp";
                         imgAction.OnClientClick = "return confirm('Are you sure you want to Delete?');";
                     }
                 }
                 else if (((DataTable)Session["Create"]).Rows.Count == 1)
                 {
                     boolDelete = true;
                     ImageButton imgAction = (ImageButton)e.Row.FindControl("imgAction");
                     imgAction.ToolTip = "Add Record";
                     imgAction.ImageUrl = "../Images/add.gif";
                     imgAction.CommandName = "addtemp";
                     imgAction.OnClientClick = "";
                 }

                 // Selects by value. IndexOf returns -1 when the value is not in the list, which
                 // leaves nothing selected.
                 GrdFormName.SelectedIndex = GrdFormName.Items.IndexOf(GrdFormName.Items.FindByValue((((DataTable)Session["create"]).Rows[e.Row.RowIndex]["FormId"]).ToString()));

                 // The tag list depends on the form just selected, so it is filled only after the
                 // form is set.
                 DropDownList GrdTagName = (DropDownList)e.Row.FindControl("GrdTagName");
                 hst.Clear();
                 hst.Add("Action", "FillDropdownOldTagNameByFormID");
                 hst.Add("FormNameID", GrdFormName.SelectedValue);
                 hst.Add("DataType", GetDataTypeName());
                 objOP.FillDropDownList(GrdTagName, "spSYPyearImport", CommandType.StoredProcedure, hst, "Label", "nID", true);
                 GrdTagName.SelectedIndex = GrdTagName.Items.IndexOf(GrdTagName.Items.FindByValue((((DataTable)Session["create"]).Rows[e.Row.RowIndex]["nId"]).ToString()));

                 DropDownList Grdsymble = (DropDownList)e.Row.FindControl("Grdsymble");
                 // Rows without the add button keep their stored sign, and the add-button row
                 // shows "0".
                 if (boolDelete == false)
                 {
                     Grdsymble.SelectedIndex = Grdsymble.Items.IndexOf(Grdsymble.Items.FindByValue((((DataTable)Session["create"]).Rows[e.Row.RowIndex]["symble"]).ToString()));
                 }
                 else
                 {
                     Grdsymble.SelectedIndex = Grdsymble.Items.IndexOf(Grdsymble.Items.FindByValue("0"));
                 }
             }
         }
     }
    #endregion

     protected void btnReset_Click(object sender, EventArgs e)
     {
         // Redirects to the full current URL with its query string. The new GET request is a first
         // load, so Page_Load reads the saved formula again.
         Response.Redirect(Request.Url.AbsoluteUri, true);
     }
}
