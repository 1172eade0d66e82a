/*
 * Lets a user fill in two annexure grids, 7a and 7b, save their rows through clsCARO, and open a
 * CARO report in a new browser window. On first load it resolves the form through the helper,
 * fills the year list, and binds each grid to one blank row. It then shows saved rows instead when
 * the session entry BindAnnReportDataEdit holds its marker string. Between postbacks the grid
 * tables are kept in ViewState (Annex7a, Annex7b) and in the session (IngredentTable,
 * IngredentTable7b), and the add-row handlers copy typed values back into these tables before
 * rebinding. Saving checks every grid row, gets a report id, inserts each row under heading 7 or
 * 26 and stores a Y or N flag on that report.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Linq;

public partial class Forms_frmCAROreport : System.Web.UI.Page
{
    /// <summary>
    /// Page objects are rebuilt on every request, so these instances last for one request only.
    /// oCARO makes every data call except those in GetCaroReport, which builds its own clsCARO.
    /// </summary>
    clsGeneral oGeneral = new clsGeneral();
    clsLogin oLogin = new clsLogin();
    /// <summary>
    /// oHelper resolves the form from the page path on first load, and blanks a grid when loading
    /// saved rows throws.
    /// </summary>
    clsHelper oHelper = new clsHelper();
    clsCARO oCARO = new clsCARO();
    /// <summary>
    /// Setup runs only on the first request; postbacks keep grid state through ViewState and the
    /// session rather than rebuilding it here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            fwsformname form = new fwsformname();
            // The master page's logout link and this page's app-relative path are handed to
            // loadSessions, which returns the form record or null.
            LinkButton UserSession = (LinkButton)this.Master.FindControl("btnLogout");
            form = oHelper.loadSessions(Page.AppRelativeVirtualPath, UserSession);

            // A null form sends the user home. Response.Redirect with one argument ends the
            // response, so the company label below is set only when a form was found.
            if (form != null)
            {
                Session["FormId"] = form.FormId;
                lblFormName.Text = form.FormName;
            }
            else
                Response.Redirect("~/Forms/frmhome.aspx");
            // ToString is called on the raw session entry, so a missing CompanyName throws here.
            lblCompanyName.Text = Session["CompanyName"].ToString();


            Int32 ii;
            // Fills the year list with 2012 through 2050, 39 entries in all, and selects the
            // current year by its text.
            for (ii = 2012; ii <= 2050; ii++)
            {
                ddlYear.Items.Add(ii.ToString());
                ddlYear.Text = System.DateTime.Now.Year.ToString();
            }

            // Both grids start with one empty editable row. The Edit binds then replace it with
            // saved rows only when the session marker is present.
            upGrid1.Update();
            BindGrid7a();
            BindGridData7aEdit(0);
            BindGrid7b();
            BindGridData7bEdit(0);
        }
    }
    /// <summary>
    /// Shows the message box. Only the type "error" restyles it with the alert classes, so any
    /// other type, such as "Success", keeps whatever classes the box already has.
    /// </summary>
    public void ShowMessage(string message, string messagetype)
    {
        divmessage.Visible = true;
        lblerrormessage.Visible = true;
        lblerrormessage.Text = "";
        lblerrormessage.Text = message;

        if (messagetype.Equals("error"))
        {
            divmessage.Attributes["class"] = "ui-widget";
            inner.Attributes["class"] = "ui-state-error ui-corner-all";
            ((HtmlGenericControl)inner.FindControl("ImgInfomsg")).Attributes["class"] = "ui-icon ui-icon-alert";
        }
    }
    /// <summary>
    /// Walks up the Parent chain starting from the control's parent and returns the first
    /// UpdatePanel it meets. It returns null when the chain runs out first; the control itself is
    /// never tested.
    /// </summary>
    public Control GetParentUpdatePanel(Control control)
    {
        Control parentControl = control.Parent;

        while (!(parentControl is UpdatePanel) && parentControl != null)
        {
            parentControl = parentControl.Parent;
        }

        return parentControl;
    }
    /// <summary>
    /// Opens the annexure popup for the row whose link was clicked. The row is reached through
    /// NamingContainer, and its lblQuestionID text picks the popup.
    /// </summary>
    protected void lnkAnnexure_Click(object sender, EventArgs e)
    {
        LinkButton lnk = sender as LinkButton;
        Control ctrlParent = lnk.NamingContainer;
        Label lblHeadingId;
        lblHeadingId = ((Label)ctrlParent.FindControl("lblQuestionID"));        
        // The id is stored as text, and the same text must parse as an integer below or
        // Convert.ToInt32 throws FormatException.
        Session["AnnexreId"] = lblHeadingId.Text;

        // Question 7 opens the 7a popup and refreshes its grid panel; every other id opens the 7b
        // popup and refreshes UpdatePanel1.
        if (Convert.ToInt32(lblHeadingId.Text) == 7 )
        {
            mpdaddSlab.Show();
            upGrid1.Update();
        }
        else
        {
            mpslabtwo.Show();
            UpdatePanel1.Update();
        }
    }

    #region   Save and Report Click
    protected void btnreport_Click1(object sender, EventArgs e)
    {
        GetCaroReport();
    }
    /// <summary>
    /// Saves the report text for the heading held in hfHeadingId, with the chosen month and year.
    /// Question, Answer and FinYear are passed by ref, so whatever the first InsertCaroReportText
    /// call writes into them flows into InsertCaroReport and then into the second text call.
    /// </summary>
    protected void btnSavereport_Click(object sender, EventArgs e)
    {
      Int32  RowsAffected = 0;
      string Question     = string.Empty;
      string Answer       = string.Empty;
      string FinYear      = string.Empty;

      RowsAffected = oCARO.InsertCaroReportText(Convert.ToInt32(Session["CaroId"]), Convert.ToInt32(Session["CompanyId"]), Convert.ToInt32(hfHeadingId.Value), ref Question, ref Answer, ref FinYear, ddlMonth.Text, ddlYear.Text, Convert.ToInt32(Session["UserId"]));
      oCARO.InsertCaroReport(Convert.ToInt32(Session["CaroId"]), Convert.ToInt32(Session["CompanyId"]), Convert.ToInt32(hfHeadingId.Value), ref Question, ref Answer, Convert.ToInt32(Session["UserId"]), ddlMonth.Text, ddlYear.Text);
      RowsAffected = oCARO.InsertCaroReportText(Convert.ToInt32(Session["CaroId"]), Convert.ToInt32(Session["CompanyId"]), Convert.ToInt32(hfHeadingId.Value), ref Question, ref Answer, ref FinYear, ddlMonth.Text, ddlYear.Text, Convert.ToInt32(Session["UserId"]));

    }
    /// <summary>
    /// Returns an empty table named dtGridAnnX with one Int32 column, SelectedId. The table is
    /// created inside a DataSet, so it belongs to that set.
    /// </summary>
    protected System.Data.DataTable GetSavaAnnXData()
    {
        System.Data.DataTable dt = new System.Data.DataTable("dtGridAnnX");
        DataSet dset = new DataSet();
        dset.Tables.Add(dt);
        System.Data.DataColumn objDataColumn;

        objDataColumn = new System.Data.DataColumn("SelectedId", System.Type.GetType("System.Int32"));
        dset.Tables["dtGridAnnX"].Columns.Add(objDataColumn);

        return dset.Tables[0];
    }
    /// <summary>
    /// Looks up a report id and opens the generic report page in a new window through a startup
    /// script.
    /// </summary>
    private void GetCaroReport()
    {
        clsCARO sORA = new clsCARO();
        System.Data.DataTable dtAnnX = new System.Data.DataTable();
        dtAnnX = (System.Data.DataTable)GetSavaAnnXData();
        Int32 CaroId = Convert.ToInt32(Session["CaroId"]);
        Int32 UserId = Convert.ToInt32(Session["UserId"]);
        Int32 CompanyId = Convert.ToInt32(Session["CompanyId"]);
        // The empty SelectedId table goes into the session under BindAnnReportDataEdit. It
        // replaces any marker string there, and that marker is what the Edit binds compare
        // against.
        Session["BindAnnReportDataEdit"] = dtAnnX;
      

        System.Data.DataTable dtReportData = new System.Data.DataTable();
        System.Data.DataTable dtUPData = new System.Data.DataTable();

        Int32 fwsCompanyId = Convert.ToInt32(Session["CompanyId"]);
        Int32 UserID = Convert.ToInt32(Session["UserId"]);

        string whereclause = String.Empty;
       
        Int32 ReportId = 0;
        string CompanyName = String.Empty;
        Int32 intValues = 0;

        // ReportId starts at 0 and is passed by ref. When GetAnnXData returns rows, it takes the
        // first row's ReportId.
        dtReportData = sORA.GetAnnXData(fwsCompanyId, UserID, ref CompanyName, ref whereclause, ref intValues, ref ReportId);
        if ((dtReportData != null))
        {
            if (dtReportData.Rows.Count > 0)
            {
                ReportId = Convert.ToInt32(dtReportData.Rows[0]["ReportId"]);
            }
        }

        // This lookup runs second, so a non-empty result here overrides the id found above. When
        // neither lookup returns rows, ReportId keeps whatever the first call wrote through its
        // ref argument.
        dtUPData = sORA.GetUpTo03042011Data(CompanyId, UserId, ref CompanyName, ref whereclause);
        if ((dtUPData != null))
        {
            if (dtUPData.Rows.Count > 0)
            {
                ReportId = Convert.ToInt32(dtUPData.Rows[0]["ReportId"]);
            }
        }
        // The integer ids are joined into the query string, e.g.
        // RepType=12&CompanyId=3&CaroId=5&UserId=9. Passing true makes ASP.NET wrap the
        // window.open call in script tags.
        Page.ClientScript.RegisterStartupScript(this.GetType(), "open", "window.open('../Reports/frmCARO_Generic.aspx?RepType=" + ReportId + "&CompanyId=" + CompanyId + "&CaroId=" + CaroId + "&UserId=" + UserId + "&BindAnnReportDataEdit=BindAnnReportDataEdit');", true);
    }
    #endregion
    
    #region   Work Process for this form
    /// <summary>
    /// Clears the annexure choice, the report marker and the where clause from the session, so
    /// later Edit binds leave the grids blank.
    /// </summary>
    protected void btnnew_Click(object sender, EventArgs e)
    {
        Session.Remove("AnnexreId");
        Session.Remove("BindAnnReportDataEdit");
        Session.Remove("whereclause");
    }
    /// <summary>
    /// Empties the suggestion box and nothing else.
    /// </summary>
    protected void btncancel_Click(object sender, EventArgs e)
    {
        txtsuggestion.Text = "";
    }
    protected void btnCancelSuggestion_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Puts the suggestion editor back into edit mode: save shown, cancel hidden, text box enabled.
    /// </summary>
    protected void btnnewSubmit_Submit(object sender, EventArgs e)
    {
        btnsave.Visible = true;
        btnCancelSubmit.Visible = false;
        txtsuggestion.Enabled = true;
    }
    
    
    /// <summary>
    /// Passing false lets the current request finish instead of ending it at the redirect.
    /// </summary>
    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmCARO.aspx",false);
    }
    /// <summary>
    /// Hides the suggestions popup and refreshes UPMGT8panel, so the change reaches the browser in
    /// a partial postback.
    /// </summary>
    protected void lnkClosePopup_Click(object sender, EventArgs e)
    {
        mpesuggestions.Hide();
        UPMGT8panel.Update();
    }

    #endregion

    #region Suggestion Edit & Delete

    protected void imgCopyData_click(object sender, ImageClickEventArgs e)
    {
    }
    protected void imgSelectSuggestion_click(object sender, ImageClickEventArgs e) { }
    protected void imgDeleteSuggestions_click(object sender, ImageClickEventArgs e) { }

    protected void btnsave_Click(object sender, EventArgs e) { }

    //caro 7a annexure start
    #region Annexture 7a

    protected void lnkCloseAnnX_Click(object sender, EventArgs e) { mpdaddSlab.Hide(); }
    protected void GrdSourceCompanies_RowDataBound(object sender, GridViewRowEventArgs e) { }
    protected void imgAction_Click(object sender, ImageClickEventArgs e) { }

    /// <summary>
    /// Saves the 7a grid in two passes. The first pass stops if any row lacks RelatedTo, Amount or
    /// Remarks, or still shows "Select One" for the year. Authority is only checked in the second
    /// pass, after the report id has been fetched and earlier rows may already be inserted.
    /// </summary>
    protected void btnsave7a_Click(object sender, EventArgs e)
    {
        Int32 ReTurn = 0;

        foreach (GridViewRow gridrow in GrdSourceCompanies.Rows)
        {
            TextBox txtRelatedTo7a = (TextBox)gridrow.FindControl("txtRelatedTo7a");
            TextBox txtAuthority7a = (TextBox)gridrow.FindControl("txtAuthority7a");
            TextBox txtAmount7a = (TextBox)gridrow.FindControl("txtAmount7a");
            TextBox txtRemarks7a = (TextBox)gridrow.FindControl("txtRemarks7a");
            DropDownList ddlFinYear7a = (DropDownList)gridrow.FindControl("ddlFinYear7a");

            if ((txtRelatedTo7a.Text != "") && (ddlFinYear7a.Text != "Select One") && (txtAmount7a.Text != "") && (txtRemarks7a.Text != ""))
            {
            }
            else
            {
                ShowMessage(" Enter or Select ", "error");
                divsavedata.Visible = false;
                return;
            }
        }

        string RelatedTo = string.Empty;
        string Authority = string.Empty;
        string FinYear = string.Empty;
        string Amount = string.Empty;
        string Remarks = string.Empty;
        Int32 CompanyId = 0;
        string errormsg = string.Empty;

        Int32 HeadingsId = 0;
        Int32 UserId = 0;
        Int32 ReportId = 0;
        UserId = Convert.ToInt32(Session["UserId"]);
        // Convert.ToInt32 maps a missing session entry to 0.
        HeadingsId = Convert.ToInt32(Session["SelectedHeadingId"]);
        CompanyId = Convert.ToInt32(Session["CompanyId"]);
        // The marker is cleared before the inserts and set back only at the end. A save that stops
        // during the second pass leaves it cleared, so the Edit binds then show the blank grid.
        Session["BindAnnReportDataEdit"] = null;

        // The inserts run only while SelectedHeadingId is 0. Any other value, such as the 26 that
        // the 7b save stores, skips straight to the success message.
        if (Convert.ToInt32(Session["SelectedHeadingId"]) == 0)
        {
            if (CompanyId > 0)
                ReportId = Convert.ToInt32(BindReport7a(CompanyId, HeadingsId, (off7a.Checked == true ? "Y" : "N")));

            foreach (GridViewRow row in GrdSourceCompanies.Rows)
            {
                TextBox txtRelatedTo7a = (TextBox)row.FindControl("txtRelatedTo7a");
                TextBox txtAuthority7a = (TextBox)row.FindControl("txtAuthority7a");
                TextBox txtAmount7a = (TextBox)row.FindControl("txtAmount7a");
                TextBox txtRemarks7a = (TextBox)row.FindControl("txtRemarks7a");
                DropDownList ddlFinYear7a = (DropDownList)row.FindControl("ddlFinYear7a");

                RelatedTo = string.Empty;
                Authority = string.Empty;
                FinYear = string.Empty;
                Amount = string.Empty;
                Remarks = string.Empty;
                // CompanyId is reset for each row and reloaded from the session, so a missing
                // entry sends 0 for that row.
                CompanyId = 0;
                errormsg = string.Empty;

                RelatedTo = txtRelatedTo7a.Text.ToString();
                Authority = txtAuthority7a.Text.ToString();
                // The stored year is the selected item's Value, not its visible text.
                FinYear = ddlFinYear7a.SelectedItem.Value;
                Amount = txtAmount7a.Text.ToString();
                Remarks = txtRemarks7a.Text.ToString();
                UserId = Convert.ToInt32(Convert.ToInt32(Session["UserId"]));
                if (Session["CompanyId"] != null)
                    CompanyId = Convert.ToInt32(Session["CompanyId"]);

                if ((RelatedTo != "") && (Authority != "") && (FinYear != "") && (Amount != "") && (Remarks != ""))
                {
                    // Each row is inserted under heading 7 with the report id shared by the whole
                    // save.
                    ReTurn = oCARO.InsertCaroANNEXURE7a(RelatedTo, Authority, FinYear, Amount, Remarks, CompanyId, UserId, 7, ReportId, ref errormsg);               
                }
                else
                {
                    ShowMessage(" Enter or Select ", "error");
                    divsavedata.Visible = false;
                    return;
                }
            }
            // Stores the Y or N flag on the report once every row has been inserted.
            if (ReportId != 0)
                UpdateOFFColumn(ReportId);
        }

        // Setting the marker lets the Edit binds reload saved rows from the database on Reset or
        // on the next first load.
        Session["BindAnnReportDataEdit"] = "BindAnnReportDataEdit";
        ShowMessage("Data saved successfully", "Success");
        divsavedata.Visible = false;
    }

    /// <summary>
    /// Reset reloads the 7a grid from saved data when the marker is set; otherwise it only
    /// refreshes the panel.
    /// </summary>
    protected void btnReset7a_Click(object sender, EventArgs e)
    {
        BindGridData7aEdit(1);
    }
    /// <summary>
    /// Adds a 7a row only when flagC is 0 and a working table exists in the session or in
    /// ViewState. Each of the two checks calls AddNewRowToGrid on its own.
    /// </summary>
    protected void btnAddRow7a_Click(object sender, EventArgs e)
    {
        if (Session["IngredentTable"] != null)
        {
            switch (flagC)
            {
                case 0:
                    AddNewRowToGrid();
                    break;
                default:
                    break;
            }
        }
        if (ViewState["Annex7a"] != null)
        {
            switch (flagC)
            {
                case 0:
                    AddNewRowToGrid();
                    break;
                default:
                    break;
            }
        }
    }

    #endregion

    /// <summary>
    /// Binds the 7a grid to a new eight-column table with one blank row, so the grid's template
    /// shows one set of empty inputs. The table is kept in ViewState as Annex7a for later row
    /// additions; recordid is left unset and holds DBNull.
    /// </summary>
    private void BindGrid7a()
    {
        System.Data.DataTable dt7a = new System.Data.DataTable();
        System.Data.DataRow dr;

        dt7a.Columns.Add("SRNO", typeof(System.String));
        dt7a.Columns.Add("RelatedTo", typeof(string));
        dt7a.Columns.Add("Company", typeof(string));
        dt7a.Columns.Add("Authority", typeof(string));
        dt7a.Columns.Add("FinYear", typeof(string));
        dt7a.Columns.Add("Amount", typeof(string));
        dt7a.Columns.Add("Remarks", typeof(string));
        dt7a.Columns.Add("recordid", typeof(string));

        dr = dt7a.NewRow();
        dr["SRNO"] = "";
        dr["RelatedTo"] = "";
        dr["Company"] = "";
        dr["Authority"] = "";
        dr["FinYear"] = "";
        dr["Amount"] = "";
        dr["Remarks"] = "";
        dt7a.Rows.Add(dr);

        ViewState["Annex7a"] = dt7a;
        GrdSourceCompanies.DataSource = dt7a;
        GrdSourceCompanies.DataBind();
        upGrid1.Update();
    }
    /// <summary>
    /// Reloads saved 7a rows for the session's ReportId, or 0 when it is absent, but only while
    /// BindAnnReportDataEdit holds the marker string. The 7a panel is refreshed either way.
    /// </summary>
    private void BindGridData7aEdit(int Para)
    {
        UserId = Convert.ToInt32(Session["UserId"]);
        Int32 ReportId = 0;
        if (Session["ReportId"] != null)
            ReportId = Convert.ToInt32(Session["ReportId"]);

        Int32 CompanyId = 0;
        if (Session["CompanyId"] != null)
            CompanyId = Convert.ToInt32(Session["CompanyId"]);

        if (Session["BindAnnReportDataEdit"] == "BindAnnReportDataEdit" )
        {
            BindGrid7a(ReportId);
        }
        upGrid1.Update();
    }

    /// <summary>
    /// Builds the same shape as the blank 7a table, with AuthorityWhereCasePending and
    /// DisputedAmount in place of Authority and Amount. It is kept in ViewState as Annex7b.
    /// </summary>
    private void BindGrid7b()
    {
        System.Data.DataTable dt7b = new System.Data.DataTable();
        System.Data.DataRow dr;

        dt7b.Columns.Add("SRNO", typeof(System.String));
        dt7b.Columns.Add("RelatedTo", typeof(string));
        dt7b.Columns.Add("Company", typeof(string));
        dt7b.Columns.Add("AuthorityWhereCasePending", typeof(string));
        dt7b.Columns.Add("FinYear", typeof(string));
        dt7b.Columns.Add("DisputedAmount", typeof(string));
        dt7b.Columns.Add("Remarks", typeof(string));
        dt7b.Columns.Add("recordid", typeof(string));

        dr = dt7b.NewRow();
        dr["SRNO"] = "";
        dr["RelatedTo"] = "";
        dr["Company"] = "";
        dr["AuthorityWhereCasePending"] = "";
        dr["FinYear"] = "";
        dr["DisputedAmount"] = "";
        dr["Remarks"] = "";
        dt7b.Rows.Add(dr);

        ViewState["Annex7b"] = dt7b;
        GridView1.DataSource = dt7b;
        GridView1.DataBind();
        upGrid1.Update();
    }
    
    /// <summary>
    /// 7b counterpart of BindGridData7aEdit, refreshing UpdatePanel1 instead of upGrid1.
    /// </summary>
    private void BindGridData7bEdit(int Para)
    {
        Int32 ReportId = 0;
        if (Session["ReportId"] != null)
            ReportId = Convert.ToInt32(Session["ReportId"]);

        Int32 CompanyId = 0;
        if (Session["CompanyId"] != null)
            CompanyId = Convert.ToInt32(Session["CompanyId"]);

        if (Session["BindAnnReportDataEdit"] == "BindAnnReportDataEdit" )
        {
            BindGrid7b(ReportId);
        }
        UpdatePanel1.Update();
    }

    /// <summary>
    /// Hides the 7b popup and refreshes UpdatePanel2.
    /// </summary>
    protected void lnkCloseannexure7b_Click(object sender, EventArgs e)
    {
        mpslabtwo.Hide();
        UpdatePanel2.Update();
    }
    /// <summary>
    /// Hides the 7a popup and refreshes UPMGT8panel; lnkCloseAnnX_Click hides the same popup
    /// without any panel refresh.
    /// </summary>
    protected void lnkCloseannexure7a_Click(object sender, EventArgs e)
    {
        mpdaddSlab.Hide();
        UPMGT8panel.Update();
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e) { }
    protected void imgActiontwo_Click(object sender, ImageClickEventArgs e) { }
    
    //caro 7b annexure start
    protected void btnsave7b_Click(object sender, EventArgs e)
    {
        // Passes CompanyId through Convert.ToInt32, so a missing entry is stored back as 0 and the
        // report-id lookup below is skipped.
        Session["CompanyId"] = Convert.ToInt32(Session["CompanyId"]);
        CompanyId = Convert.ToInt32(Session["CompanyId"]);

        Int32 ReTurn = 0;

        // Same first-pass check as the 7a save: RelatedTo, Amount and Remarks filled, and a year
        // other than "Select One".
        foreach (GridViewRow gridrow in GridView1.Rows)
        {
            TextBox txtRelatedTo7b = (TextBox)gridrow.FindControl("txtRelatedTo7b");
            TextBox txtAuthority7b = (TextBox)gridrow.FindControl("txtAuthority7b");
            TextBox txtAmount7b = (TextBox)gridrow.FindControl("txtAmount7b");
            TextBox txtRemarks7b = (TextBox)gridrow.FindControl("txtRemarks7b");
            DropDownList ddlFinYear7b = (DropDownList)gridrow.FindControl("ddlFinYear7b");

            if ((txtRelatedTo7b.Text != "") && (ddlFinYear7b.Text != "Select One") && (txtAmount7b.Text != "") && (txtRemarks7b.Text != ""))
            {
            }
            else
            {
                ShowMessage(" Enter or Select ", "error");
                divsavedata.Visible = false;
                return;
            }
        }

        string RelatedTo7b = string.Empty;
        string Authority7b = string.Empty;
        string FinYear7b = string.Empty;
        string Amount7b = string.Empty;
        string Remarks7b = string.Empty;
        string errormsg7b = string.Empty;
        // SelectedHeadingId is set to 26 just before the test, so every call that gets past the
        // first check reaches the save branch. The 26 stays in the session, and btnsave7a inserts
        // only while this key is 0.
        Session["SelectedHeadingId"] = 26;
        if (Convert.ToInt32(Session["SelectedHeadingId"]) != 7)
        {
            Int32 HeadingsId = 0;
            Int32 UserId = 0;
            Int32 ReportId = 0;
            UserId = Convert.ToInt32(Session["UserId"]);
            // Here the heading id for the report lookup comes from hfHeadingId; Convert.ToInt32
            // throws on non-numeric text.
            HeadingsId = Convert.ToInt32(hfHeadingId.Value);
            if (CompanyId > 0)
                ReportId = Convert.ToInt32(BindReport7a(CompanyId, HeadingsId, (off7b.Checked == true ? "Y" : "N")));

            foreach (GridViewRow row in GridView1.Rows)
            {
                TextBox txtRelatedTo7b = (TextBox)row.FindControl("txtRelatedTo7b");
                TextBox txtAuthority7b = (TextBox)row.FindControl("txtAuthority7b");
                TextBox txtAmount7b = (TextBox)row.FindControl("txtAmount7b");
                TextBox txtRemarks7b = (TextBox)row.FindControl("txtRemarks7b");
                DropDownList ddlFinYear7b = (DropDownList)row.FindControl("ddlFinYear7b");

                RelatedTo7b = string.Empty;
                Authority7b = string.Empty;
                FinYear7b = string.Empty;
                Amount7b = string.Empty;
                Remarks7b = string.Empty;
                errormsg7b = string.Empty;

                RelatedTo7b = txtRelatedTo7b.Text.ToString();
                Authority7b = txtAuthority7b.Text.ToString();
                // The year's Value is stored, as in the 7a save.
                FinYear7b = ddlFinYear7b.SelectedItem.Value;
                Amount7b = txtAmount7b.Text.ToString();
                Remarks7b = txtRemarks7b.Text.ToString();


                if ((RelatedTo7b != "") && (Authority7b != "") && (FinYear7b != "") && (Amount7b != "") && (Remarks7b != ""))
                {
                    // Each row is inserted under heading 26 with the report id shared by the whole
                    // save.
                    ReTurn = oCARO.InsertCaroANNEXURE7b(RelatedTo7b, Authority7b, FinYear7b, Amount7b, Remarks7b, CompanyId, UserId, 26, ReportId, ref errormsg7b);                 
                }
                else
                {
                    // This rejection leaves divsavedata as it was, unlike the 7a branch.
                    ShowMessage(" Enter or Select ", "error");
                    return;
                }
            }
            if (ReportId != 0)
                UpdateOFFColumn(ReportId);
        }

        // Sets the marker as the 7a save does, so Reset reloads the saved 7b rows.
        Session["BindAnnReportDataEdit"] = "BindAnnReportDataEdit";
        ShowMessage("Data saved successfully", "Success");
        divsavedata.Visible = false;
    }
    /// <summary>
    /// Reset reloads the 7b grid from saved data when the marker is set; otherwise it only
    /// refreshes UpdatePanel1.
    /// </summary>
    protected void btnReset7b_Click(object sender, EventArgs e)
    {
        BindGridData7bEdit(1);
    }
    /// <summary>
    /// Adds a 7b row only when flagC is 0 and IngredentTable7b or Annex7b is present. Each check
    /// calls AddNewRowToGrid7b on its own.
    /// </summary>
    protected void btnAddRow7b_Click(object sender, EventArgs e)
    {
        if (Session["IngredentTable7b"] != null)
        {
            switch (flagC)
            {
                case 0:
                    AddNewRowToGrid7b();
                    break;
                default:
                    break;
            }
        }
        if (ViewState["Annex7b"] != null)
        {
            switch (flagC)
            {
                case 0:
                    AddNewRowToGrid7b();
                    break;
                default:
                    break;
            }
        }
    }

    #endregion

    #region End  CARO

    /// <summary>
    /// Loads saved 7a rows through ShowAnnex7aReport with heading 7, into a DataSet filled by ref.
    /// When no rows come back, the grid falls back to the blank one-row table. Any exception,
    /// including a DataSet with no table 0, ends in BlankGridView.
    /// </summary>
    private void BindGrid7a(int ReportId)
    {
        try
        {
            Int32 CompanyId = Convert.ToInt32(Session["CompanyId"]);

            System.Data.DataSet ds = new System.Data.DataSet();
            oCARO.ShowAnnex7aReport(ReportId, CompanyId, 7, ref ds, 0);
            
            // Both checks run; the first rebinds the blank table when the query returned no rows.
            if (ds.Tables[0].Rows.Count == 0)
            {
                BindGrid7a();
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                GrdSourceCompanies.DataSource = ds.Tables[0];
                GrdSourceCompanies.DataBind();
            }

            #region Start 31122
            // Rows still showing "Select One" get a year span of last year and this year, e.g.
            // 2023-2024 when run in 2024. This also reaches the blank fallback row.
            DateTime dt = System.DateTime.Now;

            string currentyear = Convert.ToString(dt.Year);
            string lastyear = Convert.ToString(dt.Year - 1);

            string financialyear = Convert.ToString(lastyear + "-" + currentyear);

            foreach (GridViewRow row in GrdSourceCompanies.Rows)
            {
                DropDownList ddlFinYear7a = (DropDownList)row.FindControl("ddlFinYear7a");
                if (ddlFinYear7a.Text == "Select One")
                {
                    ddlFinYear7a.Text = financialyear;
                }                   
            }
            #endregion

            upGrid1.Update();
        }
        catch
        {
            // Any failure while loading or binding leaves a blank grid through the helper; the
            // panel is refreshed after the catch either way.
            oHelper.BlankGridView(GrdSourceCompanies, "grdSourceCompanies");
        }
        upGrid1.Update();
    }

    /// <summary>
    /// 7b counterpart of BindGrid7a(int): it reads heading 26 through the same ShowAnnex7aReport
    /// call and refreshes UpdatePanel1.
    /// </summary>
    private void BindGrid7b(int ReportId)
    {
        try
        {
            Int32 CompanyId = Convert.ToInt32(Session["CompanyId"]);

            System.Data.DataSet ds = new System.Data.DataSet();
            oCARO.ShowAnnex7aReport(ReportId, CompanyId, 26, ref ds, 0);

            if (ds.Tables[0].Rows.Count == 0)
            {
                BindGrid7b();
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                GridView1.DataSource = ds.Tables[0];
                GridView1.DataBind();
            }

            #region Start 31122
            // Uses the same default year span as the 7a bind, e.g. 2023-2024 in 2024.
            DateTime dt = System.DateTime.Now;

            string currentyear = Convert.ToString(dt.Year);
            string lastyear = Convert.ToString(dt.Year - 1);

            string financialyear = Convert.ToString(lastyear + "-" + currentyear);

            foreach (GridViewRow row in GridView1.Rows)
            {
                DropDownList ddlFinYear7b = (DropDownList)row.FindControl("ddlFinYear7b");
                if (ddlFinYear7b.Text == "Select One")
                {
                    ddlFinYear7b.Text = financialyear;
                }               
            }
            #endregion  end 31122

            UpdatePanel1.Update();
        }
        catch
        {
            oHelper.BlankGridView(GridView1, "GridView1");
        }
        UpdatePanel1.Update();
    }
    #endregion

    /// <summary>
    /// Rebinds one grid from saved data: 1 selects 7a, 2 selects 7b, and 0 or any other value does
    /// nothing. It returns an empty string in every case.
    /// </summary>
    public string UpdateGrid7aEdit(Int32 BeParaType, string AssemblyQuestionId, int CompanyId, string BeFlag, int questionid, Int32 ReportId)
    {
        string returnValue = string.Empty;
        switch (BeParaType)
        {
            case 1:
                BindGrid7a(ReportId);
                break;
            case 2:
                BindGrid7b(ReportId);
                break;
            case 0:
                break;
            default:
                break;
        }
        return returnValue;
    }
    /// <summary>
    /// For a positive report id, stores Y when off7a is checked and N otherwise. Both save handlers
    /// call it after their inserts.
    /// </summary>
    private void UpdateOFFColumn(Int32 ReportId)
    {
        #region Update 31122
        if (ReportId > 0)
        {
            oCARO.UpdateOFFColumn(ReportId, (off7a.Checked == true ? "Y" : "N"));
        }
        #endregion
    }
    /// <summary>
    /// Empty 7a schema with the same columns as BindGrid7a's table; AddNewRowToGrid starts from it
    /// when flagC is 0.
    /// </summary>
    private DataTable GetAnnex7aTable()
    {
        System.Data.DataTable dt7a = new System.Data.DataTable();

        dt7a.Columns.Add("SRNO", typeof(System.String));
        dt7a.Columns.Add("RelatedTo", typeof(string));
        dt7a.Columns.Add("Company", typeof(string));
        dt7a.Columns.Add("Authority", typeof(string));
        dt7a.Columns.Add("FinYear", typeof(string));
        dt7a.Columns.Add("Amount", typeof(string));
        dt7a.Columns.Add("Remarks", typeof(string));
        dt7a.Columns.Add("recordid", typeof(string));

        return dt7a;
    }
    /// <summary>
    /// Empty 7b schema with the same columns as BindGrid7b's table.
    /// </summary>
    private DataTable GetAnnex7bTable()
    {
        System.Data.DataTable dt7b = new System.Data.DataTable();

        dt7b.Columns.Add("SRNO", typeof(System.String));
        dt7b.Columns.Add("RelatedTo", typeof(string));
        dt7b.Columns.Add("Company", typeof(string));
        dt7b.Columns.Add("AuthorityWhereCasePending", typeof(string));
        dt7b.Columns.Add("FinYear", typeof(string));
        dt7b.Columns.Add("DisputedAmount", typeof(string));
        dt7b.Columns.Add("Remarks", typeof(string));
        dt7b.Columns.Add("recordid", typeof(string));

        return dt7b;
    }
    /// <summary>
    /// Appends blank rows to the 7a grid. The working table is a new schema when flagC is 0 and
    /// Annex7a from ViewState otherwise, but a session IngredentTable takes precedence over both.
    /// An empty table falls back to BindGrid7a; otherwise the table is stored, rebound, copied down
    /// and finally restored by SetPreviousData.
    /// </summary>
    private void AddNewRowToGrid()
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.DataRow drCurrentRow;

        switch (flagC)
        {
            case 0:
                dt = GetAnnex7aTable();
                break;
            default:
                dt = (System.Data.DataTable)ViewState["Annex7a"];
                break;
        }

        if (Session["IngredentTable"] != null)
            dt = (System.Data.DataTable)Session["IngredentTable"];

        // A new schema has no rows, so with flagC 0 and no session table, a click only rebinds the
        // single blank row.
        if (dt.Rows.Count > 0)
        {
            // Makes one pass per current grid row. Each pass reads grid row 0, writes into table
            // row 0, and appends one empty row whose SRNo is i + 1. Example: one grid row over a
            // one-row table gives one pass, SRNo 2, and a two-row table.
            for (int i = 1; i <= GrdSourceCompanies.Rows.Count; i++)
            {
                TextBox txtRelatedTo7a = (TextBox)GrdSourceCompanies.Rows[0].FindControl("txtRelatedTo7a");
                TextBox txtAuthority7a = (TextBox)GrdSourceCompanies.Rows[0].FindControl("txtAuthority7a");
                TextBox txtAmount7a = (TextBox)GrdSourceCompanies.Rows[0].FindControl("txtAmount7a");
                TextBox txtRemarks7a = (TextBox)GrdSourceCompanies.Rows[0].FindControl("txtRemarks7a");
                DropDownList ddlFinYear7a = (DropDownList)GrdSourceCompanies.Rows[0].FindControl("ddlFinYear7a");

                #region dr
                drCurrentRow = dt.NewRow();
                drCurrentRow["SRNo"] = i + 1;

                // Blank inputs are written back as NIL, or as 0 for Amount, both into the control
                // and into table row 0.
                if (txtRelatedTo7a.Text == "")
                {
                    txtRelatedTo7a.Text = "NIL";
                }
                dt.Rows[0]["RelatedTo"] = txtRelatedTo7a.Text;

                if (txtAuthority7a.Text == "")
                {
                    txtAuthority7a.Text = "NIL";
                }
                dt.Rows[0]["Authority"] = txtAuthority7a.Text;

                // A year still at "Select One" is set to NIL; setting a drop-down's Text selects
                // the item with that value.
                if (ddlFinYear7a.Text == "Select One")
                {
                    ddlFinYear7a.Text = "NIL";
                }
                dt.Rows[0]["FinYear"] = ddlFinYear7a.Text;

                if (txtAmount7a.Text == "")
                {
                    txtAmount7a.Text = "0";
                }
                dt.Rows[0]["Amount"] = txtAmount7a.Text;

                if (txtRemarks7a.Text == "")
                {
                    txtRemarks7a.Text = "NIL";
                }
                dt.Rows[0]["Remarks"] = txtRemarks7a.Text;
                #endregion

                drCurrentRow["RelatedTo"] = "";
                drCurrentRow["Company"] = "";
                drCurrentRow["Authority"] = "";
                drCurrentRow["FinYear"] = "";
                drCurrentRow["Amount"] = "";
                drCurrentRow["Remarks"] = "";

                dt.Rows.Add(drCurrentRow);
            }

            // The grown table is kept in the session as IngredentTable, which later calls prefer.
            // It is written to ViewState only when flagC is 0.
            Session["IngredentTable"] = dt;

            switch (flagC)
            {
                case 0:
                    ViewState["Annex7a"] = dt;
                    break;
                default:
                    break;
            }

            GrdSourceCompanies.DataSource = dt;
            GrdSourceCompanies.DataBind();

            // After rebinding, grid row i takes the values of table row i - 1, starting at row 1.
            // The empty catch swallows a missing row or control.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                try
                {
                    TextBox txtRelatedTo7a = (TextBox)GrdSourceCompanies.Rows[i].FindControl("txtRelatedTo7a");
                    TextBox txtAuthority7a = (TextBox)GrdSourceCompanies.Rows[i].FindControl("txtAuthority7a");
                    TextBox txtAmount7a = (TextBox)GrdSourceCompanies.Rows[i].FindControl("txtAmount7a");
                    TextBox txtRemarks7a = (TextBox)GrdSourceCompanies.Rows[i].FindControl("txtRemarks7a");
                    DropDownList ddlFinYear7a = (DropDownList)GrdSourceCompanies.Rows[i].FindControl("ddlFinYear7a");

                    txtRelatedTo7a.Text = dt.Rows[i - 1]["RelatedTo"].ToString();
                    txtAuthority7a.Text = dt.Rows[i - 1]["Authority"].ToString();
                    ddlFinYear7a.Text = dt.Rows[i - 1]["FinYear"].ToString();
                    txtAmount7a.Text = dt.Rows[i - 1]["Amount"].ToString();
                    txtRemarks7a.Text = dt.Rows[i - 1]["Remarks"].ToString();
                }
                catch { }
            }
        }
        else
        {
            BindGrid7a();
        }
        // SetPreviousData then overwrites each grid row from the stored table, row for row.
        SetPreviousData();
        upGrid1.Update();
    }
    /// <summary>
    /// 7b counterpart of AddNewRowToGrid, using IngredentTable7b, Annex7b and the 7b column names.
    /// </summary>
    private void AddNewRowToGrid7b()
    {
        System.Data.DataTable dt7b = new System.Data.DataTable();
        System.Data.DataRow drCurrentRow;

        switch (flagC)
        {
            case 0:
                dt7b = GetAnnex7bTable();
                break;
            default:
                dt7b = (System.Data.DataTable)ViewState["Annex7b"];
                break;
        }

        if (Session["IngredentTable7b"] != null)
            dt7b = (System.Data.DataTable)Session["IngredentTable7b"];

        if (dt7b.Rows.Count > 0)
        {
            for (int i = 1; i <= GridView1.Rows.Count; i++)
            {
                TextBox txtRelatedTo7b = (TextBox)GridView1.Rows[0].FindControl("txtRelatedTo7b");
                TextBox txtAuthority7b = (TextBox)GridView1.Rows[0].FindControl("txtAuthority7b");
                TextBox txtAmount7b = (TextBox)GridView1.Rows[0].FindControl("txtAmount7b");
                TextBox txtRemarks7b = (TextBox)GridView1.Rows[0].FindControl("txtRemarks7b");
                DropDownList ddlFinYear7b = (DropDownList)GridView1.Rows[0].FindControl("ddlFinYear7b");

                #region dr
                drCurrentRow = dt7b.NewRow();
                drCurrentRow["SRNo"] = i + 1;

                if (txtRelatedTo7b.Text == "")
                {
                    txtRelatedTo7b.Text = "NIL";
                }
                dt7b.Rows[0]["RelatedTo"] = txtRelatedTo7b.Text;

                if (txtAuthority7b.Text == "")
                {
                    txtAuthority7b.Text = "NIL";
                }
                dt7b.Rows[0]["AuthorityWhereCasePending"] = txtAuthority7b.Text;

                if (ddlFinYear7b.Text == "Select One")
                {
                    ddlFinYear7b.Text = "NIL";
                }
                // The year is taken from SelectedItem.Value here, while the 7a path reads Text.
                dt7b.Rows[0]["FinYear"] = ddlFinYear7b.SelectedItem.Value;

                if (txtAmount7b.Text == "")
                {
                    txtAmount7b.Text = "0";
                }
                dt7b.Rows[0]["DisputedAmount"] = txtAmount7b.Text;

                if (txtRemarks7b.Text == "")
                {
                    txtRemarks7b.Text = "NIL";
                }
                dt7b.Rows[0]["Remarks"] = txtRemarks7b.Text;
                #endregion

                drCurrentRow["RelatedTo"] = "";
                drCurrentRow["Company"] = "";
                drCurrentRow["AuthorityWhereCasePending"] = "";
                drCurrentRow["FinYear"] = "";
                drCurrentRow["DisputedAmount"] = "";
                drCurrentRow["Remarks"] = "";
                dt7b.Rows.Add(drCurrentRow);
            }

            // The table is kept in ViewState only when flagC is 1; no session copy is written
            // here.
            switch (flagC)
            {
                case 1:
                    ViewState["Annex7b"] = dt7b;
                    break;
                default:
                    break;
            }

            GridView1.DataSource = dt7b;
            GridView1.DataBind();

            for (int i = 1; i < dt7b.Rows.Count; i++)
            {
                try
                {
                    TextBox txtRelatedTo7b = (TextBox)GridView1.Rows[i].FindControl("txtRelatedTo7b");
                    TextBox txtAuthority7b = (TextBox)GridView1.Rows[i].FindControl("txtAuthority7b");
                    TextBox txtAmount7b = (TextBox)GridView1.Rows[i].FindControl("txtAmount7b");
                    TextBox txtRemarks7b = (TextBox)GridView1.Rows[i].FindControl("txtRemarks7b");
                    DropDownList ddlFinYear7b = (DropDownList)GridView1.Rows[i].FindControl("ddlFinYear7b");

                    txtRelatedTo7b.Text = dt7b.Rows[i - 1]["RelatedTo"].ToString();
                    txtAuthority7b.Text = dt7b.Rows[i - 1]["AuthorityWhereCasePending"].ToString();
                    ddlFinYear7b.Text = dt7b.Rows[i - 1]["FinYear"].ToString();
                    txtAmount7b.Text = dt7b.Rows[i - 1]["DisputedAmount"].ToString();
                    txtRemarks7b.Text = dt7b.Rows[i - 1]["Remarks"].ToString();
                }
                catch { }
            }
        }
        else
        {
            BindGrid7b();
        }
        SetPreviousData7b();
        UpdatePanel1.Update();
    }
    /// <summary>
    /// Copies each stored 7a row into the grid row at the same index, including the Company label.
    /// flagC 0 reads the session's IngredentTable, 1 reads Annex7a from ViewState, and any other
    /// value does nothing. The grid needs at least as many rows as the table, or Rows[rowIndex]
    /// throws.
    /// </summary>
    private void SetPreviousData()
    {
        // rowIndex advances in step with i, so table row n always lands in grid row n.
        int rowIndex = 0;
        switch (flagC)
        {
            case 0:
                if (Session["IngredentTable"] != null)
                {
                    System.Data.DataTable dt
                        = (System.Data.DataTable)Session["IngredentTable"];
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            TextBox txtRelatedTo7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtRelatedTo7a");
                            Label lblCompany7a = (Label)GrdSourceCompanies.Rows[rowIndex].FindControl("lblCompany7a");
                            TextBox txtAuthority7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtAuthority7a");
                            DropDownList ddlFinYear7a = (DropDownList)GrdSourceCompanies.Rows[rowIndex].FindControl("ddlFinYear7a");

                            TextBox txtAmount7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtAmount7a");
                            TextBox txtRemarks7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtRemarks7a");

                            txtRelatedTo7a.Text = dt.Rows[i]["RelatedTo"].ToString();
                            lblCompany7a.Text = dt.Rows[i]["Company"].ToString();
                            txtAuthority7a.Text = dt.Rows[i]["Authority"].ToString();
                            ddlFinYear7a.Text = dt.Rows[i]["FinYear"].ToString();
                            txtAmount7a.Text = dt.Rows[i]["Amount"].ToString();
                            txtRemarks7a.Text = dt.Rows[i]["Remarks"].ToString();

                            rowIndex++;

                        }
                    }
                }
                break;
            case 1:
                if (ViewState["Annex7a"] != null)
                {
                    System.Data.DataTable dt = (System.Data.DataTable)ViewState["Annex7a"];
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            TextBox txtRelatedTo7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtRelatedTo7a");
                            Label lblCompany7a = (Label)GrdSourceCompanies.Rows[rowIndex].FindControl("lblCompany7a");
                            TextBox txtAuthority7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtAuthority7a");
                            DropDownList ddlFinYear7a = (DropDownList)GrdSourceCompanies.Rows[rowIndex].FindControl("ddlFinYear7a");

                            TextBox txtAmount7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtAmount7a");
                            TextBox txtRemarks7a = (TextBox)GrdSourceCompanies.Rows[rowIndex].FindControl("txtRemarks7a");

                            txtRelatedTo7a.Text = dt.Rows[i]["RelatedTo"].ToString();
                            lblCompany7a.Text = dt.Rows[i]["Company"].ToString();
                            txtAuthority7a.Text = dt.Rows[i]["Authority"].ToString();
                            ddlFinYear7a.Text = dt.Rows[i]["FinYear"].ToString();
                            txtAmount7a.Text = dt.Rows[i]["Amount"].ToString();
                            txtRemarks7a.Text = dt.Rows[i]["Remarks"].ToString();

                            rowIndex++;

                        }
                    }
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 7b counterpart of SetPreviousData, reading IngredentTable7b or Annex7b into GridView1. It
    /// puts AuthorityWhereCasePending into the authority input and DisputedAmount into the amount
    /// input.
    /// </summary>
    private void SetPreviousData7b()
    {
        int rowIndex = 0;
        switch (flagC)
        {
            case 0:
                if (Session["IngredentTable7b"] != null)
                {
                    System.Data.DataTable dt
                        = (System.Data.DataTable)Session["IngredentTable7b"];
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            TextBox txtRelatedTo7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtRelatedTo7b");
                            Label lblCompany7b = (Label)GridView1.Rows[rowIndex].FindControl("lblCompany7b");
                            TextBox txtAuthority7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtAuthority7b");
                            DropDownList ddlFinYear7b = (DropDownList)GridView1.Rows[rowIndex].FindControl("ddlFinYear7b");

                            TextBox txtAmount7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtAmount7b");
                            TextBox txtRemarks7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtRemarks7b");

                            txtRelatedTo7b.Text = dt.Rows[i]["RelatedTo"].ToString();
                            lblCompany7b.Text = dt.Rows[i]["Company"].ToString();
                            txtAuthority7b.Text = dt.Rows[i]["AuthorityWhereCasePending"].ToString();
                            ddlFinYear7b.Text = dt.Rows[i]["FinYear"].ToString();
                            txtAmount7b.Text = dt.Rows[i]["DisputedAmount"].ToString();
                            txtRemarks7b.Text = dt.Rows[i]["Remarks"].ToString();

                            rowIndex++;

                        }
                    }
                }
                break;
            case 1:
                if (ViewState["Annex7b"] != null)
                {
                    System.Data.DataTable dt = (System.Data.DataTable)ViewState["Annex7b"];
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            TextBox txtRelatedTo7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtRelatedTo7b");
                            Label lblCompany7b = (Label)GridView1.Rows[rowIndex].FindControl("lblCompany7b");
                            TextBox txtAuthority7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtAuthority7b");
                            DropDownList ddlFinYear7b = (DropDownList)GridView1.Rows[rowIndex].FindControl("ddlFinYear7b");

                            TextBox txtAmount7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtAmount7b");
                            TextBox txtRemarks7b = (TextBox)GridView1.Rows[rowIndex].FindControl("txtRemarks7b");

                            txtRelatedTo7b.Text = dt.Rows[i]["RelatedTo"].ToString();
                            lblCompany7b.Text = dt.Rows[i]["Company"].ToString();
                            txtAuthority7b.Text = dt.Rows[i]["AuthorityWhereCasePending"].ToString();
                            ddlFinYear7b.Text = dt.Rows[i]["FinYear"].ToString();
                            txtAmount7b.Text = dt.Rows[i]["DisputedAmount"].ToString();
                            txtRemarks7b.Text = dt.Rows[i]["Remarks"].ToString();

                            rowIndex++;

                        }
                    }
                }
                break;
            default:
                break;
        }
    }
    protected void btnReport_Click(object sender, EventArgs e)
    {

    }
}
