/*
 * Serves a page that records one director's pay details per record, keyed by the record id held in
 * hfMasterInfo. On the first request it fills the year list, then the director list for the newest
 * year, and reads the record id from the URL. Picking a director copies that director's stored
 * details into the form. Save inserts when the id is "-1" or updates when it is positive, then
 * refreshes and clears the form. Delete calls a stored procedure with flag "D" and redirects to
 * another form, and the image buttons open a footnote popup.
 */
using BLL;
using System;
using System.Data;
using System.Linq;
using System.Web.Security; 
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using UMS_NplanningImplementation;
using BLL.TableEntities;
using DAL;
using System.Data.Linq;

public partial class Forms_frmSYnew300700_RemunerationToDirectors : System.Web.UI.Page
{
    /// <summary>
    /// Menu name set in OnPreInit and passed to every insert and update; it is filled before any
    /// load or click handler runs.
    /// </summary>
    string gsFormname = "";
    protected override void OnPreInit(EventArgs e)
    {
        base.OnPreInit(e);

        gsFormname = Common.GetMenuName("17");
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Lists and the record id are set only on the first request; on postbacks the controls
        // keep their values from view state.
        if (!IsPostBack)
        {
            // Order matters: FillddlYear sets newestYear, which the director query reads.
            FillddlYear();
            FillddlIdentificationNumberOfDirector();

            if (Request.QueryString["RecordId"] != null)
            {
                // A RecordId query value takes precedence over FormRecordId.
                hfMasterInfo.Value = Request.QueryString["RecordId"].ToString().Trim();
            }
            else
            {
                if (Request.RawUrl.Contains("?FormRecordId"))
                {
                    // Keeps everything after the "?FormRecordId" marker in the raw URL and drops
                    // the "?FormRecordId=" prefix, so "page.aspx?FormRecordId=15" gives "15"; any
                    // text after the number stays in the value.
                    hfMasterInfo.Value = Request.RawUrl.Substring(Request.RawUrl.IndexOf("?FormRecordId")).Replace("?FormRecordId=", "").Trim();
                }
            }
            if (hfMasterInfo.Value == "")
            {
                // With no id supplied the record id becomes "0", which btnSave treats as neither
                // insert ("-1") nor update (positive).
                hfMasterInfo.Value = "0";
            }
        }
    }

    // "Current Year" stands for the newest year, the one FillddlYear leaves out of the list.
    int? newestYear;

    /// <summary>
    /// Binds the director drop-down to the rows returned for the newest year and "300701", then
    /// adds a placeholder row at index 0.
    /// </summary>
    private void FillddlIdentificationNumberOfDirector()
    {
        clsR2ExcelBLL objClsR2ExcelBLL = new clsR2ExcelBLL();
        DataTable dt = new DataTable();
        try
        {
            // If the year query failed or found no rows, newestYear is null, so .Value throws; the
            // catch below only logs it and the list stays unbound.
            dt = objClsR2ExcelBLL.GetDirectoMechanismManager(true, 0, newestYear.Value, "300701");

            // The placeholder's first two columns are set by position. Handlers below treat a
            // selected value of "0" as no director chosen, and Reset selects "0", so this row must
            // stay in the list.
            DataRow dr = dt.NewRow();
            dr[0] = 0;
            dr[1] = "Select";
            dt.Rows.InsertAt(dr, 0);
            DirectorIdentificationNumberOfDirector.DataSource = dt;
            DirectorIdentificationNumberOfDirector.DataTextField = "DINNumber";
            DirectorIdentificationNumberOfDirector.DataValueField = "ID";
            DirectorIdentificationNumberOfDirector.DataBind();
        }
        catch (Exception ex)
        {
            ProcessCoreFramework.WriteErrorLog(ex);
        }
    }

    /// <summary>
    /// Lists the year codes of non-master rows, newest first, without the newest; for example codes
    /// 7, 6, 5 give the items Current Year, 6, 5 and set newestYear to 7.
    /// </summary>
    private void FillddlYear()
    {
        E_FilingProcessDataContext db = new E_FilingProcessDataContext();
        try
        {
            var _resultlegalentity = (from t2 in db.tblDateYears
                                      where t2.IsMasterData == "N"
                                      orderby t2.Code descending
                                      select new { t2.Code }).ToList();

            // Skip(1) works on the already materialised list, so First() below still sees the
            // newest code.
            ddl.DataSource = _resultlegalentity.Skip(1);
            ddl.DataTextField = "Code";
            ddl.DataValueField = "Code";
            ddl.DataBind();
            ddl.Items.Insert(0, new ListItem("Current Year", "Current Year"));
            // First() throws on an empty list, leaving newestYear null; the error is only logged.
            newestYear = Convert.ToInt32(_resultlegalentity.First().Code);
        }
        catch (Exception ex)
        { ProcessCoreFramework.WriteErrorLog(ex); }
        finally { db.Dispose(); }
    }

    /// <summary>
    /// Navigates to the other form with RecordId=1; btnDelete also calls this after deleting.
    /// </summary>
    protected void lnk_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYnew300600_DisclosureOfKampandMaterialParty.aspx?RecordId=1");
    }

    /// <summary>
    /// Fills the director's name, PAN, designation, qualification, date and shares from the first
    /// matching row; the pay fields are left alone, and if no row comes back the boxes keep their
    /// previous text.
    /// </summary>
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Skips the "0" placeholder and empty selections.
            if (DirectorIdentificationNumberOfDirector.SelectedValue != "0" && DirectorIdentificationNumberOfDirector.SelectedValue != null && DirectorIdentificationNumberOfDirector.SelectedValue != "")
            {
                clsR2ExcelBLL objClsR2ExcelBLL = new clsR2ExcelBLL();
                DataTable dt = new DataTable();
                // A non-numeric selected value makes Convert.ToInt32 throw; like any failure here
                // it is only logged.
                dt = objClsR2ExcelBLL.GetDirectoMechanism(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedValue));

                if (dt.Rows.Count > 0)
                {
                    NameofDirector.Text = dt.Rows[0]["NameofDirector"].ToString();
                    txtPAN.Text = dt.Rows[0]["PANNumber"].ToString();
                    DesignationOfDirector.Text = dt.Rows[0]["Designation"].ToString();
                    QualificationofDirector.Text = dt.Rows[0]["Qualification"].ToString();
                    DateOfBirthOfDirector.Text = dt.Rows[0]["Date"].ToString();
                    SharesHeldByKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["NumbersofEquityShare"].ToString();
                }
            }
        }
        catch (Exception ex)
        { ProcessCoreFramework.WriteErrorLog(ex); }
    }

    /// <summary>
    /// Saves only when a name and a director are present. hfMasterInfo picks the action: "-1"
    /// inserts, a positive id updates that record, and "0" does nothing. Blank optional amounts
    /// become null, but shares, gross salary and total remuneration go through decimal.Parse, so a
    /// blank or non-numeric value there throws, and this method does not catch it.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        clsR2ExcelBLL objcls = new clsR2ExcelBLL();
        // When "Current Year" is selected, that literal text is what is passed as the year value.
        if (ddl.SelectedValue != "0")
        {
            if (NameofDirector.Text != "" && DirectorIdentificationNumberOfDirector.SelectedValue != "0")
            {
                if (hfMasterInfo.Value == "-1")
                {
                    // The commission-as-percentage text is passed as typed, not parsed. The insert
                    // also carries the instance id looked up from the session's LegalEntityId;
                    // Convert.ToInt32 yields 0 if that session entry is missing.
                    objcls.InsertSYConversionofCurrencies_300701(
                         ddl.SelectedValue,
                        Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedValue),
                       NameofDirector.Text.Trim(),
                       DesignationOfDirector.Text.Trim(),
                       QualificationofDirector.Text.Trim(),
                       decimal.Parse(SharesHeldByKeyManagerialPersonnelOrDirector.Text.Trim()),
                       SalaryKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(SalaryKeyManagerialPersonnelOrDirector.Text.Trim()),
                       PerquisitesKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(PerquisitesKeyManagerialPersonnelOrDirector.Text.Trim()),
                      ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector.Text.Trim()),
                      null,
                      decimal.Parse(GrosssalaryToKeyManagerialPersonnelOrDirector.Text.Trim()),
                      SittingFeesKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(SittingFeesKeyManagerialPersonnelOrDirector.Text.Trim()),
                      StockOptionKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(StockOptionKeyManagerialPersonnelOrDirector.Text.Trim()),
                      SweatEquityKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(SweatEquityKeyManagerialPersonnelOrDirector.Text.Trim()),
                      CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector.Text.Trim(),
                      OtherCommissionKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(OtherCommissionKeyManagerialPersonnelOrDirector.Text.Trim()),
                      OtherCompensationKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(OtherCompensationKeyManagerialPersonnelOrDirector.Text.Trim()),
                      decimal.Parse(KeyManagerialPersonnelOrDirectorRemuneration.Text.Trim()),
                      CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration.Text.Trim()),
                       gsFormname,
                       "placedholder1",
                       CommanFunctions.GetInstanceId(Convert.ToInt32(Session["LegalEntityId"])).Value);

                    Message.Text = CommanFunctions.saveMessage(true);
                    Message.Visible = true;

                    fillGrid();
                    // Reset returns the year to "Current Year" and the director to "0" but keeps
                    // the record id, so a further Save repeats the same action.
                    Reset();
                }
                else if (Convert.ToInt32(hfMasterInfo.Value) > 0)
                {
                    // Updates the record whose id is in hfMasterInfo, with the same values as the
                    // insert except the instance id.
                    objcls.updateR2_Excel_300701_DisclosureOfKamp(
                        Convert.ToInt32(hfMasterInfo.Value),
                        ddl.SelectedValue,
                        Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedValue),
                       NameofDirector.Text.Trim(),
                       DesignationOfDirector.Text.Trim(),
                       QualificationofDirector.Text.Trim(),
                       decimal.Parse(SharesHeldByKeyManagerialPersonnelOrDirector.Text.Trim()),
                       SalaryKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(SalaryKeyManagerialPersonnelOrDirector.Text.Trim()),
                       PerquisitesKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(PerquisitesKeyManagerialPersonnelOrDirector.Text.Trim()),
                      ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector.Text.Trim()),
                      null,
                      decimal.Parse(GrosssalaryToKeyManagerialPersonnelOrDirector.Text.Trim()),
                      SittingFeesKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(SittingFeesKeyManagerialPersonnelOrDirector.Text.Trim()),
                      StockOptionKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(StockOptionKeyManagerialPersonnelOrDirector.Text.Trim()),
                      SweatEquityKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(SweatEquityKeyManagerialPersonnelOrDirector.Text.Trim()),
                      CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector.Text.Trim(),
                      OtherCommissionKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(OtherCommissionKeyManagerialPersonnelOrDirector.Text.Trim()),
                      OtherCompensationKeyManagerialPersonnelOrDirector.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(OtherCompensationKeyManagerialPersonnelOrDirector.Text.Trim()),
                      decimal.Parse(KeyManagerialPersonnelOrDirectorRemuneration.Text.Trim()),
                      CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration.Text.Trim() == "" ? null : (decimal?)Convert.ToDecimal(CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration.Text.Trim()),
                      gsFormname,
                      "placedholder1");

                    Message.Text = CommanFunctions.updateMessage(true);
                    Message.Visible = true;
                    fillGrid();

                    Reset();
                }
            }
        }
    }

    /// <summary>
    /// Opens the footnote popup for the part of CommandArgument before the first "#$#"; for example
    /// "A12#$#x" gives "A12", and without the separator the whole text is used.
    /// </summary>
    protected void ImgShares_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            string input = ((ImageButton)sender).CommandArgument.ToString();
            string[] result;
            result = input.Split(new string[] { "#$#" }, StringSplitOptions.None);
            // The popup control's FormPart_Id is set to the current record id before it is shown.
            Support.FormPart_Id = Convert.ToInt32(hfMasterInfo.Value);

            // Single quotes are removed so the text cannot close the JavaScript string literal
            // early. A script block with the same type and key "footnote" is registered only once
            // per request.
            ClientScript.RegisterClientScriptBlock(this.GetType(), "footnote", "showFootNote('" + (result[0].Replace("'", "")) + "');", true);
            SupportModalPopupExtender.Show();
        }
        catch (Exception Ex)
        {
            ProcessCoreFramework.WriteErrorLog(Ex);
        }
    }

    /// <summary>
    /// Same popup as ImgShares_Click, but it uses the whole CommandArgument and does nothing when
    /// that is empty.
    /// </summary>
    protected void imgFootnote_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (!string.IsNullOrEmpty(((ImageButton)sender).CommandArgument.ToString()))
            {
                Support.FormPart_Id = Convert.ToInt32(hfMasterInfo.Value);

                ClientScript.RegisterClientScriptBlock(this.GetType(), "footnote", "showFootNote('" + (((ImageButton)sender).CommandArgument.Replace("'", "")) + "');", true);
                SupportModalPopupExtender.Show();
            }
        }
        catch (Exception Ex)
        {
            // Only the stack trace is logged here, under a fixed prefix.
            ProcessCoreFramework.WriteErrorLog("frmsy0031 - " + Ex.StackTrace);
        }
    }

    /// <summary>
    /// Clears the form and hides any status message; the record id is not changed, so the next Save
    /// still inserts or updates as before.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Reset();
        Message.Visible = false;
    }

    /// <summary>
    /// Deletes the current record through the stored procedure with flag "D", passing the user,
    /// client, role, action and audit values from the session and hidden fields, then redirects to
    /// the other form.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        SqlParameter[] _arrPara = new SqlParameter[14];
        _arrPara[0] = new SqlParameter("@flag", SqlDbType.VarChar);
        _arrPara[0].Value = "D";
        _arrPara[1] = new SqlParameter("@createdby", SqlDbType.VarChar, 100);
        // Session["userlogin"].ToString() throws if the session lacks that entry, before any
        // database call.
        _arrPara[1].Value = Session["userlogin"].ToString();
        _arrPara[2] = new SqlParameter("@Instanceid", SqlDbType.Int);
        _arrPara[2].Value = hfInstanceId.Value;
        _arrPara[3] = new SqlParameter("@clientId", SqlDbType.Int);
        _arrPara[3].Value = Session["LegalEntityId"];
        _arrPara[4] = new SqlParameter("@userrole", SqlDbType.VarChar, 100);
        _arrPara[4].Value = Session["userrole"];
        _arrPara[5] = new SqlParameter("@Action", SqlDbType.VarChar, 50);
        _arrPara[5].Value = hfAction.Value;
        _arrPara[6] = new SqlParameter("@action_explanation", SqlDbType.VarChar, 512);
        _arrPara[6].Value = hfAction_remarks.Value;
        _arrPara[7] = new SqlParameter("@TableName", SqlDbType.VarChar, 50);
        _arrPara[7].Value = "Mas_Address";
        _arrPara[8] = new SqlParameter("@TablePkId", SqlDbType.Int);
        // The record id is sent both as the table key and as the Key text.
        _arrPara[8].Value = hfMasterInfo.Value;
        _arrPara[9] = new SqlParameter("@Key", SqlDbType.VarChar, 512);
        _arrPara[9].Value = hfMasterInfo.Value;
        _arrPara[10] = new SqlParameter("@FormNo", SqlDbType.VarChar, 50);
        _arrPara[10].Value = hffrmnoid.Value;
        _arrPara[11] = new SqlParameter("@FormID", SqlDbType.VarChar, 50);
        _arrPara[11].Value = FormIdField.Value; 
        _arrPara[12] = new SqlParameter("@ip", SqlDbType.VarChar, 50);
        // The address recorded is REMOTE_ADDR, the directly connected client.
        _arrPara[12].Value = Request.ServerVariables["REMOTE_ADDR"];

        _arrPara[13] = new SqlParameter("@LoginId", SqlDbType.Int);
        // Convert.ToInt32 gives 0 when LoginId is missing from the session.
        _arrPara[13].Value = Convert.ToInt32(Session["LoginId"]);

        DAL.clsDAL objclsDAL = new DAL.clsDAL();

        objclsDAL.RunCommand(CommandType.StoredProcedure, "[SPR2_Excel_300701_DisclosureOfKamp]", _arrPara);

        lnk_Click(sender, e);
        Message.Text = CommanFunctions.Alert("RecordDeleted");
        Message.Visible = true;
    }

    /// <summary>
    /// Leaves edit mode: with the record id "0", Save neither inserts nor updates until the id is
    /// set again.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        hfMasterInfo.Value = "0";
        btnDelete.Visible = false;
        Reset();

        btnCancel.Visible = false;
        btnSave.Text = "Save";
    }

    /// <summary>
    /// Returns the form to its blank state. Setting SelectedValue to a value not in the list raises
    /// an error, so this needs both the "Current Year" item and the "0" placeholder row to be
    /// present.
    /// </summary>
    private void Reset()
    {
        ddl.SelectedValue = "Current Year";
        DirectorIdentificationNumberOfDirector.SelectedValue = "0";
        NameofDirector.Text = "";
        txtPAN.Text = "";
        DesignationOfDirector.Text = "";
        QualificationofDirector.Text = "";
        DateOfBirthOfDirector.Text = "";
        SharesHeldByKeyManagerialPersonnelOrDirector.Text = "";
        SalaryKeyManagerialPersonnelOrDirector.Text = "";
        PerquisitesKeyManagerialPersonnelOrDirector.Text = "";
        ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector.Text = "";
        GrosssalaryToKeyManagerialPersonnelOrDirector.Text = "";
        SittingFeesKeyManagerialPersonnelOrDirector.Text = "";
        StockOptionKeyManagerialPersonnelOrDirector.Text = "";
        SweatEquityKeyManagerialPersonnelOrDirector.Text = "";
        CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector.Text = "";
        OtherCommissionKeyManagerialPersonnelOrDirector.Text = "";
        OtherCompensationKeyManagerialPersonnelOrDirector.Text = "";
        KeyManagerialPersonnelOrDirectorRemuneration.Text = "";
        CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration.Text = "";

        // Also restores the Save caption and hides Delete, so callers need not do it.
        btnSave.Text = "Save";
        btnDelete.Visible = false;
    }
}
