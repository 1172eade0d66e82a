/*
 * Shows and stores one record per company, client and financial year, taken from the CompID,
 * ClientId and FinYear session values, through the stored procedure spForm23. On the first request
 * Page_Load builds the Yes/No drop-downs and then FillForm loads any saved row into the controls.
 * Save sends every field back with Action SAVE or UPDATE, chosen by whether hfRecordId still holds
 * "0". The subcategory and AGM handlers turn dependent fields and validators on or off, and the
 * shared hst table is cleared before each stored-procedure call.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;

public class Forms_frmexbace23AC : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblHeading;
    protected Label lblMessage;
    protected HtmlTableRow trError;
    protected DropDownList ddlannualaccountauditedbyauditors;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected DropDownList ddlAnnualgeneralmeeting;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected Controls_txtDate txtdateofAGM;
    protected Controls_txtDate txtduedateofAGM;
    protected Controls_txtDate txtDateofAGMadoptedbyshareholders;
    protected DropDownList ddlExtensionforfinancial;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected Controls_txtDate txtduedateofAGMaftergrant;
    protected DropDownList ddlscheduleapplicable;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    protected DropDownList ddlconsolidatedannualaccount;
    protected RequiredFieldValidator RequiredFieldValidator5;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;
    protected DropDownList ddlSubcategory;
    protected DropDownList ddlGovernmentCompany;
    protected RequiredFieldValidator RequiredFieldValidator6;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender6;
    protected UpdatePanel UpdatePanel3;
    protected TextBox txtdetailsofcomments;
    protected UpdatePanel up2;
    protected TextBox txtreplyoncomments;
    protected UpdatePanel UpdatePanel1;
    protected DropDownList ddlCAGofIndia;
    protected RequiredFieldValidator RequiredFieldValidator7;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;
    protected UpdatePanel UpdatePanel2;
    protected TextBox txtResolutionNumber;
    protected RequiredFieldValidator RequiredFieldValidator10;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender10;
    protected Controls_txtDate txtResolutionDate;
    protected DropDownList ddlCategory;
    protected RequiredFieldValidator RequiredFieldValidator8;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender8;
    protected DropDownList ddlAssociate;
    protected RequiredFieldValidator RequiredFieldValidator9;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender9;
    protected TextBox txtMembershipNo;
    protected RequiredFieldValidator RequiredFieldValidator12;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender12;
    protected DropDownList ddlDesignation;
    protected RequiredFieldValidator RequiredFieldValidator14;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender14;
    protected TextBox txtDin;
    protected RequiredFieldValidator RequiredFieldValidator13;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender13;
    protected Button btnSave;
    protected Button btnReport23AC;
    protected Button btnReport23ACA;
    protected Button btnReset;
    protected Button btnCancel;
    protected HiddenField hffrmId;
    protected HiddenField hfRecordId;
    protected Panel pan;

    /// <summary>
    /// Reused for every stored-procedure call in this page; each caller clears hst first, so
    /// parameters left over from an earlier call are not sent.
    /// </summary>
    clsDBOperation Cls = new clsDBOperation();
    Hashtable hst = new Hashtable();
    public Forms_frmexbace23AC()
    {
    }

    /// <summary>
    /// Typed view of the request's profile, made by casting Context.Profile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }
    /// <summary>
    /// Typed view of the running application object, made by casting Context.ApplicationInstance.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }



    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Without a company in session the page writes a script that reloads default.aspx in the
        // parent frame, and skips all the loading below.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            if (Session["ClientId"] == null)
            {
                // Response.Redirect with one argument ends the response, so nothing after this
                // line runs when the client is missing.
                Response.Redirect("frmSelectClientMaster.aspx");
            }
            else
            {
                if (Session["FinYear"] == null)
                {
                    Response.Redirect("frmSelectYear.aspx");
                }
            }
            // The controls are built and filled only on the first GET, so values the user changes
            // survive later postbacks. fillBlankform must run before FillForm, because
            // SelectedValue can only pick an item that is already in the list.
            if (!IsPostBack)
            {
                fillBlankform();
                FillForm();
                
            }
           
            // The two report buttons are made visible only when FinYear is exactly "20142015"; for
            // any other year they keep the visibility set in the markup.
            if (Session["FinYear"].ToString() == "20142015")
            {
                btnReport23AC.Visible = true;
                btnReport23ACA.Visible = true;
            }
        }
       
    }
    protected void btnSave_Click(object sender, System.EventArgs e)
    {
        Save();
    }

    /// <summary>
    /// Reads the saved record for the session's company, client and year and copies it into the
    /// controls. When no row comes back, the controls keep the blank values from fillBlankform.
    /// </summary>
    private void FillForm()
    {
        hst.Clear();
        hst.Add("Action", "GetRecrod");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet ds = Cls.GetDataSet("spForm23", CommandType.StoredProcedure, hst);
        // Only the first row is used. Its nId goes into hfRecordId, and that value is what makes
        // Save update instead of insert.
        if (ds.Tables[0].Rows.Count > 0)
        {
            btnSave.Text = "Update";
            DataRow dr = ds.Tables[0].Rows[0];
            hfRecordId.Value = dr["nId"].ToString();
            // Each stored value must match an item already in its list; assigning a value that is
            // missing from a DropDownList throws ArgumentOutOfRangeException.
            ddlannualaccountauditedbyauditors.SelectedValue = dr["Annualaccountauditedbyauditors"].ToString();
            ddlAnnualgeneralmeeting.SelectedValue = dr["Annualgeneralmeeting"].ToString();
            // An empty or DBNull date becomes an empty box. Any other value is shown as two-digit
            // day, abbreviated month and four-digit year, separated by slashes.
            txtdateofAGM.Text =dr["DateofAGM"].ToString()==""?"":Convert.ToDateTime(dr["DateofAGM"]).ToString("dd/MMM/yyyy");
            txtduedateofAGM.Text = dr["DueDateofAGM"].ToString()==""?"":Convert.ToDateTime(dr["DueDateofAGM"]).ToString("dd/MMM/yyyy");
            txtDateofAGMadoptedbyshareholders.Text = dr["DateofAGMadoptedbyshareholders"].ToString() == "" ? "" : Convert.ToDateTime(dr["DateofAGMadoptedbyshareholders"]).ToString("dd/MMM/yyyy");
            ddlExtensionforfinancial.SelectedValue = dr["Extensionforfinancial"].ToString();
            txtduedateofAGMaftergrant.Text = dr["DuedateofAGMaftergrant"].ToString() == "" ? "" : Convert.ToDateTime(dr["DuedateofAGMaftergrant"]).ToString("dd/MMM/yyyy");
            ddlscheduleapplicable.SelectedValue = dr["Scheduleapplicable"].ToString();
            ddlconsolidatedannualaccount.SelectedValue = dr["Consolidatedannualaccount"].ToString();
            ddlGovernmentCompany.SelectedValue = dr["GovernmentCompany"].ToString();
            txtdetailsofcomments.Text=dr["Detailsofcomments"].ToString();
            txtreplyoncomments.Text=dr["Replyoncomments"].ToString();
            ddlCAGofIndia.SelectedValue=dr["CAGofIndia"].ToString();
            txtResolutionNumber.Text=dr["ResolutionNumber"].ToString();
            txtResolutionDate.Text = dr["ResolutionDate"].ToString() == "" ? "" : Convert.ToDateTime(dr["ResolutionDate"]).ToString("dd/MMM/yyyy");
            ddlCategory.SelectedValue=dr["Category"].ToString();
            ddlAssociate.SelectedValue=dr["Associate"].ToString();
            txtMembershipNo.Text=dr["MembershipNo"].ToString();
            txtDin.Text=dr["DirectorDIn"].ToString();
            ddlDesignation.SelectedValue=dr["Designation"].ToString();
            ddlSubcategory.SelectedValue = dr["Subcategory"].ToString();
        }
        // Runs whether or not a row was found, so the government fields are enabled or cleared to
        // match the subcategory now selected.
        ddlSubcategory_SelectedIndexChanged(null, null);
        
    }

    /// <summary>
    /// Resets the record id to "0", which Save reads as a new record, and gives each Yes/No
    /// drop-down its items.
    /// </summary>
    private void fillBlankform()
    {
        hfRecordId.Value = "0";
        // "2" gives the Yes and No choices; "1" gives only Yes.
        Fillddl(ddlannualaccountauditedbyauditors, "2");
        Fillddl(ddlAnnualgeneralmeeting, "2");
        Fillddl(ddlExtensionforfinancial, "2");
        Fillddl(ddlscheduleapplicable, "1");
        Fillddl(ddlconsolidatedannualaccount, "2");
        Fillddl(ddlGovernmentCompany, "1");
        Fillddl(ddlCAGofIndia, "2");
        txtDin.Text = "";
        txtdetailsofcomments.Text = "";
        txtreplyoncomments.Text = "";
    }
    /// <summary>
    /// Every list starts with the "Select One" item, whose value is "0". Other code treats that
    /// value as "nothing chosen".
    /// </summary>
    private void Fillddl(DropDownList ddl,string sElement)
    {
        ddl.Items.Clear();
        // The placeholder keeps the value "0" so that ddlSubcategory_SelectedIndexChanged can
        // reset lists by selecting "0".
        ddl.Items.Add(new ListItem("Select One","0"));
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
    /// <summary>
    /// Gathers every field into hst, then inserts or updates through spForm23. The choice depends
    /// on hfRecordId.
    /// </summary>
    private void Save()
    {
        int nRowAffect = 0;
        // Clearing first matters because FillForm fills the same table.
        hst.Clear();
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("uInsertBy", Session["UserId"].ToString());
        hst.Add("Annualaccountauditedbyauditors", ddlannualaccountauditedbyauditors.SelectedItem.Value);
        hst.Add("Annualgeneralmeeting", ddlAnnualgeneralmeeting.SelectedItem.Value);
	// An empty date box sends null. Otherwise the text is parsed with Convert.ToDateTime under the
	// current culture and sent back in the same day/month-abbreviation/year form that FillForm
	// shows.
	if(txtdateofAGM.Text=="")
	{
            hst.Add("DateofAGM", null);
	}
	else
	{
        	hst.Add("DateofAGM", Convert.ToDateTime(txtdateofAGM.Text).ToString("dd/MMM/yyyy"));
	}     
	if(txtduedateofAGM.Text=="")
	{
		hst.Add("DueDateofAGM",null);
	}
	else
	{
     	   hst.Add("DueDateofAGM", Convert.ToDateTime(txtduedateofAGM.Text).ToString("dd/MMM/yyyy"));
	}	
	if(txtDateofAGMadoptedbyshareholders.Text=="")
	{
		hst.Add("DateofAGMadoptedbyshareholders",null);
	}
	else
	{
        	hst.Add("DateofAGMadoptedbyshareholders", Convert.ToDateTime(txtDateofAGMadoptedbyshareholders.Text).ToString("dd/MMM/yyyy"));
	}	
        hst.Add("Extensionforfinancial", ddlExtensionforfinancial.SelectedItem.Value);
	if(txtduedateofAGMaftergrant.Text=="")
	{
        	hst.Add("DuedateofAGMaftergrant",null);
	}
	else
	{
        	   hst.Add("DuedateofAGMaftergrant", Convert.ToDateTime(txtduedateofAGMaftergrant.Text).ToString("dd/MMM/yyyy"));
	}
        hst.Add("Scheduleapplicable", ddlscheduleapplicable.SelectedItem.Value);
        hst.Add("Consolidatedannualaccount", ddlconsolidatedannualaccount.SelectedItem.Value);
        hst.Add("GovernmentCompany", ddlGovernmentCompany.SelectedItem.Value);
        hst.Add("Detailsofcomments", txtdetailsofcomments.Text);
        hst.Add("Replyoncomments", txtreplyoncomments.Text);


        // While the placeholder is selected the CAGofIndia key is left out of hst entirely,
        // instead of being sent as "0".
        if (ddlCAGofIndia.SelectedValue != "0")
        {
            hst.Add("CAGofIndia", ddlCAGofIndia.SelectedItem.Value);
        }
        hst.Add("ResolutionNumber", txtResolutionNumber.Text);
	if(txtResolutionDate.Text=="")
	{
		hst.Add("ResolutionDate",null);
	}
	else
	{
        hst.Add("ResolutionDate", Convert.ToDateTime(txtResolutionDate.Text).ToString("dd/MMM/yyyy"));
	}
        hst.Add("Category", ddlCategory.SelectedItem.Value);
        hst.Add("Associate", ddlAssociate.SelectedItem.Value);
        hst.Add("MembershipNo", txtMembershipNo.Text);
        hst.Add("Designation", ddlDesignation.SelectedItem.Value);
        hst.Add("DirectorDIn", txtDin.Text);
        hst.Add("Subcategory", ddlSubcategory.SelectedItem.Value);

        // "0" comes from fillBlankform when no saved row was found. Otherwise FillForm put the
        // stored nId here.
        if (hfRecordId.Value == "0")
        {
            hst.Add("nId", "0");
            hst.Add("Action", "SAVE");
            nRowAffect = Cls.ExecuteNonQuery("spForm23", CommandType.StoredProcedure, hst);
            // The success message and the switch to "Update" show only when the insert reports
            // exactly one affected row. FillForm then reads the new row back into hfRecordId, so saving
            // again from this same page updates it.
            if (nRowAffect == 1)
            {
                trError.Visible = true;
                lblMessage.Text = "Record Save Successfully !";
                btnSave.Text = "Update";
                FillForm();
            }
        }
        else
        {
            // The update path shows its message whatever count ExecuteNonQuery returns.
            hst.Add("nId", hfRecordId.Value);
            hst.Add("Action", "UPDATE");
            nRowAffect = Cls.ExecuteNonQuery("spForm23", CommandType.StoredProcedure, hst);
            trError.Visible = true;
            lblMessage.Text = "Record Update Successfully !";
        }
    }
    /// <summary>
    /// Matches "Yes" without regard to case. It then walks the direct child controls of the date
    /// user control inside pan. For "Yes" it enables and focuses the text box and enables the
    /// calendar image. For any other choice it disables both, empties the text and sets the image's
    /// onclick to an empty string, so a disabled date field carries no value.
    /// </summary>
    protected void ddlAnnualgeneralmeeting_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlAnnualgeneralmeeting.SelectedItem.Value.ToString().ToLower() == "yes")
        {
            txtdateofAGM.Enabled = true;
            UserControl ucCalDatedateofAGM;
            // Found by ID inside pan and cast to UserControl. The loop below reaches only direct
            // children.
            ucCalDatedateofAGM = (UserControl)pan.FindControl("txtdateofAGM");
            foreach (Control c in ucCalDatedateofAGM.Controls)
            {
                // GetType() == typeof(...) matches only controls of exactly this type, not
                // subclasses.
                if (c.GetType() == typeof(TextBox))
                {
                    ((TextBox)(c)).Enabled = true;
                    ((TextBox)(c)).Focus();
                }
                if (c.GetType() == typeof(System.Web.UI.WebControls.Image))
                {
                    ((System.Web.UI.WebControls.Image)(c)).Enabled = true;
                }
            }
        }
        else
        {
            UserControl ucCalDatedateofAGM;
            ucCalDatedateofAGM = (UserControl)pan.FindControl("txtdateofAGM");
            foreach (Control c in ucCalDatedateofAGM.Controls)
            {
                if (c.GetType() == typeof(TextBox))
                {
                    ((TextBox)(c)).Enabled = false;
                    ((TextBox)(c)).Text = "";
                }
                if (c.GetType() == typeof(System.Web.UI.WebControls.Image))
                {
                    ((System.Web.UI.WebControls.Image)(c)).Enabled = false;
                    ((System.Web.UI.WebControls.Image)(c)).Attributes.Add("onclick", "");
                }
            }
        }

    }
    /// <summary>
    /// "govt", in any case, enables the government company, comments, reply and CAG fields together
    /// with their validators 6 and 7. Any other subcategory resets both drop-downs to "0", empties
    /// the two text boxes and disables the validators, so the hidden required fields cannot block a
    /// postback.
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
            // Selecting "0" relies on the placeholder that Fillddl added, so fillBlankform must
            // run before this handler.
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
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same full URL starts a fresh GET. IsPostBack is then false, so
        // Page_Load rebuilds the blank form and reloads any saved record, dropping unsaved edits.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    protected void btnReport23AC_Click(object sender, EventArgs e)
    {
        // Opens the report page with Id=AC. The button that calls this is visible only for the
        // year checked in Page_Load.
        Response.Redirect("frmReport23.aspx?Id=AC");
    }
    protected void btnReport23ACA_Click(object sender, EventArgs e)
    {
        // Opens the same report page with Id=ACA.
        Response.Redirect("frmReport23.aspx?Id=ACA");

    }
}
