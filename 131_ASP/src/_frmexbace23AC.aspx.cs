/*
 * Page code that edits one record per company, client and financial year, all taken from session,
 * by calling the stored procedure spForm23 with an Action key. Page_Load sends the user elsewhere
 * if any of those session values is missing. On the first request it builds the fixed dropdown
 * lists and then fills in the stored row, if there is one. Two dropdown handlers enable or clear
 * dependent fields, and FillForm replays the subcategory handler so those fields match the loaded
 * data. Save gathers every control into the shared hashtable and picks SAVE or UPDATE from the
 * hidden record id.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;


public partial class Forms_frmexbace23AC : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// Shared by FillForm and Save. Each of them clears it first, because Hashtable.Add throws on a
    /// key that is already present.
    /// </summary>
    clsDBOperation Cls = new clsDBOperation();
    Hashtable hst = new Hashtable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The checks run in the order company, client, year, and each one returns. Code further
        // down can therefore call ToString on all three session values without a null check.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else if (Session["FinYear"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        // fillBlankform has to run before FillForm, because FillForm sets SelectedValue on lists
        // whose Yes/No items are created by fillBlankform.
        if (!IsPostBack)
        {
            fillBlankform();
            FillForm();
        }
        // Runs on every request, not only the first. The string must match exactly. This code only
        // ever turns the two report buttons on.
        if (Session["FinYear"].ToString() == "20142015")
        {
            btnReport23AC.Visible = true;
            btnReport23ACA.Visible = true;
        }
    }

    /// <summary>
    /// Asks spForm23 with Action GetRecrod for the row matching the session keys. Only the first
    /// row of the first table is used.
    /// </summary>
    private void FillForm()
    {
        hst.Clear();
        hst.Add("Action", "GetRecrod");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet ds = Cls.GetDataSet("spForm23", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            // A found row switches the button caption. hfRecordId then holds the stored nId, which
            // makes Save send UPDATE.
            btnSave.Text = "Update";
            DataRow dr = ds.Tables[0].Rows[0];
            hfRecordId.Value = dr["nId"].ToString();
            ddlannualaccountauditedbyauditors.SelectedValue = dr["Annualaccountauditedbyauditors"].ToString();
            ddlAnnualgeneralmeeting.SelectedValue = dr["Annualgeneralmeeting"].ToString();
            // A DBNull column turns into an empty string here, so missing dates stay blank.
            // Otherwise a stored 5 March 2015 shows as 05/Mar/2015, with the month abbreviation
            // taken from the current culture.
            txtdateofAGM.Text = dr["DateofAGM"].ToString() == "" ? "" : Convert.ToDateTime(dr["DateofAGM"]).ToString("dd/MMM/yyyy");
            txtduedateofAGM.Text = dr["DueDateofAGM"].ToString() == "" ? "" : Convert.ToDateTime(dr["DueDateofAGM"]).ToString("dd/MMM/yyyy");
            txtDateofAGMadoptedbyshareholders.Text = dr["DateofAGMadoptedbyshareholders"].ToString() == "" ? "" : Convert.ToDateTime(dr["DateofAGMadoptedbyshareholders"]).ToString("dd/MMM/yyyy");
            ddlExtensionforfinancial.SelectedValue = dr["Extensionforfinancial"].ToString();
            txtduedateofAGMaftergrant.Text = dr["DuedateofAGMaftergrant"].ToString() == "" ? "" : Convert.ToDateTime(dr["DuedateofAGMaftergrant"]).ToString("dd/MMM/yyyy");
            ddlscheduleapplicable.SelectedValue = dr["Scheduleapplicable"].ToString();
            ddlconsolidatedannualaccount.SelectedValue = dr["Consolidatedannualaccount"].ToString();
            ddlGovernmentCompany.SelectedValue = dr["GovernmentCompany"].ToString();
            txtdetailsofcomments.Text = dr["Detailsofcomments"].ToString();
            txtreplyoncomments.Text = dr["Replyoncomments"].ToString();
            ddlCAGofIndia.SelectedValue = dr["CAGofIndia"].ToString();
            txtResolutionNumber.Text = dr["ResolutionNumber"].ToString();
            txtResolutionDate.Text = dr["ResolutionDate"].ToString() == "" ? "" : Convert.ToDateTime(dr["ResolutionDate"]).ToString("dd/MMM/yyyy");
            ddlCategory.SelectedValue = dr["Category"].ToString();
            ddlAssociate.SelectedValue = dr["Associate"].ToString();
            txtMembershipNo.Text = dr["MembershipNo"].ToString();
            txtDin.Text = dr["DirectorDIn"].ToString();
            ddlDesignation.SelectedValue = dr["Designation"].ToString();
            ddlSubcategory.SelectedValue = dr["Subcategory"].ToString();
        }
        // The handler ignores sender and e, so it can be called directly. It runs even when no row
        // exists, so the government fields always start in the state that matches the current
        // subcategory.
        ddlSubcategory_SelectedIndexChanged(null, null);
    }

    private void fillBlankform()
    {
        // "0" marks a record that does not exist yet. Save reads this to choose SAVE.
        hfRecordId.Value = "0";
        Fillddl(ddlannualaccountauditedbyauditors, "2");
        Fillddl(ddlAnnualgeneralmeeting, "2");
        Fillddl(ddlExtensionforfinancial, "2");
        // List type "1" gets only the placeholder and Yes. Type "2" also gets No.
        Fillddl(ddlscheduleapplicable, "1");
        Fillddl(ddlconsolidatedannualaccount, "2");
        Fillddl(ddlGovernmentCompany, "1");
        Fillddl(ddlCAGofIndia, "2");

        txtDin.Text = "";
        txtdetailsofcomments.Text = "";
        txtreplyoncomments.Text = "";
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        Save();
    }
    protected void ddlAnnualgeneralmeeting_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The value is lower-cased first, so "Yes" matches. The placeholder "0" and "No" both fall
        // into the else branch.
        if (ddlAnnualgeneralmeeting.SelectedItem.Value.ToString().ToLower() == "yes")
        {
            txtdateofAGM.Enabled = true;
            // The date field is a user control found inside pan. Its inner TextBox and Image are
            // found by exact type, so subclasses of either are skipped.
            UserControl dateControl = (UserControl)pan.FindControl("txtdateofAGM");
            foreach (Control ctrl in dateControl.Controls)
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
            // This branch disables the field, clears any typed date, and blanks the image's
            // onclick. Because the text is cleared, Save sends null for DateofAGM.
            UserControl dateControl = (UserControl)pan.FindControl("txtdateofAGM");
            foreach (Control ctrl in dateControl.Controls)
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
    protected void ddlSubcategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the value "govt" enables the government fields and turns on RequiredFieldValidator6
        // and RequiredFieldValidator7.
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
            // The dropdowns go back to the "0" placeholder and the validators are switched off.
            // Without this, a hidden required field could block postback validation. Because
            // CAGofIndia is "0", Save leaves that parameter out.
            ddlGovernmentCompany.Enabled = false;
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
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL makes a fresh GET. IsPostBack is then false, so the form is
        // rebuilt from the stored record and unsaved edits are thrown away.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    protected void btnReport23AC_Click(object sender, EventArgs e)
    {
        // frmReport23.aspx receives the report variant through the Id query value: AC here, ACA
        // for the other button.
        Response.Redirect("frmReport23.aspx?Id=AC");
    }
    protected void btnReport23ACA_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmReport23.aspx?Id=ACA");

    }
    #region internal Code
    private void Fillddl(DropDownList ddl, string sElement)
    {
        // Clearing first keeps repeated calls from adding duplicate items. "0" is the placeholder
        // value that other methods test for and reset to.
        ddl.Items.Clear();
        ddl.Items.Add(new ListItem("Select One", "0"));
        if (sElement == "2")
        {
            ddl.Items.Add(new ListItem("Yes", "Yes"));
            ddl.Items.Add(new ListItem("No", "No"));
        }
        else
        {
            ddl.Items.Add(new ListItem("Yes", "Yes"));
        }
    }
    private void Save()
    {
        int nResult = 0;
        hst.Clear();
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("uInsertBy", Session["UserId"].ToString());
        hst.Add("Annualaccountauditedbyauditors", ddlannualaccountauditedbyauditors.SelectedItem.Value);
        hst.Add("Annualgeneralmeeting", ddlAnnualgeneralmeeting.SelectedItem.Value);
        // A non-empty date is parsed with the current culture and re-sent in dd/MMM/yyyy text
        // form. An empty box sends null.
        hst.Add("DateofAGM", txtdateofAGM.Text == "" ? null : Convert.ToDateTime(txtdateofAGM.Text).ToString("dd/MMM/yyyy"));
        hst.Add("DueDateofAGM", txtduedateofAGM.Text == "" ? null : Convert.ToDateTime(txtduedateofAGM.Text).ToString("dd/MMM/yyyy"));
        hst.Add("DateofAGMadoptedbyshareholders", txtDateofAGMadoptedbyshareholders.Text == "" ? null : Convert.ToDateTime(txtDateofAGMadoptedbyshareholders.Text).ToString("dd/MMM/yyyy"));
        hst.Add("Extensionforfinancial", ddlExtensionforfinancial.SelectedItem.Value);
        hst.Add("DuedateofAGMaftergrant", txtduedateofAGMaftergrant.Text == "" ? null : Convert.ToDateTime(txtduedateofAGMaftergrant.Text).ToString("dd/MMM/yyyy"));
        hst.Add("Scheduleapplicable", ddlscheduleapplicable.SelectedItem.Value);
        hst.Add("Consolidatedannualaccount", ddlconsolidatedannualaccount.SelectedItem.Value);
        hst.Add("GovernmentCompany", ddlGovernmentCompany.SelectedItem.Value);
        hst.Add("Detailsofcomments", txtdetailsofcomments.Text);
        hst.Add("Replyoncomments", txtreplyoncomments.Text);
        // When the placeholder is selected, the CAGofIndia key is left out of the parameter set
        // altogether, rather than being sent as "0".
        if (ddlCAGofIndia.SelectedValue != "0")
        {
            hst.Add("CAGofIndia", ddlCAGofIndia.SelectedItem.Value);
        }
        hst.Add("ResolutionNumber", txtResolutionNumber.Text);
        hst.Add("ResolutionDate", txtResolutionDate.Text == "" ? null : Convert.ToDateTime(txtResolutionDate.Text).ToString("dd/MMM/yyyy"));
        hst.Add("Category", ddlCategory.SelectedItem.Value);
        hst.Add("Associate", ddlAssociate.SelectedItem.Value);
        hst.Add("MembershipNo", txtMembershipNo.Text);
        hst.Add("Designation", ddlDesignation.SelectedItem.Value);
        hst.Add("DirectorDIn", txtDin.Text);
        hst.Add("Subcategory", ddlSubcategory.SelectedItem.Value);
        // hfRecordId is "0" until FillForm finds a row or an insert succeeds, and it decides
        // between SAVE and UPDATE. After a first SAVE FillForm reads it back from the stored record, so a
        // second click on the same page sends UPDATE.
        if (hfRecordId.Value == "0")
        {
            hst.Add("nId", "0");
            hst.Add("Action", "SAVE");
            nResult = Cls.ExecuteNonQuery("spForm23", CommandType.StoredProcedure, hst);
            // Only a result of exactly 1 shows the message and reloads. FillForm clears hst, so it
            // has to come after ExecuteNonQuery has used the parameters.
            if (nResult == 1)
            {

                trError.Visible = true;
                lblMessage.Text = "Record Save Successfully !";
                btnSave.Text = "Update";
                FillForm();
            }
      }
        else
        {
            hst.Add("nId", hfRecordId.Value);
            hst.Add("Action", "UPDATE");
            nResult = Cls.ExecuteNonQuery("spForm23", CommandType.StoredProcedure, hst);
            // The update message is shown whatever nResult the call returns.
            trError.Visible = true;
            lblMessage.Text = "Record Update Successfully !";
        }

    }
  
    #endregion
}
