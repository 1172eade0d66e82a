/*
 * Loads, edits and saves one meeting record in table MGT_14 for the company CIN and meeting code
 * held in ViewState. On the first load with a role in session, FillMeetingData fills the controls
 * from MGT_14 and stores the row ID in MGTVariable.pk_id. GetNoOfMembersAttended then replaces the
 * members count with a count of matching MGT_8 rows. Save runs a fixed chain of format and length
 * checks, builds one UPDATE keyed on that stored ID and the session site version, sends a result
 * email and reloads the form. Every request, postback or not, ends by writing an audit entry.
 */
using System;
using System.Linq;
using System.Web; using System.Text;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;



public partial class Forms_frmMGT15 : System.Web.UI.Page
{
    /// <summary>
    /// Connection used by the save both for the UPDATE and for the success or failure email.
    /// </summary>
    Connection con = new Connection();
    /// <summary>
    /// Holds the UPDATE text last built by btnSave_Click.
    /// </summary>
    String MGTQuery;
    #region"Page Load"
    /// <summary>
    /// Sets the site version, loads data only on a first GET with a role in session, and always
    /// calls MGTAudLog at the end, so postbacks and expired sessions are logged too.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Coming from the login page pins version V001 and copies it into Session before reloading
        // this page by redirect; Response.Redirect ends the current response here.
        if (Page.Request.UrlReferrer != null && Page.Request.UrlReferrer.ToString().Contains("Login.aspx"))
        {
            ViewState["siteVersion"] = "V001";
            Session["siteVersion"] = ViewState["siteVersion"];
            Response.Redirect("frmMGT15.aspx");
        }
        else
        {
            // On any other request the version is read from this page's ViewState and pushed to
            // both MGTVariable.version and Session.
            MGTVariable.version = ViewState["siteVersion"].ToString();
            Session["siteVersion"] = ViewState["siteVersion"];
        }

        if (Session["RoleName"] != null)
        {

            // Only a first GET reads the database; postbacks keep the edits held in the controls.
            if (!IsPostBack)

            {
                // The order matters: when matching member rows exist, the count written by
                // GetNoOfMembersAttended replaces the stored NO_OF_MEMBERS_ATTENDED value.
                FillMeetingData();
                GetNoOfMembersAttended();
            }
        }
        else
        {
            lblMessage.Text = "Session Expired";
        }
        MGTAudLog();
    }
    #endregion
    #region"Click Events"
    /// <summary>
    /// The checks run in a fixed order and stop at the first failure, each failure leaving one
    /// message in lblMessage. Only when every check passes is the UPDATE sent.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        #region "txt time"
        // Both times are expected as HH:MM:SS. A value with fewer than two colons is rejected
        // with a message before its parts are read.
        string s1 = txtStartTime.Text;
        string s2 = txtEndTime.Text;
        string z2 = s2.ToString();

        // The end time is split first, so when both times are malformed the End Time message is
        // the one shown.
        string[] w2 = z2.Split(':');
        if (w2.Length < 3)
        {
            lblMessage.Text = "Please enter End Time as HH:MM:SS";
            trError.Visible = true;
            return;
        }
        // The pieces stay text and are compared later rather than parsed as numbers; pieces after
        // the third are ignored.
        string hh1 = w2[0];
        string mm1 = w2[1];
        string ss1 = w2[2];


        string z1 = s1.ToString();

        string[] w1 = z1.Split(':');
        if (w1.Length < 3)
        {
            lblMessage.Text = "Please enter Start Time as HH:MM:SS";
            trError.Visible = true;
            return;
        }
        string hh = w1[0];
        string mm = w1[1];
        string ss = w1[2];

        #endregion

        // Whole strings are compared as text; with two-digit parts such as 09:30:00 and 10:15:00
        // the text order matches clock order. An end equal to or before the start is rejected.
        if (s2.CompareTo(s1) <= 0)
        {
            lblMessage.Text = "Please enter different End Time from Start Time";
            trError.Visible = true;

        }
        else
        {
            lblMessage.Text = "";
            trError.Visible = false;

            // Where an else branch follows a Validate call, its "Please Enter" text replaces the
            // message the Validate method set.
            if (ValidateVenue())
            {

                // One of the two chairman options must be checked; the else for this test is the
                // "Chairman Name" message further down.
                if (rdbYesChairmanAppointed.Checked == true || rdbNoChairmanAppointed.Checked == true)
                {
                    // No else follows this check, so on failure only the message set inside
                    // ValidateChairmanname is left in lblMessage.
                    if (ValidateChairmanname())
                    {
                        if (validateNoofMembersAttend())
                      {
                        if (ValidateTBR())
                        {
                            if (ValidateAdjourn())
                            {

                                if (ValidatePostponement())
                                {
                                    if (ValidateMeetingp())
                                    {
                                        if (ValidateConfirmation())
                                        {
                                            if (Validatedesignation())
                                            {
                                                if (Validatedin())
                                                {
                                                    // Part-by-part recheck: true when the end is at or
                                                    // before the start. Example: start 10:30:00, end
                                                    // 10:15:00 gives equal hours and "15" before "30",
                                                    // so the save stops here.
                                                    if (hh1.CompareTo(hh) < 0 || hh1.CompareTo(hh) == 0 && mm1.CompareTo(mm) < 0 || hh1.CompareTo(hh) == 0 && mm1.CompareTo(mm) == 0 && ss1.CompareTo(ss) < 0 || hh1.CompareTo(hh) == 0 && mm1.CompareTo(mm) == 0 && ss1.CompareTo(ss) == 0)
                                                    {
                                                        lblMessage.Text = "Please select greater Start Time";
                                                        trError.Visible = true;
                                                    }
                                                    else
                                                    {
                                                        lblMessage.Text = "";
                                                        trError.Visible = false;

                                                        try
                                                        {
                                                            // The "0" entry in the designation list leaves
                                                            // MGTVariable.designation_code as it was.
                                                            if (ddlDesignation.SelectedValue != "0")
                                                                MGTVariable.designation_code = ddlDesignation.SelectedValue;
                                                            // The quorum choice is recorded as "1" for yes and
                                                            // "2" for no, and left unchanged when neither is
                                                            // checked.
                                                            if (rdbYesIsRequisiteQuorum.Checked)
                                                                MGTVariable.isRequisiteQuorum = "1";
                                                            else if (rdbNoIsRequisiteQuorum.Checked)
                                                                MGTVariable.isRequisiteQuorum = "2";
                                                            // Each text value goes through SqlText so embedded
                                                            // quotes are doubled. The two Checked flags are
                                                            // concatenated as "True" or "False". The date is
                                                            // re-read by DataAccess.getDt and written as
                                                            // yyyy-MM-dd. The row is picked by MGTVariable.pk_id
                                                            // from the last FillMeetingData together with the
                                                            // session site version. EMAIL_ID and CREATED_BY both
                                                            // take the session user name.
                                                            MGTQuery = "UPDATE [MGT_14] SET " +
                                                                " [AGM_DATE] = '" + new DataAccess().getDt(txtAGMDate.Text.ToString()).ToString("yyyy-MM-dd") + "' " +
                                                                ",[AGM_DAY] = '" + SqlText(txtAGMDay.Text) + "' " +
                                                                ",[TIME_START] = '" + SqlText(txtStartTime.Text) + "' " +
                                                                ",[TIME_END] = '" + SqlText(txtEndTime.Text) + "' " +
                                                                ",[VENUE] = '" + SqlText(txtMeetingVenue.Text) + "' " +
                                                                ",[IS_CHAIRMAN_APPOINTED] = '" + rdbYesChairmanAppointed.Checked + "' " +
                                                                ",[CHAIRMAN_NAME] = '" + SqlText(txtChairmanName.Text) + "' " +
                                                                ",[NO_OF_MEMBERS_ATTENDED] = '" + SqlText(txtNoOfMembersAttended.Text) + "' " +
                                                                ",[IS_REQUISITE_QUORUM] = '" + rdbYesIsRequisiteQuorum.Checked + "' " +
                                                                ",[TRANSACT_BUSINESS_RESULT] = '" + SqlText(txtTransactedBusiness.Text) + "' " +
                                                                ",[ADJOURN_PARTICULARS] = '" + SqlText(txtAdjournParticulars.Text) + "' " +
                                                                ",[POSTPONEMENT_PARTICULARS] = '" + SqlText(txtPostponementParticulars.Text) + "' " +
                                                                ",[OTHERS] = '" + SqlText(txtOthers.Text) + "' " +
                                                                ",[MEETING_PROCEEDING_SUMMARY] = '" + SqlText(txtMeetingProceedingSummary.Text) + "' " +
                                                                ",[CONFIRMATION] = '" + SqlText(txtConfirmation.Text) + "' " +
                                                                ",[DESIGNATION] = '" + SqlText(ddlDesignation.SelectedItem.Text) + "' " +
                                                                ",[DIN] = '" + SqlText(txtDin.Text) + "' " +
                                                                ",[EMAIL_ID] = '" + SqlText(Session["username"]) + "' " +
                                                                ",[CREATED_BY] = '" + SqlText(Session["username"]) + "' " +
                                                                ",[CREATED_DATE] = Getdate() " +

                                                                " WHERE ID = '" + SqlText(MGTVariable.pk_id) + "' AND SITE_VERSION='" + SqlText(Session["siteVersion"]) + "'";
                                                            // A positive return counts as success; any other
                                                            // value, zero included, takes the failure branch.
                                                            int r = con.cnInsertDeleteUpdate(MGTQuery);
                                                            if (r > 0)
                                                            {
                                                                // The email text carries the company name from
                                                                // getCompanyName, which is empty when no company row
                                                                // matches.
                                                                con.SendEmail("DPAG", "Data Updated Successfully for=" + getCompanyName(), null);

                                                                ScriptManager.RegisterStartupScript(this, GetType(), "Select", "<script language='javascript'>alert(' Data Updated Successfully !  ');</script>", false);

                                                            }
                                                            else
                                                            {
                                                                con.SendEmail("DPAG", "Failure on Data Updation=" + getCompanyName(), null);

                                                                ScriptManager.RegisterStartupScript(this, GetType(), "Select", "<script language='javascript'>alert(' Error While Data Updation ! Please check all details are valid !  ');</script>", false);
                                                            }

                                                            // Reloads after either outcome so the form shows
                                                            // what the table now holds, then recounts members.
                                                            FillMeetingData();

                                                            GetNoOfMembersAttended();


                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Exceptions thrown inside the try block are shown
                                                            // as text in the error row instead of propagating.
                                                            lblMessage.Text = string.Format("Exception-{0}", ex.Message);
                                                            trError.Visible = true;
                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    lblMessage.Text = "Please enter 'DIN /PAN /MEMBERSHIP No.'";
                                                    trError.Visible = true;
                                                }

                                            }
                                            else
                                            {
                                                lblMessage.Text = "Please Select 'Designation'";
                                                trError.Visible = true;
                                            }
                                        }
                                        else
                                        {
                                            lblMessage.Text = "Please Enter 'Confirmation'";
                                            trError.Visible = true;
                                        }
                                    }
                                    else
                                    {
                                        lblMessage.Text = "Please Enter 'Summary'";
                                        trError.Visible = true;

                                    }
                                }
                                else
                                {
                                    lblMessage.Text = "Please Enter 'Postponement Particulars'";
                                    trError.Visible = true;

                                }
                            }
                            else
                            {
                                lblMessage.Text = "Please Enter 'Adjournment Particulars'";
                                trError.Visible = true;

                            }

                        }
                        else
                        {
                            lblMessage.Text = "Please Enter 'Transacted Business & Result'";
                            trError.Visible = true;

                        }
                     }
                      else
                      {
                          lblMessage.Text = "Please Enter 'No. of Members Attended'";
                          trError.Visible = true;
                      }
                    }
                }
                else
                {
                    // Reached when neither chairman option is checked.
                    lblMessage.Text = "Please Enter 'Chairman Name'";
                    trError.Visible = true;

                }
            }
            else
            {
                lblMessage.Text = "Please Enter 'Meeting Venue'";
                trError.Visible = true;

            }

        }//time check
    }
    /// <summary>
    /// Chooses the report definition by site version: V002 uses MGT15_v2.xml; any other value uses
    /// MGT15.xml, including a missing one, which Convert.ToString turns into an empty string. It
    /// then sets Session["Report"] and redirects to the report page.
    /// </summary>
    protected void btnReport_Click(object sender, EventArgs e)
    {
        if (Convert.ToString(ViewState["siteVersion"]) == "V002")
        {
            Session["XmlName"] = "MGT15_v2.xml";
        }
        else
        {
            Session["XmlName"] = "MGT15.xml";
        }
        lblMessage.Text = "";
        trError.Visible = false;
        Session["Report"] = "y";
        Response.Redirect("frmReports.aspx");
    }
    /// <summary>
    /// Returns to frmMGT14.aspx without saving anything.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        trError.Visible = false;
        Response.Redirect("frmMGT14.aspx");
    }

    /// <summary>
    /// Reloads the stored row over any edits; unlike the first load, it does not recount members.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        lblMessage.Text = "";
        trError.Visible = false;
        FillMeetingData();
    }
    #endregion



    #region"Methods"


    /// <summary>
    /// Doubles every single quote so the value stays inside a quoted SQL literal, so it's becomes
    /// it''s. Convert.ToString turns null into an empty string, so a missing session value yields
    /// ''.
    /// </summary>
    private static string SqlText(object value)
    {
        return Convert.ToString(value).Replace("'", "''");
    }

    /// <summary>
    /// Looks up the company name for the ViewState CIN and the session version. When several rows
    /// match, the last one read wins; no rows or a null reader give an empty string.
    /// </summary>
    private string getCompanyName()
    {
        string cin = ViewState["siteMasterCIN"].ToString();
        DataAccess da = new DataAccess();
        SqlDataReader rdr = da.GetData("select COMPANY_NAME from SB_COMPANY_MASTER where  COMPANY_CIN= '" + SqlText(cin) + "' AND SITE_VERSION='" + SqlText(Session["siteVersion"]) + "'");
        string returndata = string.Empty;

        if (rdr != null)
        {
            if (rdr.HasRows)
           {
           while (rdr.Read())
           { returndata = rdr["COMPANY_NAME"].ToString(); }
            }
            rdr.Close();
        }
        return returndata;
    }
    /// <summary>
    /// Allows up to 50 characters, empty text included; only the length is checked.
    /// </summary>
    private bool ValidateVenue()
    {
        
            if (txtMeetingVenue.Text.Length > 50)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 50 characters.";
                return false;
            }
            else
            {
                return true;
            }
      
    }

    /// <summary>
    /// Same pattern with a 500-character cap; the Adjourn, Postponement, Meetingp and Confirmation
    /// checks below repeat it for their own text boxes.
    /// </summary>
    private bool ValidateTBR()
    {

            if (txtTransactedBusiness.Text.Length > 500)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 500 characters.";
                return false;
            }
            else
            {
                return true;
            }

    }



    private bool ValidateAdjourn()
    {

            if (txtAdjournParticulars.Text.Length > 500)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 500 characters.";
                return false;
            }
            else
            {
                return true;
            }
    }

    private bool ValidatePostponement()
    {

            if (txtPostponementParticulars.Text.Length > 500)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 500 characters.";
                return false;
            }
            else
            {
                return true;
            }
    }




    private bool ValidateMeetingp()
    {


            if (txtMeetingProceedingSummary.Text.Length > 500)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 500 characters.";
                return false;
            }
            else
            {
                return true;
            }
    }


    private bool ValidateConfirmation()
    {
            if (txtConfirmation.Text.Length > 500)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 500 characters.";
                return false;
            }
            else
            {
                return true;
            }
    }
    #endregion

    /// <summary>
    /// Counts MGT_8 rows with MEMBER_STATUS 'A' for this company, meeting code and version whose
    /// meeting date also appears in MGT_7 for the same company and meeting. Rows are read only to
    /// count them. With no rows the text box keeps its earlier value rather than showing 0.
    /// </summary>
    private void GetNoOfMembersAttended()
    {
        string CompanyCIN = ViewState["siteMasterCIN"].ToString();
        string MeetingCode = ViewState["siteMasterMeeetingCode"].ToString();
        // The NOLOCK hint lets SQL Server read MGT_8 without taking shared locks.
        string strQuery = "select MEMBER_ID,MEMBER_NAME,EMAIL,DIN from MGT_8(NOLOCK) WHERE COMPANY_CIN ='" + SqlText(CompanyCIN) + "' AND MEETING_CODE='" + SqlText(MeetingCode) + "' AND SITE_VERSION='" + SqlText(Session["siteVersion"]) + "' AND MEETING_DATE in( select MEETING_DATE from MGT_7 where MEETING_CODE = '" + SqlText(MeetingCode) + "' AND COMPANY_CIN='" + SqlText(CompanyCIN) + "' AND SITE_VERSION='" + SqlText(Session["siteVersion"]) + "') AND MEMBER_STATUS='A' ";
        DataAccess da = new DataAccess();
        SqlDataReader rdr = da.GetData(strQuery);
        if (rdr != null)
        {
            if (rdr.HasRows)
            {
                int i = 0;
                while (rdr.Read())
                {

                    i = i + 1;
                }
                txtNoOfMembersAttended.Text = i.ToString();
            }
            rdr.Close();
        }

    }


    #region Common methods (used in MGT14 Form)
    /// <summary>
    /// Runs only when both the CIN and the meeting code in ViewState are non-empty. If several rows
    /// match, each overwrites the controls and the last one read decides, including
    /// MGTVariable.pk_id, which the save uses.
    /// </summary>
    private void FillMeetingData()
    {
        if (ViewState["siteMasterCIN"].ToString() != "" && ViewState["siteMasterMeeetingCode"].ToString() != "")
        {
            string CompanyCIN = ViewState["siteMasterCIN"].ToString();
            string MeetingCode = ViewState["siteMasterMeeetingCode"].ToString();

            // Date style 106 gives day, abbreviated month and year separated by spaces; REPLACE
            // turns those spaces into slashes for the text box.
            string strQuery = " select  ID,REPLACE(CONVERT(VARCHAR(11),AGM_DATE, 106),' ','/') AS [AGM_DATE],AGM_DAY," +
                " TIME_START,TIME_END,VENUE,IS_CHAIRMAN_APPOINTED,CHAIRMAN_NAME,NO_OF_MEMBERS_ATTENDED," +
                " IS_REQUISITE_QUORUM,TRANSACT_BUSINESS_RESULT,ADJOURN_PARTICULARS,POSTPONEMENT_PARTICULARS," +
                " OTHERS,MEETING_PROCEEDING_SUMMARY,CONFIRMATION,DESIGNATION,DIN  from MGT_14" +
                " where COMPANY_CIN='" + SqlText(CompanyCIN) + "' and  MEETING_CODE = '" + SqlText(MeetingCode) + "' and SITE_VERSION='" + SqlText(Session["siteVersion"]) + "'";
            DataAccess da = new DataAccess();
            SqlDataReader rdr = da.GetData(strQuery);
            if (rdr != null)
            {
                if (rdr.HasRows)
                {
                    while (rdr.Read())
                    {
                        MGTVariable.pk_id = rdr["ID"].ToString();
                        txtAGMDate.Text = rdr["AGM_DATE"].ToString();
                        txtAGMDay.Text = rdr["AGM_DAY"].ToString();
                        txtStartTime.Text = rdr["TIME_START"].ToString();
                        txtEndTime.Text = rdr["TIME_END"].ToString();
                        txtMeetingVenue.Text = rdr["VENUE"].ToString();
                        // A null chairman flag leaves both radios as they are and sets
                        // MGTVariable.enable_window to "0". A false flag checks No, then clears
                        // and disables the name box.
                        if (rdr["IS_CHAIRMAN_APPOINTED"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(rdr["IS_CHAIRMAN_APPOINTED"]) == true)
                            {
                                rdbYesChairmanAppointed.Checked = true;
                                txtChairmanName.Text = rdr["CHAIRMAN_NAME"].ToString();
                            }
                            else
                            {
                                rdbNoChairmanAppointed.Checked = true;
                                txtChairmanName.Text = "";
                                txtChairmanName.Enabled = false;

                            }
                        }
                        else
                        {
                            MGTVariable.enable_window = "0";

                        }
                        txtNoOfMembersAttended.Text = rdr["NO_OF_MEMBERS_ATTENDED"].ToString();

                        // A null quorum flag leaves both quorum radios unchanged.
                        if (rdr["IS_REQUISITE_QUORUM"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(rdr["IS_REQUISITE_QUORUM"]) == true)
                            {
                                rdbYesIsRequisiteQuorum.Checked = true;
                            }
                            else
                            {
                                rdbNoIsRequisiteQuorum.Checked = true;
                            }
                        }

                        txtTransactedBusiness.Text = rdr["TRANSACT_BUSINESS_RESULT"].ToString();
                        txtAdjournParticulars.Text = rdr["ADJOURN_PARTICULARS"].ToString();
                        txtPostponementParticulars.Text = rdr["POSTPONEMENT_PARTICULARS"].ToString();
                        txtOthers.Text = rdr["OTHERS"].ToString();
                        txtMeetingProceedingSummary.Text = rdr["MEETING_PROCEEDING_SUMMARY"].ToString();
                        txtConfirmation.Text = rdr["CONFIRMATION"].ToString();
                        // Designation is matched by display text, because the save stores
                        // SelectedItem.Text. When no item matches, the previous selection stays.
                        ListItem designationItem = ddlDesignation.Items.FindByText(rdr["DESIGNATION"].ToString());
                        if (designationItem != null)
                        {
                            ddlDesignation.ClearSelection();
                            designationItem.Selected = true;
                        }
                        txtDin.Text = rdr["DIN"].ToString();
                    }
                }
                rdr.Close();
            }
        }

    }


    /// <summary>
    /// Yes re-enables and clears the name box; the No handler below clears and disables it, and
    /// ValidateChairmanname then sees an empty name.
    /// </summary>
    protected void rdbYesChairmanAppointed_CheckedChanged(object sender, EventArgs e)
    {
        txtChairmanName.Enabled = true;
        txtChairmanName.Text = "";

    }
    protected void rdbNoChairmanAppointed_CheckedChanged(object sender, EventArgs e)
    {
        txtChairmanName.Text = "";
        txtChairmanName.Enabled = false;
    }

    /// <summary>
    /// Rejects names over 107 characters or starting with a space; an empty name passes.
    /// </summary>
    private bool ValidateChairmanname()
    {

            if (txtChairmanName.Text.Length > 107)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 107 characters.";
                return false;
            }
            else if (txtChairmanName.Text.StartsWith(" "))
            {
                lblMessage.Text = "Chairman name should not start with space.";
                return false;
            }

            else
            {
                return true;
            }
      
    }
    /// <summary>
    /// Only the length is checked: any text up to 15 characters passes, digits or not.
    /// </summary>
    private bool validateNoofMembersAttend()
    {
   

            if (txtNoOfMembersAttended.Text.Length > 15)
            {
                lblMessage.Text = "Please ensure that this input do not exceeds 15 characters.";
                return false;
            }
            
            else
            {
                return true;
            }
    }
    #endregion

     #region FirstInsert
	/// <summary>
	/// Takes the last URL segment, keeps the text before the first dot and splits it on capital M,
	/// G and T. With exactly three pieces the third becomes the id, otherwise "1". Example:
	/// "xMyG7.aspx" gives x, y and 7, so the id is "7".
	/// </summary>
	protected void MGTAudLog()
	{
		string id;
		string[] site = Request.Url.Segments;

		string[] len = site[site.Length - 1].Split('.');

		string[] idLen = len[0].Split('M', 'G', 'T');
		if (idLen.Length == 3)
		{
			id = idLen[2];
		}
		else
		{
			id = "1";
		}
		// Any exception from the audit insert is caught and dropped, so page loading goes on.
		try
		{
			DataAccess da=new DataAccess();
			da.InsertNewAduitData(id);
		}
		catch (Exception ex)
		{


		}
	}
	#endregion //firstInsert
}
