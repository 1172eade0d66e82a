/*
 * Lets the user edit the list of previous-year tags that feed one current-year tag, then saves
 * that list as one formula. On first load, one stored-procedure call returns the saved rows and
 * the tag's form name, label and data type. The rows are bound to a grid whose lines each hold
 * form, tag and sign drop-downs. ViewState["rows"] holds the bound rows, and RowDataBound reads it
 * by row index. hfDataType must be set before binding, because it filters both drop-downs and
 * decides whether signs count when saving.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Calculation update of one Cost Audit 2014-15 tag (frmCA1415PYearImport's Modification, ?cYearnID=&amp;formId=&amp;FNote=):
/// the tags of the previous taxonomy its previous-year value is taken from, one row each (form, tag, sign), saved as a
/// formula through spCAPyearImport1415. The first commit holds only this page's markup; its code is written after the
/// C&amp;I twin frmSYPYearImportModifiy1415.
/// </summary>
public partial class Forms_frmCAPYearImportModifiy1415 : System.Web.UI.Page
{
    /// <summary>
    /// Every stored-procedure call on this page goes through this one instance.
    /// </summary>
    clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// Read from the query string on every request, postbacks included, so the save and cancel
    /// handlers have them too.
    /// </summary>
    string cYearnID, formId;

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no company in session, the script sends the parent frame to the default page, and
        // the page stops here.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
            Response.Redirect("frmSelectYear.aspx");
        cYearnID = Request.QueryString["cYearnID"];
        formId = Request.QueryString["formId"];
        // If any of the three parameters is missing, the grid is never bound.
        if (cYearnID == null || formId == null || Request.QueryString["FNote"] == null)
            return;
        if (!IsPostBack)
        {
            Hashtable hst = Param("GetFormulaFromcYearnId");
            hst.Add("cYearTagId", cYearnID);
            DataSet ds = objOP.GetDataSet("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            DataTable dt = Create();
            // Table 0 holds the saved rows. When it is empty, one blank row with "0" placeholders
            // is shown, so the grid always has a last row whose button adds.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
                dt = ds.Tables[0];
            else
                dt.Rows.Add(1, "0", "0", "", "0", "", "");
            // Table 1 describes the tag being edited. Its DataType lands in hfDataType before
            // BindGrid, which the form and tag lists filter by.
            if (ds != null && ds.Tables[1].Rows.Count > 0)
            {
                lblFormName.Text = ds.Tables[1].Rows[0]["FormName"].ToString();
                lblLabel.Text = ds.Tables[1].Rows[0]["Label"].ToString();
                hfDataType.Value = ds.Tables[1].Rows[0]["DataType"].ToString();
            }
            BindGrid(dt);
        }
    }

    /// <summary>
    /// Reads CompID and ClientId from session, which Page_Load has already checked.
    /// </summary>
    Hashtable Param(string action)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", action);
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientID", Session["ClientId"].ToString());
        return hst;
    }

    /// <summary>
    /// The column order here is the order every Rows.Add call on this page follows.
    /// </summary>
    DataTable Create()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("SRNo", typeof(int));
        foreach (string c in new[] { "nID", "FormId", "TagName", "symble", "FieldName", "TableName" })
            dt.Columns.Add(c, typeof(string));
        return dt;
    }

    /// <summary>The rows as the user has set them (form, tag, sign), renumbered from 1.</summary>
    DataTable Posted()
    {
        // Rows are rebuilt from the posted controls, not from ViewState, so selections not yet
        // saved survive an add or delete. nID takes the tag list's value and FormId the form
        // list's value.
        DataTable dt = Create();
        foreach (GridViewRow r in GrdSourceCompanies.Rows)
            dt.Rows.Add(r.RowIndex + 1, ((DropDownList)r.FindControl("GrdTagName")).SelectedValue, ((DropDownList)r.FindControl("GrdFormName")).SelectedValue,
                ((DropDownList)r.FindControl("GrdTagName")).SelectedItem == null ? "" : ((DropDownList)r.FindControl("GrdTagName")).SelectedItem.Text,
                ((DropDownList)r.FindControl("Grdsymble")).SelectedValue, ((HiddenField)r.FindControl("hfFieldName")).Value,
                ((HiddenField)r.FindControl("hfTableName")).Value);
        return dt;
    }

    void BindGrid(DataTable dt)
    {
        // RowDataBound reads this copy by row index, so it must be stored before DataBind.
        ViewState["rows"] = dt;
        GrdSourceCompanies.DataSource = dt;
        GrdSourceCompanies.DataBind();
    }

    void FillTags(DropDownList ddlTag, string form)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "FillDropdownOldTagNameByFormID");
        hst.Add("FormNameID", form);
        hst.Add("DataType", hfDataType.Value);
        objOP.FillDropDownList(ddlTag, "spCAPyearImport1415", CommandType.StoredProcedure, hst, "Label", "nID", true);
    }

    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow)
            return;
        DataRow row = ((DataTable)ViewState["rows"]).Rows[e.Row.RowIndex];
        DropDownList ddlForm = (DropDownList)e.Row.FindControl("GrdFormName");
        Hashtable hst = new Hashtable();
        hst.Add("Action", "FillDropdownOldForms");
        hst.Add("DataType", hfDataType.Value);
        objOP.FillDropDownList(ddlForm, "spCAPyearImport1415", CommandType.StoredProcedure, hst, "DisplayName", "FormNumber", true);
        // If the saved value is not in the list, FindByValue gives null, IndexOf gives -1, and the
        // list falls back to its first item.
        ddlForm.SelectedIndex = ddlForm.Items.IndexOf(ddlForm.Items.FindByValue(row["FormId"].ToString()));
        DropDownList ddlTag = (DropDownList)e.Row.FindControl("GrdTagName");
        // The tag list depends on the chosen form, so it is filled only after the form is
        // selected.
        FillTags(ddlTag, ddlForm.SelectedValue);
        ddlTag.SelectedIndex = ddlTag.Items.IndexOf(ddlTag.Items.FindByValue(row["nID"].ToString()));
        DropDownList ddlSymble = (DropDownList)e.Row.FindControl("Grdsymble");
        ddlSymble.SelectedIndex = ddlSymble.Items.IndexOf(ddlSymble.Items.FindByValue(row["symble"].ToString()));
        // the last row adds a row, the others delete theirs
        ImageButton img = (ImageButton)e.Row.FindControl("imgAction");
        // With 3 rows, indices 0 and 1 get delete and index 2 gets add.
        bool last = e.Row.RowIndex == ((DataTable)ViewState["rows"]).Rows.Count - 1;
        img.CommandName = last ? "addtemp" : "deletetemp";
        img.ToolTip = last ? "Add Record" : "Delete Record";
        img.ImageUrl = last ? "../Images/add.gif" : "../Images/delete.png";
    }

    protected void GrdFormName_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridViewRow row = (GridViewRow)((DropDownList)sender).NamingContainer;
        // Only this row's tag list is refilled, and its earlier tag choice is lost.
        FillTags((DropDownList)row.FindControl("GrdTagName"), ((DropDownList)sender).SelectedValue);
    }

    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        // Add appends a row numbered count+1 with "0" placeholders. Delete treats CommandArgument
        // as a 1-based position.
        DataTable dt = Posted();
        if (((ImageButton)sender).CommandName == "addtemp")
            dt.Rows.Add(dt.Rows.Count + 1, "0", "0", "", "0", "", "");
        else
            dt.Rows.RemoveAt(Convert.ToInt32(((ImageButton)sender).CommandArgument) - 1);
        BindGrid(dt);
    }

    /// <summary>Saves the rows' tags joined by their signs ("12+15-20"; text and dates are only joined) as the tag's formula.</summary>
    protected void BtnMerging_Click(object sender, EventArgs e)
    {
        string sTagIDs = "";
        string sType = hfDataType.Value.ToLower();
        foreach (DataRow r in Posted().Rows)
        {
            // Rows with no tag chosen add nothing to the formula.
            if (r["nID"].ToString() == "0" || r["nID"].ToString() == "")
                continue;
            // Example: rows with tag 12 sign "+", tag 15 sign "-" and tag 20 sign "0" build
            // "12+15-20+". For string, textblock and date types, every sign becomes "+".
            string sign = (sType == "string" || sType == "textblock" || sType == "date" || r["symble"].ToString() == "0") ? "+" : r["symble"].ToString();
            sTagIDs += r["nID"] + sign;
        }
        // Drops the trailing sign. If no row has a tag, an empty string is saved.
        sTagIDs = sTagIDs.TrimEnd('+', '-');
        Hashtable hst = Param("SaveImportPYearTranRecord");
        hst.Add("cYearTagID", cYearnID);
        hst.Add("pYearTagIDs", sTagIDs);
        // The page returns to the import list only when the call returns a table; otherwise it
        // stays as it is.
        if (objOP.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst) != null)
            Response.Redirect("frmCA1415PYearImport.aspx?formID=" + formId, true);
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL as a fresh request discards every posted change.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmCA1415PYearImport.aspx?formID=" + formId, true);
    }
}
