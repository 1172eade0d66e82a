/*
 * Loads, edits and stores one record for each company, client and financial year held in the
 * session. It does this through the stored procedure spFormAOC1415, called with a Hashtable of
 * named parameters. On first load the page checks the session, builds the Yes/No drop-downs, fills
 * the controls from the stored row if one exists, and keeps that row's id in a hidden field.
 * Saving collects every control into the same Hashtable and adds computed cash-in-hand balances
 * and totals. It sends SAVE when the hidden id is "0" and UPDATE otherwise, then redirects back
 * with a query value that drives the success message. Selection handlers enable, disable or clear
 * dependent fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections;
public partial class Forms_frmexbaceAOC4 : System.Web.UI.Page
{
    /// <summary>
    /// Database helper shared by FillForm and Save; both call the same stored procedure through it,
    /// reading with GetDataSet and writing with ExecuteNonQuery.
    /// </summary>
    clsDBOperation Cls = new clsDBOperation();
    /// <summary>
    /// Parameter set reused within a request; FillForm and Save each clear it first, because
    /// Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The three session checks run in order, so the code after them can call ToString on
        // CompID, ClientId and FinYear without a null check. A missing company id opens the start
        // page in the parent frame through script and ends the response.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }
        else if (Session["ClientId"] == null)
        {
            // A missing client or year sends the user to the matching selection page before
            // anything else loads.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else if (Session["FinYear"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        else if (Session["FinYear"].ToString().Equals("20162017"))
        {

            // Only for this one year string are the two rows of cash text boxes and the Yes/No
            // radio pair enabled; for any other year this code leaves their Enabled state
            // untouched.
            txtSBN1.Enabled = true;
            txtODN1.Enabled = true;

            txtSBN2.Enabled = true;
            txtODN2.Enabled = true;

            txtSBN3.Enabled = true;
            txtODN3.Enabled = true;

            txtSBN4.Enabled = true;
            txtODN4.Enabled = true;

            opSegment_V_II_Yes.Enabled = true;
            opSegment_V_II_No.Enabled = true;
        }

        // On first load only. fillBlankform must run before FillForm, because FillForm assigns
        // SelectedValue values such as "YES" that exist only after Fillddl adds them.
        if (!IsPostBack)
        {
            fillBlankform();
            FillForm();
            // Save's redirect sets this query value; "Save" shows the saved message and relabels
            // the button, while "Update" shows the update message.
            if (Request.QueryString["Save"] != null)
            {
                if (Request.QueryString["Save"] == "Save")
                {
                    trError.Visible = true;
                    lblMessage.Text = "Record Save Successfully !";
                    btnSave.Text = "Update";
                }
                if (Request.QueryString["Save"] == "Update")
                {
                    trError.Visible = true;
                    lblMessage.Text = "Record Update Successfully !";
                }
            }
            // Registers a call to the client-side function validatioOct4 to run once the page
            // loads.
            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "validatioOct4();", true);
        }

        // Runs on every request, postbacks included. The report button is shown only when the
        // session year exactly matches one of the listed strings, so a year written in the other
        // format does not match.
        if (Session["FinYear"].ToString() == "20142015" || Session["FinYear"].ToString() == "2015-2016" || Session["FinYear"].ToString() == "20162017" || Session["FinYear"].ToString() == "2017-2018" || Session["FinYear"].ToString() == "2019-2020" || Session["FinYear"].ToString() == "20202021" || Session["FinYear"].ToString() == "20222023" || Session["FinYear"].ToString() == "2023-2024")
            btnReport23ACA.Visible = true;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        Save();
    }

    /// <summary>
    /// Asks the procedure for the existing row with the GetRecrod action. When a row comes back,
    /// its first row fills the controls and its nId goes to hfRecordId, which later makes Save send
    /// UPDATE instead of SAVE.
    /// </summary>
    void FillForm()
    {
        hst.Clear();
        hst.Add("Action", "GetRecrod");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());

        DataSet ds = Cls.GetDataSet("spFormAOC1415", CommandType.StoredProcedure, hst);

        if (ds.Tables[0].Rows.Count > 0)
        {
            btnSave.Text = "Update";
            DataRow dr = ds.Tables[0].Rows[0];

            hfRecordId.Value = dr["nId"].ToString();

            ddlNatureOfFS.SelectedValue = dr["Natureoffinancialstatements"].ToString();
            ddlWhetherProvisionalFnStFlElr.SelectedValue = dr["Whetherprovisionalfinancialstatementsfiledearlier"].ToString();
            ddlWhetherAdoptedAdrndAGM.SelectedValue = dr["WhetheradoptedinadjournedAGM"].ToString();

            // Empty date columns stay empty; the others are shown as a two-digit day, abbreviated
            // month name and four-digit year separated by slashes, the same format Save sends
            // back.
            txtDateOfAdjournedAGMWchFSAdopted.Text = dr["DateofadjournedAGMinhichfinancialstatementswereadopted"].ToString() == "" ? "" : Convert.ToDateTime(dr["DateofadjournedAGMinhichfinancialstatementswereadopted"]).ToString("dd/MMM/yyyy");
            ddlNatureofRevision.SelectedValue = dr["Natureofrevision"].ToString();
            txtSRNFrmInc28.Text = dr["SRNofformINC28srn"].ToString();
            txtSRNFormAoc4XBRL.Text = dr["SRNofformAOC4AOC4XBRLsrn"].ToString();
            txtDateOfOrderComptentAuthority.Text = dr["Dateoforderofcompetentauthority"].ToString() == "" ? "" : Convert.ToDateTime(dr["Dateoforderofcompetentauthority"]).ToString("dd/MMM/yyyy");
            ddlAnnualgeneralmeeting.SelectedValue = dr["Annualgeneralmeeting"].ToString();

            txtdateofAGM.Text = dr["DateofAGM"].ToString() == "" ? "" : Convert.ToDateTime(dr["DateofAGM"]).ToString("dd/MMM/yyyy");
            txtduedateofAGM.Text = dr["DueDateofAGM"].ToString() == "" ? "" : Convert.ToDateTime(dr["DueDateofAGM"]).ToString("dd/MMM/yyyy");
            ddlExtensionforfinancial.SelectedValue = dr["Extensionforfinancial"].ToString();
            txtduedateofAGMaftergrant.Text = dr["DuedateofAGMaftergrant"].ToString() == "" ? "" : Convert.ToDateTime(dr["DuedateofAGMaftergrant"]).ToString("dd/MMM/yyyy");

            ddlscheduleapplicable.SelectedValue = dr["Scheduleapplicable"].ToString();

            ddlconsolidatedannualaccount.SelectedValue = dr["Consolidatedannualaccount"].ToString();
            ddlGovernmentCompany.SelectedValue = dr["GovernmentCompany"].ToString();
            txtdetailsofcomments.Text = dr["Detailsofcomments"].ToString();
            txtreplyoncomments.Text = dr["Replyoncomments"].ToString();
            ddlCAGofIndia.SelectedValue = dr["CAGofIndia"].ToString();
            ddlWthrSectrAdtAppcble.SelectedValue = dr["WhetherSecretarialAuditisapplicable"].ToString();
            ddlWtherDtldDisclosrwthDirRptSec134.SelectedValue = dr["WhetherdetaileddisclosurewithrespecttoDirectorsreportsec134isattached"].ToString();
            txtResolutionNumber.Text = dr["ResolutionNumber"].ToString();
            txtResolutionDate.Text = dr["ResolutionDate"].ToString() == "" ? "" : Convert.ToDateTime(dr["ResolutionDate"]).ToString("dd/MMM/yyyy");

            ddlCategory.SelectedValue = dr["Category"].ToString();
            ddlAssociate.SelectedValue = dr["Associate"].ToString();
            txtMembershipNo.Text = dr["MembershipNo"].ToString();
            txtCPNO.Text = dr["CPNo"].ToString();
            txtDin.Text = dr["DirectorDIn"].ToString();
            ddlDesignation.SelectedValue = dr["Designation"].ToString();
            ddlSubcategory.SelectedValue = dr["Subcategory"].ToString();
            // Fills the cash grid, its stored totals and the radio pair from the same row.
            FillDemonetisationParameters(dr);
        }

        // Called with null arguments so the government-related fields take the enabled or cleared
        // state that matches the loaded subcategory, or the default selection when no row exists.
        ddlSubcategory_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// Resets the hidden id to "0", which Save reads as a new record, and rebuilds the Yes/No
    /// drop-downs.
    /// </summary>
    void fillBlankform()
    {
        hfRecordId.Value = "0";
        Fillddl(ddlAnnualgeneralmeeting, "3");
        Fillddl(ddlExtensionforfinancial, "2");
        Fillddl(ddlscheduleapplicable, "1");
        Fillddl(ddlconsolidatedannualaccount, "2");
        Fillddl(ddlGovernmentCompany, "1");
        Fillddl(ddlCAGofIndia, "2");
        txtDin.Text = "";
        txtdetailsofcomments.Text = "";
        txtreplyoncomments.Text = "";
        Fillddl(ddlWhetherProvisionalFnStFlElr, "3");
        Fillddl(ddlWhetherAdoptedAdrndAGM, "3");
        Fillddl(ddlWthrSectrAdtAppcble, "2");
        Fillddl(ddlWtherDtldDisclosrwthDirRptSec134, "2");

    }

    /// <summary>
    /// Every list starts with "Select One" valued "0", the value the code treats as no choice. Code
    /// "3" adds Yes, No and NA; "2" and "1" both add only Yes and No; any other code leaves just
    /// the placeholder.
    /// </summary>
    private void Fillddl(DropDownList ddl, String sElement)
    {
        ddl.Items.Clear();
        ddl.Items.Add(new ListItem("Select One", "0"));
        if (sElement == "3")
        {
            ddl.Items.Add(new ListItem("Yes", "YES"));
            ddl.Items.Add(new ListItem("No", "NO"));
            ddl.Items.Add(new ListItem("NA", "NA"));
        }
        else if (sElement == "2")
        {
            ddl.Items.Add(new ListItem("Yes", "YES"));
            ddl.Items.Add(new ListItem("No", "NO"));
        }
        else if (sElement == "1")
        {
            ddl.Items.Add(new ListItem("Yes", "YES"));
            ddl.Items.Add(new ListItem("No", "NO"));
        }
    }

    /// <summary>
    /// Builds the full parameter set from session values and every control, then chooses insert or
    /// update from hfRecordId.
    /// </summary>
    void Save()
    {
        int res = 0;
        hst.Clear();
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        // UserId is not among the session checks in Page_Load; if it is missing, ToString here
        // throws before anything is saved.
        hst.Add("uInsertBy", Session["UserId"].ToString());

        hst.Add("Natureoffinancialstatements", ddlNatureOfFS.SelectedItem.Value);
        hst.Add("Whetherprovisionalfinancialstatementsfiledearlier", ddlWhetherProvisionalFnStFlElr.SelectedItem.Value);
        hst.Add("WhetheradoptedinadjournedAGM", ddlWhetherAdoptedAdrndAGM.SelectedItem.Value);
        // Dates are parsed with the current culture and resent as dd/MMM/yyyy text. An empty box
        // becomes null, and text that does not parse makes Convert.ToDateTime throw, so nothing is
        // saved.
        hst.Add("DateofadjournedAGMinhichfinancialstatementswereadopted", txtDateOfAdjournedAGMWchFSAdopted.Text == "" ? null : (Convert.ToDateTime(txtDateOfAdjournedAGMWchFSAdopted.Text).ToString("dd/MMM/yyyy")));
        // When the nature is R130 the revision value is forced to BOTH, whatever the revision list
        // shows.
        hst.Add("Natureofrevision", ddlNatureOfFS.SelectedItem.Value == "R130" ? "BOTH" : ddlNatureofRevision.SelectedItem.Value);
        hst.Add("SRNofformINC28srn", txtSRNFrmInc28.Text);
        hst.Add("SRNofformAOC4AOC4XBRLsrn", txtSRNFormAoc4XBRL.Text);
        hst.Add("Dateoforderofcompetentauthority", txtDateOfOrderComptentAuthority.Text == "" ? null : (Convert.ToDateTime(txtDateOfOrderComptentAuthority.Text).ToString("dd/MMM/yyyy")));
        hst.Add("Annualgeneralmeeting",ddlAnnualgeneralmeeting.SelectedItem.Value);
        hst.Add("DateofAGM", txtdateofAGM.Text == "" ? null : (Convert.ToDateTime(txtdateofAGM.Text).ToString("dd/MMM/yyyy")));
        hst.Add("DueDateofAGM", txtduedateofAGM.Text == "" ? null : (Convert.ToDateTime(txtduedateofAGM.Text).ToString("dd/MMM/yyyy")));
        hst.Add("Extensionforfinancial", ddlExtensionforfinancial.SelectedItem.Value);
        hst.Add("DuedateofAGMaftergrant", txtduedateofAGMaftergrant.Text == "" ? null : (Convert.ToDateTime(txtduedateofAGMaftergrant.Text).ToString("dd/MMM/yyyy")));
        hst.Add("Scheduleapplicable", ddlscheduleapplicable.SelectedItem.Value);
        hst.Add("Consolidatedannualaccount", ddlconsolidatedannualaccount.SelectedItem.Value);
        hst.Add("GovernmentCompany", ddlGovernmentCompany.SelectedItem.Value);
        hst.Add("Detailsofcomments",txtdetailsofcomments.Text);
        hst.Add("Replyoncomments", txtreplyoncomments.Text);
        // The CAG key is added only when a choice other than the "0" placeholder is made, so
        // otherwise it is absent from the parameter set.
        if (ddlCAGofIndia.SelectedValue != "0")
        {
            hst.Add("CAGofIndia", ddlCAGofIndia.SelectedItem.Value);
        }
        hst.Add("WhetherSecretarialAuditisapplicable", ddlWthrSectrAdtAppcble.SelectedItem.Value);
        hst.Add("WhetherdetaileddisclosurewithrespecttoDirectorsreportsec134isattached", ddlWtherDtldDisclosrwthDirRptSec134.SelectedItem.Value);
        hst.Add("ResolutionNumber", txtResolutionNumber.Text);
        hst.Add("ResolutionDate", txtResolutionDate.Text == "" ? null : (Convert.ToDateTime(txtResolutionDate.Text).ToString("dd/MMM/yyyy")));
        hst.Add("Category",ddlCategory.SelectedItem.Value);
        hst.Add("Associate",ddlAssociate.SelectedItem.Value);
        hst.Add("MembershipNo", txtMembershipNo.Text);
        hst.Add("CPNo",txtCPNO.Text);
        hst.Add("Designation", ddlDesignation.SelectedItem.Value);
        hst.Add("DirectorDIn", txtDin.Text);
        hst.Add("Subcategory", ddlSubcategory.SelectedItem.Value);

        // Adds fifteen amount keys and the radio flag. It runs after the Clear above, so none of
        // its keys are duplicated.
        AddDemonetisationParameters(hst);

        // A hidden id of "0" means no stored row was loaded, so the record is inserted with nId 0;
        // otherwise the loaded id is updated.
        if (hfRecordId.Value == "0")
        {
            hst.Add("nId", "0");
            hst.Add("Action", "SAVE");
            res = Cls.ExecuteNonQuery("spFormAOC1415", CommandType.StoredProcedure, hst);

            // Only an affected-row count of exactly 1 redirects; with any other count the page
            // stays as it is and shows no message.
            if (res == 1)
            {
                trError.Visible = true;
                lblMessage.Text = "Record Save Successfully !";
                btnSave.Text = "Update";
                // Redirect ends this response, so the label text set just above is not what the
                // user sees. The reloaded page shows the message chosen from the Save query value
                // instead.
                Response.Redirect("frmexbaceAOC4.aspx?Save=Save");
            }
        }
        else
        {
            hst.Add("nId", hfRecordId.Value);
            hst.Add("Action", "UPDATE");
            // The update path redirects whatever count comes back.
            res = Cls.ExecuteNonQuery("spFormAOC1415", CommandType.StoredProcedure, hst);
            trError.Visible = true;
            lblMessage.Text = "Record Update Successfully !";
            Response.Redirect("frmexbaceAOC4.aspx?Save=Update");
        }
    }

    /// <summary>
    /// Reads the four amounts of each row, computes each row's closing balance and the column
    /// totals, and adds them all under fixed keys.
    /// </summary>
    private void AddDemonetisationParameters(Hashtable hst)
    {
        decimal sbnOpening = 0;
        decimal sbnReceipts = 0;
        decimal sbnPayments = 0;
        decimal sbnDeposited = 0;
        decimal sbnClosing = 0;
        decimal otherOpening = 0;
        decimal otherReceipts = 0;
        decimal otherPayments = 0;
        decimal otherDeposited = 0;
        decimal otherClosing = 0;
        decimal totalOpening = 0;
        decimal totalReceipts = 2;
        decimal totalPayments = 0;
        decimal totalDeposited = 0;
        decimal totalClosing = 0;

        // Prefixing "0" lets an empty box parse as 0 and leaves a positive number unchanged; for
        // example, "250.5" becomes "0250.5", which is 250.5. A leading minus sign gives text like
        // "0-5", which does not parse, so Convert.ToDecimal throws.
        sbnOpening = Convert.ToDecimal("0" + txtSBN1.Text);
        sbnReceipts = Convert.ToDecimal("0" + txtSBN2.Text);
        sbnPayments = Convert.ToDecimal("0" + txtSBN3.Text);
        sbnDeposited = Convert.ToDecimal("0" + txtSBN4.Text);

        // Closing balance is opening plus receipts minus payments minus deposits, for example 1000
        // + 500 - 200 - 300 = 1000. The result can be negative and is sent as it is.
        sbnClosing = sbnOpening + sbnReceipts - sbnPayments - sbnDeposited;

        otherOpening = Convert.ToDecimal("0" + txtODN1.Text);
        otherReceipts = Convert.ToDecimal("0" + txtODN2.Text);
        otherPayments = Convert.ToDecimal("0" + txtODN3.Text);
        otherDeposited = Convert.ToDecimal("0" + txtODN4.Text);

        otherClosing = otherOpening + otherReceipts - otherPayments - otherDeposited;

        // Each total is the sum of the two rows, so the closing total also equals the sum of the
        // two closing balances.
        totalOpening = sbnOpening + otherOpening;
        totalReceipts = sbnReceipts + otherReceipts;
        totalPayments = sbnPayments + otherPayments;
        totalDeposited = sbnDeposited + otherDeposited;

        totalClosing = sbnClosing + otherClosing;

        // These keys match the column names FillDemonetisationParameters reads back from the
        // stored row.
        hst.Add("CLOSING_CIH_08_S", sbnOpening);
        hst.Add("PERMITTED_RECP_S", sbnReceipts);
        hst.Add("PERMITTED_PAYM_S", sbnPayments);
        hst.Add("AMOUNT_DEPOSIT_S", sbnDeposited);
        hst.Add("CLOSING_CIH_30_S", sbnClosing);
        hst.Add("CLOSING_CIH_08_O", otherOpening);
        hst.Add("PERMITTED_RECP_O", otherReceipts);
        hst.Add("PERMITTED_PAYM_O", otherPayments);
        hst.Add("AMOUNT_DEPOSIT_O", otherDeposited);
        hst.Add("CLOSING_CIH_30_O", otherClosing);
        hst.Add("CLOSING_CIH_08_T", totalOpening);
        hst.Add("PERMITTED_RECP_T", totalReceipts);
        hst.Add("PERMITTED_PAYM_T", totalPayments);
        hst.Add("AMOUNT_DEPOSIT_T", totalDeposited);
        hst.Add("CLOSING_CIH_30_T", totalClosing);

        // Yes sends 1 and No sends 0; with neither button checked, the key is still added with a
        // null value.
        if (opSegment_V_II_Yes.Checked)
            hst.Add("RB_REQUISITE_DIS", 1);
        else if (opSegment_V_II_No.Checked)
            hst.Add("RB_REQUISITE_DIS", 0);
        else
            hst.Add("RB_REQUISITE_DIS", null);
    }

    /// <summary>
    /// Copies the stored amounts into the text boxes, including the stored closing balances and
    /// totals into the sum and total boxes. Save never reads those boxes; it recomputes them from
    /// the inputs.
    /// </summary>
    private void FillDemonetisationParameters (DataRow dr)
    {
        txtSBN1.Text = Convert.ToString(dr["CLOSING_CIH_08_S"]);
        txtSBN2.Text = Convert.ToString(dr["PERMITTED_RECP_S"]);
        txtSBN3.Text = Convert.ToString(dr["PERMITTED_PAYM_S"]);
        txtSBN4.Text = Convert.ToString(dr["AMOUNT_DEPOSIT_S"]);
        txtSumSBN.Text = Convert.ToString(dr["CLOSING_CIH_30_S"]);

        txtODN1.Text = Convert.ToString(dr["CLOSING_CIH_08_O"]);
        txtODN2.Text = Convert.ToString(dr["PERMITTED_RECP_O"]);
        txtODN3.Text = Convert.ToString(dr["PERMITTED_PAYM_O"]);
        txtODN4.Text = Convert.ToString(dr["AMOUNT_DEPOSIT_O"]);
        txtSumODN.Text = Convert.ToString(dr["CLOSING_CIH_30_O"]);

        txtTotal1.Text = Convert.ToString(dr["CLOSING_CIH_08_T"]);
        txtTotal2.Text = Convert.ToString(dr["PERMITTED_RECP_T"]);
        txtTotal3.Text = Convert.ToString(dr["PERMITTED_PAYM_T"]);
        txtTotal4.Text = Convert.ToString(dr["AMOUNT_DEPOSIT_T"]);
        txtSumTotal.Text = Convert.ToString(dr["CLOSING_CIH_30_T"]);

        // A database null converts to an empty string, so this check skips unset values. Only 0 or
        // 1 checks a button, and any other number leaves both unchecked.
        if (dr["RB_REQUISITE_DIS"] != null && dr["RB_REQUISITE_DIS"].ToString() != "")
        {
            if (Convert.ToInt16(dr["RB_REQUISITE_DIS"]) == 0)
                opSegment_V_II_No.Checked = true;
            else if (Convert.ToInt16(dr["RB_REQUISITE_DIS"]) == 1)
                opSegment_V_II_Yes.Checked = true;
        }
    }

    /// <summary>
    /// With YES chosen (compared in lower case), the date control and its inner text box and image
    /// are enabled and the text box gets focus. Any other choice disables them, clears the text and
    /// blanks the image's onclick attribute.
    /// </summary>
    protected void ddlAnnualgeneralmeeting_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlAnnualgeneralmeeting.SelectedItem.Value.ToString().ToLower() == "yes")
        {
            txtdateofAGM.Enabled = true;
            // The date control is looked up inside pan by id. The loops match child types exactly,
            // so subclasses of TextBox or Image are not touched.
            UserControl uc = (UserControl)pan.FindControl("txtdateofAGM");
            foreach (Control ctrl in uc.Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                {
                    ((TextBox)ctrl).Enabled = true;
                    ((TextBox)ctrl).Focus();
                }
                else if (ctrl.GetType() == typeof(Image))
                {
                    ((Image)ctrl).Enabled = true;
                }
            }
        }
        else
        {
            UserControl uc = (UserControl)pan.FindControl("txtdateofAGM");
            foreach (Control ctrl in uc.Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                {
                    ((TextBox)ctrl).Enabled = false;
                    ((TextBox)ctrl).Text = "";
                }
                else if (ctrl.GetType() == typeof(Image))
                {
                    ((Image)ctrl).Enabled = false;
                    ((Image)ctrl).Attributes.Add("onclick", "");
                }
            }
        }
    }

    /// <summary>
    /// Only the value govt, in any letter case, enables the government fields and their two
    /// validators. Any other value disables them, resets both lists and clears both comment boxes,
    /// so Save sends empty comments and omits the CAG key.
    /// </summary>
    protected void ddlSubcategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlSubcategory.SelectedItem.Value.ToString().ToLower() == "govt")
        {
            ddlGovernmentCompany.Enabled = true;
            RequiredFieldValidator6.Enabled = true;
            txtdetailsofcomments.Enabled = true;
            txtreplyoncomments.Enabled = true;
            ddlCAGofIndia.Enabled = true;
            RequiredFieldValidator7.Enabled = true;
            txtdetailsofcomments.Focus();
        }
        else
        {
            ddlGovernmentCompany.Enabled = false;
            // Both lists contain "0" because fillBlankform builds them first; setting
            // SelectedValue to a value not in a list would throw.
            ddlGovernmentCompany.SelectedValue = "0";
            RequiredFieldValidator6.Enabled = false;
            txtdetailsofcomments.Enabled = false;
            txtreplyoncomments.Enabled = false;
            ddlCAGofIndia.SelectedValue = "0";
            ddlCAGofIndia.Enabled = false;
            RequiredFieldValidator7.Enabled = false;
            txtdetailsofcomments.Text = "";
            txtreplyoncomments.Text = "";
        }
    }
    /// <summary>
    /// Leaves the form without saving.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }
    /// <summary>
    /// Reloads the page without a query string, so it reads the stored row again and shows no
    /// message.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmexbaceAOC4.aspx");
    }
    /// <summary>
    /// Opens the report page with the Id value AOC4; the button is visible only for the years
    /// listed in Page_Load.
    /// </summary>
    protected void btnReport23ACA_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmReportAOC4.aspx?Id=AOC4");
    }
}
