/*
 * Shows the stored data of one form, chosen from a dropdown, for the company, client, financial
 * year and consolidation flag held in session. Page_Load checks the session and, on first load
 * only, fills the dropdown from spDataViewer. Changing the selection fetches that form's data into
 * one of two grids: tuple entries go to gv, styled from metadata carried in its header texts, and
 * other forms go to grdeGalvevia, which sets alignment and text-block links row by row. A row
 * command fetches one text-block value through spRunQuery into a modal popup, and dd_Click hides
 * it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.WebControls.Expressions;
using System.Data.Linq;

public class Forms_FrmDataViewer : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    //Field
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// Holds the last spDataViewer result; the width check at the end of
    /// ddlForm_SelectedIndexChanged reads it after either branch has filled it.
    /// grdeGalvevia_RowCommand declares its own local ds, which hides this field there.
    /// </summary>
    DataSet ds = new DataSet();
    /// <summary>
    /// Shared parameter set for every procedure call; each handler clears it before adding keys,
    /// because Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();

    

    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.DropDownList ddlForm;
    protected global::System.Web.UI.UpdateProgress UpdProgress;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    /// <summary>
    /// grdeGalvevia puts the label in cell 0, the current year in cell 1 and the previous year in
    /// cell 2, which both the column hiding and the RowDataBound handler depend on.
    /// </summary>
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
    protected global::System.Web.UI.WebControls.GridView gv;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
    protected global::System.Web.UI.UpdatePanel upDataView;
    protected global::System.Web.UI.HtmlControls.HtmlTable tbUpper;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell txtheader;
    protected global::System.Web.UI.WebControls.ImageButton btnClose;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl litDetail;
    protected global::System.Web.UI.WebControls.LinkButton lnkaddslab;
    /// <summary>
    /// Popup that shows litDetail; grdeGalvevia_RowCommand opens it and dd_Click closes it.
    /// </summary>
    protected global::AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
    protected global::System.Web.UI.UpdatePanel updinsert;
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }



    /// <summary>
    /// A missing company, consolidation, user or year value sends the user to Home.aspx, and a
    /// missing client sends them to client selection; the data work runs only after both checks
    /// pass.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (!IsPostBack)
        {
            clsGeneralInfo OBJ = new clsGeneralInfo();
            // Refreshes the report type for the session scope before the form list is read; Guid's
            // constructor throws if CompId is not in GUID format.
            OBJ.updateGeneralInformationReporttype(new System.Guid(Session["CompId"].ToString()), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), Session["ClientId"].ToString());

            hst.Clear();
            hst.Add("Action", "GetFormName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

            // Items show DisplayNameNew and carry TableName as their value; on postbacks the items
            // come back from view state, so the procedure is not called again.
            objMain.FillDropDownList(this.ddlForm, "spDataViewer", CommandType.StoredProcedure, hst, "DisplayNameNew", "TableName");


        }


    }

    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        string FName;

        // IndexOf returns 0 when the text starts with "(Tuple)", so only a marker found after the
        // first character selects the tuple grid.
        if (ddlForm.SelectedItem.Text.IndexOf("(Tuple)") > 0)
        {
            hst.Clear();
            hst.Add("Action", "GettuppleRecord");
            hst.Add("TableName", ddlForm.SelectedValue);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());

            ds = objMain.GetDataSet("spDataViewer", CommandType.StoredProcedure, hst);

            gv.DataSource = ds.Tables[0];
            gv.DataBind();

            gv.Visible = true;
            grdeGalvevia.Visible = false;
            SetGridStyle();
        }
        else
        {
            gv.Visible = false;
            grdeGalvevia.Visible = true;

            // Takes the text before the first "::", trimmed; for "400700 :: Details" FName is
            // "400700". Text with no "::" is used whole.
            FName = ddlForm.SelectedItem.Text.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();

            hst.Clear();
            hst.Add("Action", "Data");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());

            // For this form code the consolidation flag is always sent as "0", whatever the
            // session holds.
            if (FName == "610000")
            {
                hst.Add("nIsConsolidate", "0");
            }
            else
            {
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            }

            hst.Add("FormName", FName);
            hst.Add("Tablename", ddlForm.SelectedValue);

            ds = objMain.GetDataSet("spDataViewer", CommandType.StoredProcedure, hst);

            grdeGalvevia.DataSource = ds.Tables[0];
            // For the listed form codes the previous-year column (index 2) is hidden. It is set
            // back to visible for every other form because column visibility is kept in view state
            // and would otherwise carry over from an earlier selection.
            grdeGalvevia.DataBind();            string[] sHidePYearForms = new string[] { "400700", "401300", "401500", "401600", "402300", "640000", "620000", "630000" };
            ArrayList hidePYearForms = new ArrayList(sHidePYearForms);
            if (hidePYearForms.Contains(FName))
            {
                grdeGalvevia.Columns[2].Visible = false;
            }
            else
            {
                grdeGalvevia.Columns[2].Visible = true;
            }

        }

        // Starts from full width with no scrolling. Only the listed tables that returned at least
        // one row get a fixed 750px box with scrollbars; the match is on the table name in
        // SelectedValue, not on FName.
        div2.Style["width"] = "100%";
        div2.Style["overflow"] = "none";
        if (ds.Tables[0].Rows.Count > 0)
        {
            string[] sWideTables = new string[] { "tblMCA100100_DetailsOfEveryClassOfShareCapital", "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod", "tblMCA400700_DetailsOfAmalgamation", "tblMCA400900_DetailsOfPrimarySegments", "tblMCA401300_DetailsOfSubsidiaries", "tblMCA401500_DetailsOfInvestmentsInAssociates", "tblMCA401600_DetailsOfInvestmentsInJointVentures", "vwDirector402300" };
            ArrayList wideTables = new ArrayList(sWideTables);
            if (wideTables.Contains(ddlForm.SelectedValue.ToString()))
            {
                div2.Style["width"] = "750px";
                div2.Style["overflow"] = "scroll";
            }
        }





    }

    /// <summary>
    /// Must run after gv.DataBind, since it reads HeaderRow and Rows. Each decoded header text is
    /// split on 'æ' into display name, data type and a read-only flag. For example,
    /// "Amountæmonetaryæ1" becomes header "Amount", and its column is right-aligned with class
    /// formfieldsReadonly. A header with no 'æ' keeps its decoded text, and an unknown type leaves
    /// the column's cells untouched.
    /// </summary>
    private void SetGridStyle()
    {
        GridViewRow hr = gv.HeaderRow;
        if (hr != null)
        {
            for (int i = 0; i < hr.Cells.Count; i++)
            {

                string[] hval = Server.HtmlDecode(hr.Cells[i].Text).ToString().Split('æ');
                hr.Cells[i].Text = hval[0].ToString();
                if (hval.Length > 1)
                {
                    string sReadonlyCss = "";
                    if (hval.Length > 2)
                    {
                        if (hval[2].ToString() == "1")
                        {
                            sReadonlyCss = "formfieldsReadonly";
                        }
                        else
                        {
                            sReadonlyCss = "";
                        }
                    }
                    
                    
                    if (hval[1].ToLower() == "monetary")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "",sReadonlyCss);
                    }
                    else if (hval[1].ToLower() == "shares")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "[shares] ", sReadonlyCss);
                    }
                    else if (hval[1].ToLower() == "pershare")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "[INRPerShare] ", sReadonlyCss);
                    }
                    else if (hval[1].ToLower() == "date")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "", sReadonlyCss);
                    }
                    else if (hval[1].ToLower() == "pure")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "%", "", sReadonlyCss);
                    }
                    else if (hval[1].ToLower() == "decimal")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "", sReadonlyCss);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Works on every data row of one column. It sets alignment and CssClass, replacing any earlier
    /// class even with "", then adds the suffix and prefix to cells whose text is not "&amp;nbsp;",
    /// which is how an empty cell renders. For a pure value "12" the cell becomes "12%"; for a
    /// shares value "100" it becomes "[shares] 100".
    /// </summary>
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string suffix, string prefix, string CssName)
    {
        
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
            if (suffix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + suffix;
            }

            if (prefix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text;
            }
        }
    }

    protected void grdeGalvevia_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        // Header, footer and pager rows are skipped; only data rows carry the label, year cells
        // and hidden data type.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            Label lblLabel = (Label)e.Row.Cells[0].FindControl("lblLabel");
            Label lblCYear = (Label)e.Row.Cells[1].FindControl("lblCYear");
            Label lblPYear = (Label)e.Row.Cells[2].FindControl("lblPYear");
            HiddenField hfDataType = (HiddenField)e.Row.Cells[0].FindControl("hfDataType");

            lblCYear.Visible = true;
            lblPYear.Visible = true;

            if (hfDataType.Value.ToLower() == "string" || hfDataType.Value.ToLower() == "na")
            {
                // The match is case-sensitive. For matching rows the year labels are swapped for
                // centred link buttons, so the value is read through grdeGalvevia_RowCommand
                // instead of being shown inline.
                if (lblLabel.Text.Contains("text block"))
                {
                    LinkButton lnkCYear = (LinkButton)e.Row.Cells[1].FindControl("lnkCYearTextBlock");
                    LinkButton lnkPYear = (LinkButton)e.Row.Cells[2].FindControl("lnkPYearTextBlock");

                    lnkCYear.Visible = true;
                    lnkPYear.Visible = true;

                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;

                    lblCYear.Visible = false;
                    lblPYear.Visible = false;


                }
                else
                {
                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Left;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Left;
                }
            }
            else if (hfDataType.Value.ToLower() == "monetary" || hfDataType.Value.ToLower() == "pershare" || hfDataType.Value.ToLower() == "date" || hfDataType.Value.ToLower() == "shares" || hfDataType.Value.ToLower() == "pure" || hfDataType.Value.ToLower() == "decimal")
            {
                // The label's "test" attribute must be present; a value of "1" marks both year
                // cells read-only.
                e.Row.Cells[1].CssClass = (lblLabel.Attributes["test"].ToString() == "1") ? "formfieldsReadonly" : "";
                e.Row.Cells[2].CssClass = (lblLabel.Attributes["test"].ToString() == "1") ? "formfieldsReadonly" : "";
                e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Right;
                e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Right;
            }

        }

    }
    protected void grdeGalvevia_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            // When the session has expired, a startup script opens ../default.aspx in the parent
            // window instead of redirecting this page.
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        hst.Clear();
        hst.Add("Action", "GetTextBlockDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        string sPYear = "";
        string FinYear = Session["FinYear"].ToString();
        // The previous year is found by subtracting 1 from both halves of FinYear, so "2015-16"
        // gives "2014-15". The second half loses any leading zero, so "2009-10" gives "2008-9".
        // FinYear must contain '-' and hold numeric halves within Int16 range.
        sPYear = Convert.ToString(Convert.ToInt16(FinYear.Split('-')[0].ToString()) - 1) + "-" + Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1);

        // Any command name other than cyear or pyear adds neither sFinYear nor TagName; the
        // argument is passed on as the tag name.
        if (e.CommandName.ToLower() == "cyear")
        {
            hst.Add("sFinYear", Session["FinYear"].ToString());
            hst.Add("TagName", e.CommandArgument.ToString());
        }
        else if (e.CommandName.ToLower() == "pyear")
        {
            hst.Add("sFinYear", sPYear.ToString());
            hst.Add("TagName", e.CommandArgument.ToString());
        }

        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        // FormId is the same leading form code that ddlForm_SelectedIndexChanged extracts as
        // FName.
        hst.Add("FormId", ddlForm.SelectedItem.Text.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim());
        DataSet ds = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);

        if (ds.Tables[0].Rows.Count > 0)
        {
            // Only the first row's TagValue is used. It is HTML-encoded before newlines become
            // <br/>, so the text keeps its line breaks but any markup in it is shown as plain
            // text. When no row comes back, the popup is cleared so it does not show an earlier
            // value.
            litDetail.InnerHtml = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["TagValue"].ToString()).Replace("\n", "<br/>");
        }
        else
        {
            litDetail.InnerHtml = "";
        }


        // The popup opens even when the detail is empty.
        mpdaddSlab.Show();


    }
    protected void dd_Click(object sender, ImageClickEventArgs e)
    {

        mpdaddSlab.Hide();

    }

}
