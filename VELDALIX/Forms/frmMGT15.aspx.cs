/*
 * Maintains a single MGT15 meeting record per company, client and financial year through the
 * stored procedure spMGT15, using the Action key to choose GetData, Save or Update. On the first
 * GET the form is first cleared to its defaults and then filled from any stored row. The save
 * button's caption, "Save" or "Update", is the only state that decides which action the next click
 * sends. The shared hst table is cleared and rebuilt before each procedure call.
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
using System.Xml.Linq;

public partial class Forms_frmMGT15 : System.Web.UI.Page
{
    clsDBOperation Cls = new clsDBOperation();
    /// <summary>
    /// Reused for each procedure call. Hashtable.Add throws on a duplicate key, so every builder
    /// clears it first.
    /// </summary>
    Hashtable hst = new Hashtable();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)//this is to check session is timeout
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            if (Session["ClientId"] == null)
            {
                Response.Redirect("frmSelectClientMaster.aspx");
            }
            else if (Session["FinYear"] == null)
            {
                Response.Redirect("frmSelectYear.aspx");
            }
            else if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) < 2014)
            {
                Response.Redirect("Home.aspx");
            }
            else
            {
                if (!IsPostBack)
                {
                    fillBlankform();
                    // The blank reset runs first so that, when no row exists, the form keeps its
                    // defaults with both "Yes" radios checked.
                    FillForm();
                    // The readonly HTML attribute blocks typing while still letting the box's
                    // value post back to Save and Update.
                    txtAGMDay.Attributes.Add("readonly", "readonly");
                }
            }
        }
    }

    private void FillForm()
    {
        hst.Clear();
        hst.Add("Action", "GetData");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        // GetData sends the same company, client, year and user keys that Save and Update send.
        // Only the first row of the first table is used.
        DataSet dsMGT15 = Cls.GetDataSet("spMGT15", CommandType.StoredProcedure, hst);
        if (dsMGT15.Tables[0].Rows.Count>0)
        {
            // Setting this caption makes the next click in btnSave_Click call Update instead of
            // Save.
            btnSave.Text = "Update";
            DataRow Dr = dsMGT15.Tables[0].Rows[0];

            txtAdjournParticulars.Text = Dr["AdjournmentParticulars"].ToString();
           
            Dr["AGMDate"].ToString().Substring(0,10);
            txtAGMDate.Text=Convert.ToDateTime(Dr["AGMDate"]).ToString("dd/MMM/yyyy");
            

            txtAGMDay.Text = Dr["AGMDay"].ToString();
            txtChairmanName.Text = Dr["ChairmanName"].ToString();
            // A stored "0" disables and unchecks the chairman name path. Any other value enables
            // it by removing the disabled attribute.
            if (Dr["IsChairmanAppointed"].ToString() == "0")
            {
                txtChairmanName.Enabled = false;
                rdbNoChairmanAppointed.Checked = true;
            }
            else
            {
                rdbYesChairmanAppointed.Checked = true;
                txtChairmanName.Attributes.Remove("disabled");
            }
            if (Dr["IsRequisiteQuorum"].ToString() == "0")
            {
                rdbNoIsRequisiteQuorum.Checked = true;
            }
            else
            {
                rdbYesIsRequisiteQuorum.Checked = true;
            }
            txtConfirmation.Text = Dr["Confirmation"].ToString();
            txtDin.Text = Dr["DINPANMEMBERSHIPNo"].ToString();
            txtEndTime.Text = Dr["EndTime"].ToString();
            txtMeetingProceedingSummary.Text = Dr["MeetingProceedingSummary"].ToString();
            txtMeetingVenue.Text = Dr["MeetingVenue"].ToString();
            txtNoOfMembersAttended.Text = Dr["NoOfMemberAttended"].ToString();
            txtOthers.Text = Dr["Others"].ToString();
            txtPostponementParticulars.Text = Dr["PostponementParticulars"].ToString();
            txtStartTime.Text = Dr["StartTime"].ToString();
            txtTransactedBusiness.Text = Dr["TransactedBusiness"].ToString();
           

            // If no designation item has the stored value, IndexOf gives -1 and no item stays
            // selected.
            System.Web.UI.WebControls.ListItem listItem = ddlDesignation.Items.FindByValue(Dr["Designation"].ToString());
            ddlDesignation.SelectedIndex = ddlDesignation.Items.IndexOf(listItem);
            // These lines run after the branches above, so the "Yes" radios finally reflect only
            // whether the stored flag is exactly "1".
            rdbYesChairmanAppointed.Checked = Dr["IsChairmanAppointed"].ToString() == "1" ? true : false;
            rdbYesIsRequisiteQuorum.Checked = Dr["IsRequisiteQuorum"].ToString() == "1" ? true : false;
        }
        else
        {
            btnSave.Text = "Save";
        }
    }

    private void fillBlankform()
    {
        txtAdjournParticulars.Text = "";
        txtAGMDate.Text = "";
        txtAGMDay.Text = "";
        txtChairmanName.Text = "";
        txtConfirmation.Text = "";
        txtDin.Text = "";
        txtEndTime.Text = "";
        txtMeetingProceedingSummary.Text = "";
        txtMeetingVenue.Text = "";
        txtNoOfMembersAttended.Text = "";
        txtOthers.Text = "";
        txtPostponementParticulars.Text = "";
        txtStartTime.Text = "";
        txtTransactedBusiness.Text = "";
        ddlDesignation.SelectedIndex = 0;
        rdbYesChairmanAppointed.Checked = true;
        rdbYesIsRequisiteQuorum.Checked = true;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (btnSave.Text == "Save")
        {
            Save();
        }
        else
        {
            Update();
        }
    }
    /// <summary>
    /// The AGM date is parsed with the server culture and sent as yyyy/MMM/dd text, so 05/Mar/2024
    /// is sent as "2024/Mar/05". The radio flags are sent as 1 or 0 shorts.
    /// </summary>
    private void Save()
    {
        int ExecutedStatus = 0;
        hst.Clear();
        hst.Add("Action", "Save");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("AGMDate", Convert.ToDateTime(txtAGMDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("AGMDay", txtAGMDay.Text);
        hst.Add("StartTime", txtStartTime.Text.Trim());
        hst.Add("EndTime", txtEndTime.Text.Trim());
        hst.Add("MeetingVenue", txtMeetingVenue.Text.Trim());
        hst.Add("IsChairmanAppointed", Convert.ToInt16(rdbYesChairmanAppointed.Checked ? "1" : "0"));
        hst.Add("IsRequisiteQuorum", Convert.ToInt16(rdbYesIsRequisiteQuorum.Checked ? "1" : "0"));
        hst.Add("ChairmanName", txtChairmanName.Text.Trim());
        hst.Add("NoOfMemberAttended", txtNoOfMembersAttended.Text);
        hst.Add("TransactedBusiness", txtTransactedBusiness.Text.Trim());
        hst.Add("others", txtOthers.Text.Trim());
        hst.Add("AdjournmentParticulars", txtAdjournParticulars.Text.Trim());
        hst.Add("PostponementParticulars", txtPostponementParticulars.Text.Trim());
        hst.Add("MeetingProceedingSummary", txtMeetingProceedingSummary.Text.Trim());
        hst.Add("Confirmation", txtConfirmation.Text.Trim());
        hst.Add("Designation", ddlDesignation.SelectedItem.Value);
        hst.Add("DINPANMEMBERSHIPNo", txtDin.Text.Trim());
        DataSet dst = Cls.GetDataSet("spMGT15", CommandType.StoredProcedure, hst);
        // The first cell of the first returned table is the status. A value above 0 counts as
        // success; any other value shows no message and leaves the caption unchanged.
        ExecutedStatus = Convert.ToInt32(dst.Tables[0].Rows[0][0].ToString());
        if (ExecutedStatus > 0)
        {
            btnSave.Text = "Update";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Save Successfully !');", true);
        }
     }

    /// <summary>
    /// Sends the same keys and values as Save but with Action "Update", and it leaves the button
    /// caption unchanged.
    /// </summary>
    private void Update()
    {
        int ExecutedStatus = 0;
        hst.Clear();
        hst.Add("Action", "Update");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("AGMDate", Convert.ToDateTime(txtAGMDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("AGMDay", txtAGMDay.Text);
        hst.Add("StartTime", txtStartTime.Text.Trim());
        hst.Add("EndTime", txtEndTime.Text.Trim());
        hst.Add("MeetingVenue", txtMeetingVenue.Text.Trim());
        hst.Add("IsChairmanAppointed", Convert.ToInt16(rdbYesChairmanAppointed.Checked ? "1" : "0"));
        hst.Add("IsRequisiteQuorum", Convert.ToInt16(rdbYesIsRequisiteQuorum.Checked ? "1" : "0"));
        hst.Add("ChairmanName", txtChairmanName.Text.Trim());
        hst.Add("NoOfMemberAttended", txtNoOfMembersAttended.Text);
        hst.Add("TransactedBusiness", txtTransactedBusiness.Text.Trim());
        hst.Add("others", txtOthers.Text.Trim());
        hst.Add("AdjournmentParticulars", txtAdjournParticulars.Text.Trim());
        hst.Add("PostponementParticulars", txtPostponementParticulars.Text.Trim());
        hst.Add("MeetingProceedingSummary", txtMeetingProceedingSummary.Text.Trim());
        hst.Add("Confirmation", txtConfirmation.Text.Trim());
        hst.Add("Designation", ddlDesignation.SelectedItem.Value);
        hst.Add("DINPANMEMBERSHIPNo", txtDin.Text.Trim());
        DataSet dst = Cls.GetDataSet("spMGT15", CommandType.StoredProcedure, hst);
        ExecutedStatus = Convert.ToInt32(dst.Tables[0].Rows[0][0].ToString());
        if (ExecutedStatus > 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Update Successfully !');", true);
        }
     }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }
    protected void rdbYesChairmanAppointed_CheckedChanged(object sender, EventArgs e)
    {
        txtChairmanName.Enabled = true;
    }
    /// <summary>
    /// Answering "No" empties the chairman name as well as disabling it, so a later save stores an
    /// empty name.
    /// </summary>
    protected void rdbNoChairmanAppointed_CheckedChanged(object sender, EventArgs e)
    {
        txtChairmanName.Enabled = false;
        txtChairmanName.Text="";
    }
    protected void btnReport_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmReportMGT15.aspx?Id=MGT15");
    }
}
