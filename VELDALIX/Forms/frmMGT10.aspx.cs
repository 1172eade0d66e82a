/*
 * Loads, edits and stores shareholding data for the company, client and financial year held in
 * session, using a single stored procedure, spMGT10, for every database call. Page_Load checks the
 * session first. On the first request it clears the form, and then FillForm loads the header
 * fields and two editable grids. FillForm also sets btnSave to "Save" or "Update", depending on
 * whether a header row came back, and btnSave_Click later reads that text to pick the insert or
 * update path. Each grid keeps its rows in a DataTable held in ViewState ("CurrentTable1" for
 * gridShareHoldingPattern, "CurrentTable2" for gridShareholdingDetails). Adding or deleting a row
 * first copies the typed text into that table, then rebinds the grid, then writes the table back
 * into the new row controls. Every data method clears and refills the one shared Hashtable hst
 * before calling the procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

public partial class Forms_frmMGT10 : System.Web.UI.Page
{
    private DataView dv = new DataView();
    /// <summary>
    /// Database helper shared by all data methods. Each call passes "spMGT10",
    /// CommandType.StoredProcedure and the hst table, and reads back a DataSet.
    /// </summary>
    clsDBOperation Cls = new clsDBOperation();
    /// <summary>
    /// Parameter table reused by every procedure call. It must be cleared before refilling, because
    /// Hashtable.Add throws on a duplicate key and each method adds the same key names (Action,
    /// uCompID, ClientId, FinYear, InsertBy).
    /// </summary>
    Hashtable hst = new Hashtable();
 

    /// <summary>
    /// The checks run in a fixed order: company, then client, then year, then the year's value.
    /// This order means the Substring call on FinYear is only reached once FinYear is set.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // Targets '_parent', so the enclosing frame, not only this page, goes to default.aspx
            // with the _session_false action in the query string.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }
        // Response.Redirect(string) ends the request by throwing ThreadAbortException, so the code
        // below runs only when ClientId is set. The CompID branch above ends it by hand because
        // Response.Write does not stop execution.
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        if (Session["FinYear"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        // The first four characters of FinYear are parsed as a year. For example, "2013-14" gives
        // 2013, which is below 2014, so the user goes to Home.aspx, while "2014-15" passes. A
        // value shorter than four characters makes Substring throw, and non-digits make
        // Convert.ToInt32 throw.
        if (Convert.ToInt32((Session["FinYear"].ToString()).Substring(0, 4)) < 2014)
            Response.Redirect("Home.aspx");

        // This runs only on the first GET. On postbacks the controls and both ViewState tables
        // already hold the user's edits, and reloading here would overwrite them.
        if (!IsPostBack)
        {
            // Blanking comes first so that FillForm only has to set fields when stored data
            // exists. If nothing is stored, the form stays empty.
            fillBlankform();
            FillForm();
        }
    }


    /// <summary>
    /// Makes one procedure call with Action "GetDataMGT10" and expects up to four tables. Table 0
    /// holds the header row, table 1 the rows for gridShareHoldingPattern, table 2 the rows for
    /// gridShareholdingDetails, and table 3 a row with dDateofIncorporation. Only the row count of
    /// table 0 decides between loading stored data and starting blank.
    /// </summary>
    private void FillForm()
    {
        hst.Clear();
        hst.Add("Action", "GetDataMGT10");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        // UserId is never checked in Page_Load, so if the session lacks it, this ToString throws a
        // NullReferenceException.
        hst.Add("InsertBy", Session["UserId"].ToString());

        DataSet dsExistingResult = Cls.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
        // A header row means data already exists for these keys. The button text set here is the
        // switch that btnSave_Click reads to choose between update and insert.
        if (dsExistingResult.Tables[0].Rows.Count > 0)
        {
            btnSave.Text = "Update";
            DataRow dr = dsExistingResult.Tables[0].Rows[0];
            // Shown as dd/MMM/yyyy, so 5 March 2015 becomes "05/Mar/2015", with the month
            // abbreviation taken from the current culture. A DBNull date makes Convert.ToDateTime
            // throw.
            txtBoardResolutionDate.Text = Convert.ToDateTime(dr["BoardResolutionDate"]).ToString("dd/MMM/yyyy");
            txtBoardResolutionNo.Text = dr["BoardResolutionNo"].ToString();
            txtCertificationNo.Text = dr["CertificationNo"].ToString();
            txtDin.Text = dr["DINPANMEMBERSHIPNo"].ToString();
            txtMembershipNo.Text = dr["MembershipNo"].ToString();
            txtNameOfPCS.Text = dr["NameOfPCS"].ToString();
            txtShareholdingChangeDate.Text = Convert.ToDateTime(dr["ShareHoldingChangeDate"]).ToString("dd/MMM/yyyy");
            txtStockExchangeName.Text = dr["StockExchangeName"].ToString();
            // FindByValue returns null when no item has the stored value. IndexOf(null) then gives
            // -1, and setting SelectedIndex to -1 clears the selection instead of throwing.
            ListItem li = ddlAssociateFellow.Items.FindByValue(dr["AssociateFellow"].ToString());
            ddlAssociateFellow.SelectedIndex = ddlAssociateFellow.Items.IndexOf(li);

            ListItem li1 = ddlDesignation.Items.FindByValue(dr["Designation"].ToString());
            ddlDesignation.SelectedIndex = ddlDesignation.Items.IndexOf(li1);

            // Table 3 is read whenever table 0 has a row. If table 3 has no rows, Rows[0] throws.
            ViewState["dDateofIncorporation"] = Convert.ToDateTime(dsExistingResult.Tables[3].Rows[0]["dDateofIncorporation"]).ToString("dd/MMM/yyyy");
            if (dsExistingResult.Tables[1].Rows.Count > 0)
            {
                // ViewState keeps a reference to this same DataTable until the page serializes its
                // state at the end of the request. The RowNumber changes made below are therefore
                // what get stored.
                ViewState["CurrentTable1"] = dsExistingResult.Tables[1];
                for (int i = 0; i <= dsExistingResult.Tables[1].Rows.Count - 1; i++)
                {
                    // Numbers the rows 1 to n in table order, so three stored rows become 1, 2 and
                    // 3. The result set must include a RowNumber column.
                    dsExistingResult.Tables[1].Rows[i]["RowNumber"] = i + 1;
                }
                gridShareHoldingPattern.DataSource = dsExistingResult.Tables[1];
                gridShareHoldingPattern.DataBind();

                // Grid row j was bound from table row j in the same order, so each row's template
                // boxes are filled by index. The boxes take Col1 to Col7 as laid out in
                // FirstGridViewRow1.
                for (int j = 0; j < gridShareHoldingPattern.Rows.Count; j++)
                {
                    TextBox TxtPersonName = (TextBox)gridShareHoldingPattern.Rows[j].FindControl("txtPersonName");
                    TextBox TxtNoOfShareheld = (TextBox)gridShareHoldingPattern.Rows[j].FindControl("txtNoOfShareheld");
                    TextBox TxtChangeInNoOfShareholding = (TextBox)gridShareHoldingPattern.Rows[j].FindControl("txtChangeInNoOfShareholding");
                    TextBox TxtNoOfSharesAfterChange = (TextBox)gridShareHoldingPattern.Rows[j].FindControl("txtNoOfSharesAfterChange");
                    TextBox TxtNominalAmountAfterChange = (TextBox)gridShareHoldingPattern.Rows[j].FindControl("txtNominalAmountAfterChange");
                    TextBox TxtShareholdingPercent = (TextBox)gridShareHoldingPattern.Rows[j].FindControl("txtShareholdingPercent");
                    TextBox TxtNoOfSharesPledgedafterChange = (TextBox)gridShareHoldingPattern.Rows[j].FindControl("txtNoOfSharesPledgedafterChange");
                    
                    TxtPersonName.Text = dsExistingResult.Tables[1].Rows[j]["Col1"].ToString();
                    TxtNoOfShareheld.Text = dsExistingResult.Tables[1].Rows[j]["Col2"].ToString();
                    TxtChangeInNoOfShareholding.Text = dsExistingResult.Tables[1].Rows[j]["Col3"].ToString();
                    TxtNoOfSharesAfterChange.Text = dsExistingResult.Tables[1].Rows[j]["Col4"].ToString();
                    TxtNominalAmountAfterChange.Text = dsExistingResult.Tables[1].Rows[j]["Col5"].ToString();
                    TxtShareholdingPercent.Text = dsExistingResult.Tables[1].Rows[j]["Col6"].ToString();
                    TxtNoOfSharesPledgedafterChange.Text = dsExistingResult.Tables[1].Rows[j]["Col7"].ToString();
                    

                }
             }
                else
                {
                    // No stored pattern rows: a single blank row is built so the grid still shows
                    // one entry line and ViewState gets a table with the expected columns.
                    FirstGridViewRow1();
                }

            //Promotors 
                if (dsExistingResult.Tables[2].Rows.Count > 0)
                {
                    ViewState["CurrentTable2"] = dsExistingResult.Tables[2];
                    for (int k = 0; k <= dsExistingResult.Tables[2].Rows.Count - 1; k++)
                    {
                        dsExistingResult.Tables[2].Rows[k]["RowNumber"] = k + 1;
                    }
                    // Binds from the ViewState entry, which is the same DataTable object that was
                    // just renumbered.
                    gridShareholdingDetails.DataSource = (DataTable)ViewState["CurrentTable2"];
                    gridShareholdingDetails.DataBind();
                    for (int l = 0; l < gridShareholdingDetails.Rows.Count; l++)
                    {
                        TextBox TxtShareholderName = (TextBox)gridShareholdingDetails.Rows[l].FindControl("txtShareholderName");

                        DropDownList ddlCategory = (DropDownList)gridShareholdingDetails.Rows[l].FindControl("ddlCategory");

                        TextBox txtNoOfSharesbeforeChange = (TextBox)gridShareholdingDetails.Rows[l].FindControl("txtNoOfSharesbeforeChange");
                        TextBox txtChangeInNoOfShareholding = (TextBox)gridShareholdingDetails.Rows[l].FindControl("txtChangeInNoOfShareholding");
                        TextBox txtNoOfSharesAfterChange = (TextBox)gridShareholdingDetails.Rows[l].FindControl("txtNoOfSharesAfterChange");
                        TextBox txtShareholdingPercent = (TextBox)gridShareholdingDetails.Rows[l].FindControl("txtShareholdingPercent");
                        TextBox txtChangeReason = (TextBox)gridShareholdingDetails.Rows[l].FindControl("txtChangeReason");
                        TextBox txtNoOfSharesPledgedafterChange = (TextBox)gridShareholdingDetails.Rows[l].FindControl("txtNoOfSharesPledgedafterChange");
                        TxtShareholderName.Text = dsExistingResult.Tables[2].Rows[l]["Col1"].ToString();
                         
                        // Col2 holds the category value. It is matched against the row's
                        // ddlCategory items, and the selection is cleared if the value is not in
                        // the list.
                        ListItem li2 = ddlCategory.Items.FindByValue(dsExistingResult.Tables[2].Rows[l]["Col2"].ToString());
                        ddlCategory.SelectedIndex = ddlCategory.Items.IndexOf(li2);

                        txtNoOfSharesbeforeChange.Text = dsExistingResult.Tables[2].Rows[l]["Col3"].ToString();
                        txtChangeInNoOfShareholding.Text = dsExistingResult.Tables[2].Rows[l]["Col4"].ToString();
                        txtNoOfSharesAfterChange.Text = dsExistingResult.Tables[2].Rows[l]["Col5"].ToString();
                        txtShareholdingPercent.Text = dsExistingResult.Tables[2].Rows[l]["Col6"].ToString();
                        txtChangeReason.Text = dsExistingResult.Tables[2].Rows[l]["Col7"].ToString(); 
                        txtNoOfSharesPledgedafterChange.Text = dsExistingResult.Tables[2].Rows[l]["Col8"].ToString();
                   
                    }
                }
                else
                {
                    // No stored promoter rows: gridShareholdingDetails starts with one blank row
                    // and a fresh "CurrentTable2".
                    FirstGridViewRow2();
                }
        }
        else
        {
            // Nothing stored for these keys, so both grids start with one blank row and the button
            // sends btnSave_Click down the insert path.
            btnSave.Text = "Save";
            FirstGridViewRow1();
            FirstGridViewRow2();
        }

            // Column 8 holds the delete button, and hiding it at one row keeps the grid from being
            // emptied. The index depends on the column order in the page markup, so adding or
            // moving a column there means changing 8 here and in each other place that uses it.
            if (gridShareHoldingPattern.Rows.Count == 1)
            {
                gridShareHoldingPattern.Columns[8].Visible = false;// delete btn
            }
            else
            {
                gridShareHoldingPattern.Columns[8].Visible = true;// delete btn
            }

            // The same rule applies to gridShareholdingDetails, whose delete button sits in column
            // 9.
            if (gridShareholdingDetails.Rows.Count == 1)
            {
                gridShareholdingDetails.Columns[9].Visible = false;// delete btn
            }
            else
            {
                gridShareholdingDetails.Columns[9].Visible = true;// delete btn
            }
  }

    /// <summary>
    /// Resets the header fields and unbinds both grids. SelectedIndex = 0 needs each dropdown to
    /// have at least one item, or setting it throws.
    /// </summary>
    private void fillBlankform()
    {
        txtBoardResolutionDate.Text = "";
        txtBoardResolutionNo.Text = "";
        txtCertificationNo.Text = "";
        txtDin.Text = "";
        txtMembershipNo.Text = "";
        txtNameOfPCS.Text = "";
        txtShareholdingChangeDate.Text = "";
        txtStockExchangeName.Text = "";
        ddlAssociateFellow.SelectedIndex = 0;
        ddlDesignation.SelectedIndex = 0;

        // Binding a null source leaves the grid with no rows until FillForm or FirstGridViewRow
        // binds a table.
        gridShareholdingDetails.DataSource = null;
        gridShareholdingDetails.DataBind();
        gridShareHoldingPattern.DataSource = null;
        gridShareHoldingPattern.DataBind();
    }
    /// <summary>
    /// The insert path sends the header and then every grid row. The update path updates the
    /// header, deletes all stored rows of both grids for the session keys, and then reinserts every
    /// row now in the grids. The delete must come before the saves, or the old rows would remain
    /// next to the new ones. Each grid, as shown, is the full list that gets stored.
    /// </summary>
    protected void btnSave_Click(object sender, System.EventArgs e)
    {
        // After a successful insert, the Save methods switch the text to "Update", so a second
        // click on the same page takes the update path instead of inserting again.
        if (btnSave.Text == "Save")
        {
            // SaveMGT10 parses both date boxes before it makes any call. A bad date throws there,
            // before any header or row is sent.
            SaveMGT10();
            SavePattern();
            SavePromotors();
            // Both alerts use the same empty key and type, so at most one of them is registered
            // per request.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Save Successfully !');", true);
        }
        else
        {
            UpdateMGT10();
            DeletePattern();
            DeletePromotors();
            SavePattern();
            SavePromotors();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Update Successfully !');", true);
        }
    }
    /// <summary>
    /// Sends only the key set with Action "DELETEMGT10Promotors". The returned DataSet is not
    /// inspected.
    /// </summary>
    private void DeletePromotors()
    {
        hst.Clear();
        hst.Add("Action", "DELETEMGT10Promotors");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        

        DataSet ds = Cls.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
    }
    /// <summary>
    /// Sends only the key set with Action "DELETEMGT10Pattern". Like DeletePromotors, it must run
    /// before SavePattern on the update path.
    /// </summary>
    private void DeletePattern()
    {
        hst.Clear();
        hst.Add("Action", "DELETEMGT10Pattern");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        
        
        DataSet ds = Cls.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
    }
    /// <summary>
    /// Makes one procedure call per row of gridShareholdingDetails, blank rows included, with the
    /// row's trimmed text sent as typed. With zero grid rows, no call is made and the button text
    /// is left unchanged.
    /// </summary>
    private void SavePromotors()
    {
        for (int i = 0; i < gridShareholdingDetails.Rows.Count; i++)
        {
            TextBox TxtShareholderName = (TextBox)gridShareholdingDetails.Rows[i].FindControl("txtShareholderName");

            DropDownList ddlCategory = (DropDownList)gridShareholdingDetails.Rows[i].FindControl("ddlCategory");
            
            TextBox txtNoOfSharesbeforeChange = (TextBox)gridShareholdingDetails.Rows[i].FindControl("txtNoOfSharesbeforeChange");
            TextBox txtChangeInNoOfShareholding = (TextBox)gridShareholdingDetails.Rows[i].FindControl("txtChangeInNoOfShareholding");
            TextBox txtNoOfSharesAfterChange = (TextBox)gridShareholdingDetails.Rows[i].FindControl("txtNoOfSharesAfterChange");
            TextBox txtShareholdingPercent = (TextBox)gridShareholdingDetails.Rows[i].FindControl("txtShareholdingPercent");
            TextBox txtChangeReason = (TextBox)gridShareholdingDetails.Rows[i].FindControl("txtChangeReason");
            TextBox txtNoOfSharesPledgedafterChange = (TextBox)gridShareholdingDetails.Rows[i].FindControl("txtNoOfSharesPledgedafterChange");

            int ret = 0;

            hst.Clear();
            hst.Add("Action", "SaveMGT10Promotors");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBy", Session["UserId"].ToString());
            hst.Add("ShareholderName", TxtShareholderName.Text.Trim());
            // SelectedItem is null when the row's dropdown has no selected item, and .Value then
            // throws.
            hst.Add("Category", ddlCategory.SelectedItem.Value);
            hst.Add("NoOfSharesheldBeforeChange", txtNoOfSharesbeforeChange.Text.Trim());
            hst.Add("ChangeInNoOfShareholding", txtChangeInNoOfShareholding.Text.Trim());
            hst.Add("NoOfSharesheldAfterChange", txtNoOfSharesAfterChange.Text.Trim());
            // A blank percent is sent as "0", so "" becomes "0" and " 12.5 " becomes "12.5". The
            // other number fields are sent as trimmed text, even when empty.
            hst.Add("Shareholdingpcnt", (txtShareholdingPercent.Text.Trim() == "" ? "0" : txtShareholdingPercent.Text.Trim()));
            hst.Add("ChangeReason", txtChangeReason.Text.Trim());
            hst.Add("NoOfSharesPledgedAfterChange", txtNoOfSharesPledgedafterChange.Text.Trim());

            DataSet ds = Cls.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
             
            // The first cell of the first result table must parse as an integer, or
            // Convert.ToInt32 throws. Any value above zero puts the page in Update mode.
            ret = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                    
            if (ret > 0)
            {
                btnSave.Text = "Update";
            }
        }

    }
    /// <summary>
    /// Makes one procedure call per row of gridShareHoldingPattern with Action "SaveMGT10Pattern",
    /// sending the seven row fields in the same way SavePromotors does.
    /// </summary>
    private void SavePattern()
    {
        for (int i = 0; i < gridShareHoldingPattern.Rows.Count; i++)
        {
            TextBox TxtPersonName = (TextBox)gridShareHoldingPattern.Rows[i].FindControl("txtPersonName");
            TextBox TxtNoOfShareheld = (TextBox)gridShareHoldingPattern.Rows[i].FindControl("txtNoOfShareheld");
            TextBox TxtChangeInNoOfShareholding = (TextBox)gridShareHoldingPattern.Rows[i].FindControl("txtChangeInNoOfShareholding");
            TextBox TxtNoOfSharesAfterChange = (TextBox)gridShareHoldingPattern.Rows[i].FindControl("txtNoOfSharesAfterChange");
            TextBox TxtNominalAmountAfterChange = (TextBox)gridShareHoldingPattern.Rows[i].FindControl("txtNominalAmountAfterChange");
            TextBox TxtShareholdingPercent = (TextBox)gridShareHoldingPattern.Rows[i].FindControl("txtShareholdingPercent");
            TextBox TxtNoOfSharesPledgedafterChange = (TextBox)gridShareHoldingPattern.Rows[i].FindControl("txtNoOfSharesPledgedafterChange");
            
            int ret = 0;

            hst.Clear();
            hst.Add("Action", "SaveMGT10Pattern");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBy", Session["UserId"].ToString());
            hst.Add("PersonName", TxtPersonName.Text.Trim());
            hst.Add("NoOfSharesheldBeforeChange", TxtNoOfShareheld.Text.Trim());
            hst.Add("ChangeInNoOfShareholding", TxtChangeInNoOfShareholding.Text.Trim());
            hst.Add("NoOfSharesheldAfterChange", TxtNoOfSharesAfterChange.Text.Trim());
            hst.Add("NominalAmountAfterChange", TxtNominalAmountAfterChange.Text.Trim());
            // The same blank-to-"0" rule as in SavePromotors, applied only to the percent box.
            hst.Add("Shareholdingpcnt", (TxtShareholdingPercent.Text.Trim() == "" ? "0" : TxtShareholdingPercent.Text.Trim()));
            hst.Add("NoOfSharesPledgedAfterChange", TxtNoOfSharesPledgedafterChange.Text.Trim());
            

            DataSet ds = Cls.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
            ret = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                    
                    if (ret > 0)
                    {
                        btnSave.Text = "Update";
                    }
        }

    }
    /// <summary>
    /// Inserts the header with Action "SaveMGT10" and the ten form fields.
    /// </summary>
    private void SaveMGT10()
    {
        int ret = 0;

        hst.Clear();
        hst.Add("Action", "SaveMGT10");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());

        hst.Add("StockExchangeName", txtStockExchangeName.Text.Trim());
        // The box text is parsed with the current culture and re-sent as yyyy/MMM/dd, so
        // "05/Mar/2015" becomes "2015/Mar/05". Empty or unparsable text throws a FormatException
        // here, before the procedure is called.
        hst.Add("ShareHoldingChangeDate", Convert.ToDateTime(txtShareholdingChangeDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("BoardResolutionNo", txtBoardResolutionNo.Text.Trim());
        hst.Add("BoardResolutionDate", Convert.ToDateTime(txtBoardResolutionDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("NameOfPCS", txtNameOfPCS.Text.Trim());
        hst.Add("AssociateFellow", ddlAssociateFellow.SelectedItem.Value);
        hst.Add("MembershipNo", txtMembershipNo.Text.Trim());
        hst.Add("CertificationNo", txtCertificationNo.Text.Trim());
        hst.Add("Designation", ddlDesignation.SelectedItem.Value);
        hst.Add("DINPANMEMBERSHIPNo", txtDin.Text.Trim());

        DataSet ds = Cls.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
        // A positive first cell switches the button to "Update". If SavePattern or SavePromotors
        // also gets a positive result, it sets the same text again.
        ret = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
        if (ret > 0)
        {
            btnSave.Text = "Update";
        }
    }

    /// <summary>
    /// Sends the same ten fields as SaveMGT10, but with Action "UpdateMGT10". The result is still
    /// parsed, so a non-numeric first cell throws, but the page is already in Update mode and the
    /// button text is not touched.
    /// </summary>
    private void UpdateMGT10()
    {
        int ret = 0;

        hst.Clear();
        hst.Add("Action", "UpdateMGT10");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());

        hst.Add("StockExchangeName", txtStockExchangeName.Text.Trim());
        // The same culture-based parse and yyyy/MMM/dd format as in SaveMGT10, with the same
        // exception on a blank or bad date.
        hst.Add("ShareHoldingChangeDate", Convert.ToDateTime(txtShareholdingChangeDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("BoardResolutionNo", txtBoardResolutionNo.Text.Trim());
        hst.Add("BoardResolutionDate", Convert.ToDateTime(txtBoardResolutionDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("NameOfPCS", txtNameOfPCS.Text.Trim());
        hst.Add("AssociateFellow", ddlAssociateFellow.SelectedItem.Value);
        hst.Add("MembershipNo", txtMembershipNo.Text.Trim());
        hst.Add("CertificationNo", txtCertificationNo.Text.Trim());
        hst.Add("Designation", ddlDesignation.SelectedItem.Value);
        hst.Add("DINPANMEMBERSHIPNo", txtDin.Text.Trim());

        DataSet ds = Cls.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
        ret = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
    }

    /// <summary>
    /// Redirecting to the same URL makes a fresh GET, so IsPostBack is false and FillForm reloads
    /// what is stored, dropping unsaved edits in both grids. Passing true ends the response right
    /// away.
    /// </summary>
    protected void btnReset_Click(object sender, System.EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    protected void btnCancel_Click(object sender, System.EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }
    /// <summary>
    /// Runs once per grid row during each DataBind. Header and footer rows are skipped because they
    /// have no row textboxes, and FindControl would return null for them.
    /// </summary>
    protected void gridShareHoldingPattern_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            TextBox TxtNoOfShareheld = (TextBox)e.Row.FindControl("txtNoOfShareheld");
            TextBox TxtChangeInNoOfShareholding = (TextBox)e.Row.FindControl("txtChangeInNoOfShareholding");
            TextBox TxtNoOfSharesAfterChange = (TextBox)e.Row.FindControl("txtNoOfSharesAfterChange");
            TextBox TxtNominalAmountAfterChange = (TextBox)e.Row.FindControl("txtNominalAmountAfterChange");
            TextBox TxtShareholdingPercent = (TextBox)e.Row.FindControl("txtShareholdingPercent");
            TextBox TxtNoOfSharesPledgedafterChange = (TextBox)e.Row.FindControl("txtNoOfSharesPledgedafterChange");
            
            // The after-change and percent boxes get their values from the row's client-side
            // handlers. Because readonly here is an HTML attribute and not the TextBox ReadOnly
            // property, values written by script still post back and reach the server.
            TxtNoOfSharesAfterChange.Attributes.Add("readonly", "readonly");
            TxtShareholdingPercent.Attributes.Add("readonly", "readonly");

            // Each handler gets the ClientIDs of the row's boxes in one fixed order, so the script
            // can read and write the whole row. Changing that order means changing the script
            // functions too.
            TxtNoOfShareheld.Attributes.Add("onchange", "CheckNoOfSharesheld('" + TxtNoOfShareheld.ClientID + "','" + TxtChangeInNoOfShareholding.ClientID + "','" + TxtNoOfSharesAfterChange.ClientID + "','" + TxtNominalAmountAfterChange.ClientID + "','" + TxtShareholdingPercent.ClientID + "','" + TxtNoOfSharesPledgedafterChange.ClientID + "')");
            TxtChangeInNoOfShareholding.Attributes.Add("onKeyup", "CheckNoOfShares('" + TxtNoOfShareheld.ClientID + "','" + TxtChangeInNoOfShareholding.ClientID + "','" + TxtNoOfSharesAfterChange.ClientID + "','" + TxtNominalAmountAfterChange.ClientID + "','" + TxtShareholdingPercent.ClientID + "','" + TxtNoOfSharesPledgedafterChange.ClientID + "')");
            
            TxtChangeInNoOfShareholding.Attributes.Add("onchange", "CheckShareholding('" + TxtNoOfShareheld.ClientID + "','" + TxtChangeInNoOfShareholding.ClientID + "','" + TxtNoOfSharesAfterChange.ClientID + "','" + TxtNominalAmountAfterChange.ClientID + "','" + TxtShareholdingPercent.ClientID + "','" + TxtNoOfSharesPledgedafterChange.ClientID + "')");
            TxtNoOfSharesPledgedafterChange.Attributes.Add("onchange", "CheckNoOfSharePledged('" + TxtNoOfShareheld.ClientID + "','" + TxtChangeInNoOfShareholding.ClientID + "','" + TxtNoOfSharesAfterChange.ClientID + "','" + TxtNominalAmountAfterChange.ClientID + "','" + TxtShareholdingPercent.ClientID + "','" + TxtNoOfSharesPledgedafterChange.ClientID + "')");
            TxtNominalAmountAfterChange.Attributes.Add("onchange", "CheckNominalAmount('" + TxtNoOfShareheld.ClientID + "','" + TxtChangeInNoOfShareholding.ClientID + "','" + TxtNoOfSharesAfterChange.ClientID + "','" + TxtNominalAmountAfterChange.ClientID + "','" + TxtShareholdingPercent.ClientID + "','" + TxtNominalAmountAfterChange.ClientID + "')");
           
        }
    }
    /// <summary>
    /// The typed text is copied into "CurrentTable1" first, because the table only holds values as
    /// of the last bind. Then the row at e.RowIndex is removed, the grid is rebound, and the
    /// remaining text is restored. When one row is left, nothing is removed.
    /// </summary>
    protected void gridShareHoldingPattern_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        SetRowData1();
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dtCurrentTable1 = (DataTable)ViewState["CurrentTable1"];
            int RowIndex = Convert.ToInt32(e.RowIndex);
            if (dtCurrentTable1.Rows.Count > 1)
            {
                // RowNumber is not renumbered after a removal. For example, rows numbered 1, 2 and
                // 3 become 1 and 3 when the second one is deleted.
                dtCurrentTable1.Rows.Remove(dtCurrentTable1.Rows[RowIndex]);
                dtCurrentTable1.NewRow();
                ViewState["CurrentTable1"] = dtCurrentTable1;


                dtCurrentTable1 = (DataTable)ViewState["CurrentTable1"];
                gridShareHoldingPattern.DataSource = dtCurrentTable1;
                gridShareHoldingPattern.DataBind();

                // DataBind recreates the row controls, so the table values are written back into
                // them here.
                SetPreviousData1();

                if (gridShareHoldingPattern.Rows.Count == 1)
                {
                    gridShareHoldingPattern.Columns[8].Visible = false;// delete btn
                }
                else
                {
                    gridShareHoldingPattern.Columns[8].Visible = true;// delete btn
                }
            }
        }
    }
    /// <summary>
    /// Sets the same readonly and client-handler wiring as gridShareHoldingPattern_RowDataBound,
    /// for the five number boxes of gridShareholdingDetails. The change-reason box gets no handler.
    /// </summary>
    protected void gridShareholdingDetails_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            TextBox txtNoOfSharesbeforeChange = (TextBox)e.Row.FindControl("txtNoOfSharesbeforeChange");
            TextBox txtChangeInNoOfShareholding = (TextBox)e.Row.FindControl("txtChangeInNoOfShareholding");
            TextBox txtNoOfSharesAfterChange = (TextBox)e.Row.FindControl("txtNoOfSharesAfterChange");
            TextBox txtShareholdingPercent = (TextBox)e.Row.FindControl("txtShareholdingPercent");
            TextBox txtNoOfSharesPledgedafterChange = (TextBox)e.Row.FindControl("txtNoOfSharesPledgedafterChange");

            txtNoOfSharesAfterChange.Attributes.Add("readonly", "readonly");
            txtShareholdingPercent.Attributes.Add("readonly", "readonly");


            txtNoOfSharesbeforeChange.Attributes.Add("onchange", "CheckNoOfSharesheld1('" + txtNoOfSharesbeforeChange.ClientID + "','" + txtChangeInNoOfShareholding.ClientID + "','" + txtNoOfSharesAfterChange.ClientID + "','" + txtShareholdingPercent.ClientID + "','" + txtNoOfSharesPledgedafterChange.ClientID + "')");
            txtChangeInNoOfShareholding.Attributes.Add("onKeyup", "CheckNoOfShares1('" + txtNoOfSharesbeforeChange.ClientID + "','" + txtChangeInNoOfShareholding.ClientID + "','" + txtNoOfSharesAfterChange.ClientID + "','" + txtShareholdingPercent.ClientID + "','" + txtNoOfSharesPledgedafterChange.ClientID + "')");
            txtChangeInNoOfShareholding.Attributes.Add("onchange", "CheckShareholding1('" + txtNoOfSharesbeforeChange.ClientID + "','" + txtChangeInNoOfShareholding.ClientID + "','" + txtNoOfSharesAfterChange.ClientID + "','" + txtShareholdingPercent.ClientID + "','" + txtNoOfSharesPledgedafterChange.ClientID + "')");
            txtNoOfSharesPledgedafterChange.Attributes.Add("onchange", "CheckNoOfSharePledged1('" + txtNoOfSharesbeforeChange.ClientID + "','" + txtChangeInNoOfShareholding.ClientID + "','" + txtNoOfSharesAfterChange.ClientID + "','" + txtShareholdingPercent.ClientID + "','" + txtNoOfSharesPledgedafterChange.ClientID + "')");
           
        }
    }

    /// <summary>
    /// The same copy, remove, rebind and restore sequence as gridShareHoldingPattern_RowDeleting,
    /// using "CurrentTable2" and delete column 9.
    /// </summary>
    protected void gridShareholdingDetails_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        SetRowData2();
        if (ViewState["CurrentTable2"] != null)
        {
            DataTable dtCurrentTable2 = (DataTable)ViewState["CurrentTable2"];
            int RowIndex = Convert.ToInt32(e.RowIndex);
            if (dtCurrentTable2.Rows.Count > 1)
            {
                dtCurrentTable2.Rows.Remove(dtCurrentTable2.Rows[RowIndex]);
                dtCurrentTable2.NewRow();
                ViewState["CurrentTable2"] = dtCurrentTable2;


                dtCurrentTable2 = (DataTable)ViewState["CurrentTable2"];
                gridShareholdingDetails.DataSource = dtCurrentTable2;
                gridShareholdingDetails.DataBind();

                SetPreviousData2();

                if (gridShareholdingDetails.Rows.Count == 1)
                {
                    gridShareholdingDetails.Columns[9].Visible = false;// delete btn
                }
                else
                {
                    gridShareholdingDetails.Columns[9].Visible = true;// delete btn
                }
            }
        }
    }
    /// <summary>
    /// Caps gridShareHoldingPattern at 100 rows. At 100 rows an alert is shown and no row is added,
    /// while at 99 rows one more is added to reach 100.
    /// </summary>
    protected void btnAddMore_Click(object sender, EventArgs e)
    {
        if (gridShareHoldingPattern.Rows.Count >= 100)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Rows must be less than equal to 100 !');", true);
        }
        else
        {
            AddNewRow1();
            // AddNewRow1 does not set this grid's delete column, so visibility is decided here
            // after the new row exists.
            if (gridShareHoldingPattern.Rows.Count == 1)
            {
                gridShareHoldingPattern.Columns[8].Visible = false;// delete btn
            }
            else
            {
                gridShareHoldingPattern.Columns[8].Visible = true;// delete btn
            }
        }
    }

    /// <summary>
    /// The same 100-row cap for gridShareholdingDetails. AddNewRow2 sets its delete column itself.
    /// </summary>
    protected void btnAddMore2_Click(object sender, EventArgs e)
    {
        if (gridShareholdingDetails.Rows.Count >= 100)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Rows must be less than equal to 100 !');", true);
        }
        else
        {
            AddNewRow2();
        }
    }
    /// <summary>
    /// Builds the one-row starting table for gridShareHoldingPattern: a RowNumber column plus Col1
    /// to Col7, all strings. These names match those of table 1 from FillForm, so the add, delete
    /// and save code works on either source.
    /// </summary>
    private void FirstGridViewRow1()
    {
        DataTable dt = new DataTable();
        DataRow dr = null;
        dt.Columns.Add(new DataColumn("RowNumber", typeof(string)));
        dt.Columns.Add(new DataColumn("Col1", typeof(string)));//txtPersonName
        dt.Columns.Add(new DataColumn("Col2", typeof(string)));//txtNoOfShareheld
        dt.Columns.Add(new DataColumn("Col3", typeof(string)));//txtChangeInNoOfShareholding
        dt.Columns.Add(new DataColumn("Col4", typeof(string)));//txtNoOfSharesAfterChange
        dt.Columns.Add(new DataColumn("Col5", typeof(string)));//txtNominalAmountAfterChange
        dt.Columns.Add(new DataColumn("Col6", typeof(string)));//txtShareholdingPercent
        dt.Columns.Add(new DataColumn("Col7", typeof(string)));//txtNoOfSharesPledgedafterChange

        dr = dt.NewRow();
        dr["RowNumber"] = 1;
        dr["Col1"] = string.Empty;//txtPersonName
        dr["Col2"] = string.Empty;
        dr["Col3"] = string.Empty;
        dr["Col4"] = string.Empty;
        dr["Col5"] = string.Empty;
        dr["Col6"] = string.Empty;
        dr["Col7"] = string.Empty;

        dt.Rows.Add(dr);
        // Stored before binding so the later add and delete handlers find the table on postback.
        ViewState["CurrentTable1"] = dt;

        gridShareHoldingPattern.DataSource = dt;
        gridShareHoldingPattern.DataBind();

        gridShareHoldingPattern.Columns[8].Visible = false;// delete false
    }
    /// <summary>
    /// Builds the one-row starting table for gridShareholdingDetails: a RowNumber column plus Col1
    /// to Col8. In the row methods below, Col2 holds the category value and Col7 the change reason.
    /// </summary>
    private void FirstGridViewRow2()
    {
        DataTable dt = new DataTable();
        DataRow dr = null;
        dt.Columns.Add(new DataColumn("RowNumber", typeof(string)));
        dt.Columns.Add(new DataColumn("Col1", typeof(string)));
        dt.Columns.Add(new DataColumn("Col2", typeof(string)));
        dt.Columns.Add(new DataColumn("Col3", typeof(string)));
        dt.Columns.Add(new DataColumn("Col4", typeof(string)));
        dt.Columns.Add(new DataColumn("Col5", typeof(string)));
        dt.Columns.Add(new DataColumn("Col6", typeof(string)));
        dt.Columns.Add(new DataColumn("Col7", typeof(string)));
        dt.Columns.Add(new DataColumn("Col8", typeof(string)));
        dr = dt.NewRow();
        dr["RowNumber"] = 1;
        dr["Col1"] = string.Empty;
        dr["Col2"] = string.Empty;
        dr["Col3"] = string.Empty;
        dr["Col4"] = string.Empty;
        dr["Col5"] = string.Empty;
        dr["Col6"] = string.Empty;
        dr["Col7"] = string.Empty;
        dr["Col8"] = string.Empty;
        dt.Rows.Add(dr);
        ViewState["CurrentTable2"] = dt;

        gridShareholdingDetails.DataSource = dt;
        gridShareholdingDetails.DataBind();
        
        gridShareholdingDetails.Columns[9].Visible = false;// delete btn
    }
    /// <summary>
    /// Copies each grid row's boxes into the "CurrentTable1" row at the same index. It walks table
    /// rows 1 to n and grid rows 0 to n-1, which assumes the grid has at least as many rows as the
    /// table. Only non-blank text is copied, so a blank box leaves the table's earlier value in
    /// that column.
    /// </summary>
    private void SetRowData1()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable1"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {
                    TextBox TxtPersonName = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtPersonName");
                    TextBox TxtNoOfShareheld = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfShareheld");
                    TextBox TxtChangeInNoOfShareholding = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtChangeInNoOfShareholding");
                    TextBox TxtNoOfSharesAfterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfSharesAfterChange");
                    TextBox TxtNominalAmountAfterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNominalAmountAfterChange");
                    TextBox TxtShareholdingPercent = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtShareholdingPercent");
                    TextBox TxtNoOfSharesPledgedafterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfSharesPledgedafterChange");
                    drCurrentRow = dtCurrentTable.NewRow();

                    drCurrentRow["RowNumber"] = i + 1;

                    if (TxtPersonName.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col1"] = (TxtPersonName.Text.Trim() == "" ? "0.00" : TxtPersonName.Text.Trim());
                    }
                    if (TxtNoOfShareheld.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col2"] = (TxtNoOfShareheld.Text.Trim() == "" ? "0.00" : TxtNoOfShareheld.Text.Trim());
                    }
                    if (TxtChangeInNoOfShareholding.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col3"] = (TxtChangeInNoOfShareholding.Text.Trim() == "" ? "0.00" : TxtChangeInNoOfShareholding.Text.Trim());
                    }
                    if (TxtNoOfSharesAfterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col4"] = (TxtNoOfSharesAfterChange.Text.Trim() == "" ? "0.00" : TxtNoOfSharesAfterChange.Text.Trim());
                    }
                    if (TxtNominalAmountAfterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col5"] = (TxtNominalAmountAfterChange.Text.Trim() == "" ? "0.00" : TxtNominalAmountAfterChange.Text.Trim());
                    }
                    if (TxtShareholdingPercent.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col6"] = (TxtShareholdingPercent.Text.Trim() == "" ? "0.00" : TxtShareholdingPercent.Text.Trim());
                    }
                    if (TxtNoOfSharesPledgedafterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col7"] =(TxtNoOfSharesPledgedafterChange.Text.Trim() == "" ? "0.00" : TxtNoOfSharesPledgedafterChange.Text.Trim());
                    }
                    
                    rowIndex++;
                }
                // This puts the same, now updated, table object back under the key, ready for the
                // rebind that follows.
                ViewState["CurrentTable1"] = dtCurrentTable;

            }
        }
        else
        {
            // With no table in ViewState, the message is written straight into the page output and
            // no row is copied.
            Response.Write("ViewState is null");
        }
    }

    /// <summary>
    /// Does the same copy for gridShareholdingDetails into "CurrentTable2". Unlike the number
    /// boxes, the category (Col2) and change reason (Col7) are copied on every pass, even when
    /// blank.
    /// </summary>
    private void SetRowData2()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable2"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable2"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {
                    TextBox TxtShareholderName = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtShareholderName");
                    
                    DropDownList ddlCategory = (DropDownList)gridShareholdingDetails.Rows[rowIndex].FindControl("ddlCategory");
                    
                    TextBox txtNoOfSharesbeforeChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesbeforeChange");
                    TextBox txtChangeInNoOfShareholding = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtChangeInNoOfShareholding");
                    TextBox txtNoOfSharesAfterChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesAfterChange");
                    TextBox txtShareholdingPercent = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtShareholdingPercent");
                    TextBox txtChangeReason = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtChangeReason");
                    TextBox txtNoOfSharesPledgedafterChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesPledgedafterChange");
                   
                    drCurrentRow = dtCurrentTable.NewRow();

                    drCurrentRow["RowNumber"] = i + 1;

                    if (TxtShareholderName.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col1"] = TxtShareholderName.Text.Trim();
                    }
                    dtCurrentTable.Rows[i - 1]["Col2"] = ddlCategory.SelectedItem.Value;
                   
                    if (txtNoOfSharesbeforeChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col3"] = txtNoOfSharesbeforeChange.Text.Trim();
                    }
                    if (txtChangeInNoOfShareholding.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col4"] = txtChangeInNoOfShareholding.Text.Trim();
                    }
                    if (txtNoOfSharesAfterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col5"] = txtNoOfSharesAfterChange.Text.Trim();
                    }
                    if (txtShareholdingPercent.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col6"] = txtShareholdingPercent.Text.Trim();
                    }
                    dtCurrentTable.Rows[i - 1]["Col7"] = txtChangeReason.Text.Trim();
                   
                    if (txtNoOfSharesPledgedafterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col8"] = txtNoOfSharesPledgedafterChange.Text.Trim();
                    }
                    rowIndex++;
                }
                ViewState["CurrentTable2"] = dtCurrentTable;
               
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }
    }
    /// <summary>
    /// Copies the typed text into "CurrentTable1" the same way as SetRowData1, then appends one new
    /// empty row, rebinds, and restores all rows' text. The table must already have at least one
    /// row, as FillForm and FirstGridViewRow1 ensure; otherwise nothing is added.
    /// </summary>
    private void AddNewRow1()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable1"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {
                    TextBox TxtPersonName = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtPersonName");
                    TextBox TxtNoOfShareheld = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfShareheld");
                    TextBox TxtChangeInNoOfShareholding = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtChangeInNoOfShareholding");
                    TextBox TxtNoOfSharesAfterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfSharesAfterChange");
                    TextBox TxtNominalAmountAfterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNominalAmountAfterChange");
                    TextBox TxtShareholdingPercent = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtShareholdingPercent");
                    TextBox TxtNoOfSharesPledgedafterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfSharesPledgedafterChange");
                   
                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    if (TxtPersonName.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col1"] = TxtPersonName.Text.Trim();
                    }
                    if (TxtNoOfShareheld.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col2"] = (TxtNoOfShareheld.Text.Trim() == "" ? "0.00" : TxtNoOfShareheld.Text.Trim());
                    }
                    if (TxtChangeInNoOfShareholding.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col3"] = (TxtChangeInNoOfShareholding.Text.Trim() == "" ? "0.00" : TxtChangeInNoOfShareholding.Text.Trim());
                    }
                    if (TxtNoOfSharesAfterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col4"] = (TxtNoOfSharesAfterChange.Text.Trim() == "" ? "0.00" : TxtNoOfSharesAfterChange.Text.Trim());
                    }
                    if (TxtNominalAmountAfterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col5"] = (TxtNominalAmountAfterChange.Text.Trim() == "" ? "0.00" : TxtNominalAmountAfterChange.Text.Trim());
                    }
                    if (TxtShareholdingPercent.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col6"] = (TxtShareholdingPercent.Text.Trim() == "" ? "0.00" : TxtShareholdingPercent.Text.Trim());
                    }
                    if (TxtNoOfSharesPledgedafterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col7"] = (TxtNoOfSharesPledgedafterChange.Text.Trim() == "" ? "0.00" : TxtNoOfSharesPledgedafterChange.Text.Trim()); 
                    }
                   
                    rowIndex++;
                }
                // The appended row is the one built on the last loop pass. With 3 rows, it carries
                // RowNumber 4, and its other columns are DBNull, which show as empty text.
                dtCurrentTable.Rows.Add(drCurrentRow);
                ViewState["CurrentTable1"] = dtCurrentTable;
                gridShareHoldingPattern.DataSource = dtCurrentTable;
                gridShareHoldingPattern.DataBind();
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }
        // This runs even when the ViewState table is missing, in which case it changes nothing.
        SetPreviousData1();
    }
    /// <summary>
    /// Adds a row to gridShareholdingDetails the same way AddNewRow1 does for the other grid, and
    /// also shows or hides delete column 9 after the rebind.
    /// </summary>
    private void AddNewRow2()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable2"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable2"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {
                    TextBox TxtShareholderName = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtShareholderName");
                   
                    DropDownList ddlCategory = (DropDownList)gridShareholdingDetails.Rows[rowIndex].FindControl("ddlCategory");
                   
                    TextBox txtNoOfSharesbeforeChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesbeforeChange");
                    TextBox txtChangeInNoOfShareholding = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtChangeInNoOfShareholding");
                    TextBox txtNoOfSharesAfterChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesAfterChange");
                    TextBox txtShareholdingPercent = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtShareholdingPercent");
                    TextBox txtChangeReason = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtChangeReason");
                    TextBox txtNoOfSharesPledgedafterChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesPledgedafterChange");
                   
                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    if (TxtShareholderName.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col1"] = TxtShareholderName.Text.Trim();
                    }
                    dtCurrentTable.Rows[i - 1]["Col2"] = ddlCategory.SelectedItem.Value;
                   
                    if (txtNoOfSharesbeforeChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col3"] = (txtNoOfSharesbeforeChange.Text.Trim() == "" ? "0.00" : txtNoOfSharesbeforeChange.Text.Trim());
                    }
                    if (txtChangeInNoOfShareholding.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col4"] = (txtChangeInNoOfShareholding.Text.Trim() == "" ? "0.00" : txtChangeInNoOfShareholding.Text.Trim());
                    }
                    if (txtNoOfSharesAfterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col5"] = (txtNoOfSharesAfterChange.Text.Trim() == "" ? "0.00" : txtNoOfSharesAfterChange.Text.Trim());
                    }
                    if (txtShareholdingPercent.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col6"] = (txtShareholdingPercent.Text.Trim() == "" ? "0.00" : txtShareholdingPercent.Text.Trim());
                    }
                    dtCurrentTable.Rows[i - 1]["Col7"] = txtChangeReason.Text.Trim();
                    
                    if (txtNoOfSharesPledgedafterChange.Text.Trim() != "")
                    {
                        dtCurrentTable.Rows[i - 1]["Col8"] = (txtNoOfSharesPledgedafterChange.Text.Trim() == "" ? "0.00" : txtNoOfSharesPledgedafterChange.Text.Trim());
                    }
                    rowIndex++;
                }
                // With 2 rows, the appended row carries RowNumber 3, and its category value is
                // DBNull until the user picks one.
                dtCurrentTable.Rows.Add(drCurrentRow);
                ViewState["CurrentTable2"] = dtCurrentTable;
                gridShareholdingDetails.DataSource = dtCurrentTable;
                gridShareholdingDetails.DataBind();

                if (gridShareholdingDetails.Rows.Count == 1)
                {
                    gridShareholdingDetails.Columns[9].Visible = false;// delete btn
                }
                else
                {
                    gridShareholdingDetails.Columns[9].Visible = true;// delete btn
                }
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }
        SetPreviousData2();
    }
    /// <summary>
    /// Writes each "CurrentTable1" row into the grid row at the same index. It relies on the grid
    /// having just been bound from this table, so the row counts match. DBNull values become empty
    /// text.
    /// </summary>
    private void SetPreviousData1()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable1"];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TextBox TxtPersonName = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtPersonName");
                    TextBox TxtNoOfShareheld = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfShareheld");
                    TextBox TxtChangeInNoOfShareholding = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtChangeInNoOfShareholding");
                    TextBox TxtNoOfSharesAfterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfSharesAfterChange");
                    TextBox TxtNominalAmountAfterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNominalAmountAfterChange");
                    TextBox TxtShareholdingPercent = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtShareholdingPercent");
                    TextBox TxtNoOfSharesPledgedafterChange = (TextBox)gridShareHoldingPattern.Rows[rowIndex].FindControl("txtNoOfSharesPledgedafterChange");
                   
                    TxtPersonName.Text = dt.Rows[i]["Col1"].ToString();
                    TxtNoOfShareheld.Text = dt.Rows[i]["Col2"].ToString();
                    TxtChangeInNoOfShareholding.Text = dt.Rows[i]["Col3"].ToString();
                    TxtNoOfSharesAfterChange.Text = dt.Rows[i]["Col4"].ToString();
                    TxtNominalAmountAfterChange.Text = dt.Rows[i]["Col5"].ToString();
                    TxtShareholdingPercent.Text = dt.Rows[i]["Col6"].ToString();
                    TxtNoOfSharesPledgedafterChange.Text = dt.Rows[i]["Col7"].ToString();
                     
                    rowIndex++;
                }
            }
        }
    }
    /// <summary>
    /// Does the same restore for gridShareholdingDetails from "CurrentTable2". The category is
    /// reselected by value and cleared when the stored value is not among the dropdown items.
    /// </summary>
    private void SetPreviousData2()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable2"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable2"];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TextBox TxtShareholderName = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtShareholderName");
                    
                    DropDownList ddlCategory = (DropDownList)gridShareholdingDetails.Rows[rowIndex].FindControl("ddlCategory");
                    
                    TextBox txtNoOfSharesbeforeChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesbeforeChange");
                    TextBox txtChangeInNoOfShareholding = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtChangeInNoOfShareholding");
                    TextBox txtNoOfSharesAfterChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesAfterChange");
                    TextBox txtShareholdingPercent = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtShareholdingPercent");
                    TextBox txtChangeReason = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtChangeReason");
                    TextBox txtNoOfSharesPledgedafterChange = (TextBox)gridShareholdingDetails.Rows[rowIndex].FindControl("txtNoOfSharesPledgedafterChange");
                   
                    TxtShareholderName.Text = dt.Rows[i]["Col1"].ToString();
                    
                    ListItem li2 = ddlCategory.Items.FindByValue(dt.Rows[i]["Col2"].ToString());
                    ddlCategory.SelectedIndex = ddlCategory.Items.IndexOf(li2);

                    txtNoOfSharesbeforeChange.Text = dt.Rows[i]["Col3"].ToString();
                    txtChangeInNoOfShareholding.Text = dt.Rows[i]["Col4"].ToString();
                    txtNoOfSharesAfterChange.Text = dt.Rows[i]["Col5"].ToString();
                    txtShareholdingPercent.Text = dt.Rows[i]["Col6"].ToString();
                    txtChangeReason.Text = dt.Rows[i]["Col7"].ToString();
                     
                    txtNoOfSharesPledgedafterChange.Text = dt.Rows[i]["Col8"].ToString();
                    rowIndex++;
                }
            }
        }
    }
   /// <summary>
   /// Opens the report page with the query value Id=MGT10. Unsaved edits on this page are not
   /// carried over.
   /// </summary>
   protected void btnReport_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmReportMGT10.aspx?Id=MGT10");
    }

}
