/*
 * Code-behind for a page that loads, edits, saves and tests the SMTP mail settings for the company
 * and project held in session. On first load it checks the session, records the menu visit, hides
 * buttons by the user's rights and fills the text boxes from the stored row. It keeps that row's
 * SMTP_ID in view state so later postbacks know whether a row already exists. Save and test both
 * take the password from EnteredOrStoredPassword, so a saved configuration can be edited or tested
 * without retyping it. The test sends a message from the entered address to itself through the
 * entered host and port.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Volume2;
using System.Net;
using System.Net.Mail;
using System.Net.Security;


public partial class Forms_FrmMailConfigration :System.Web.UI.Page
{
    /// <summary>
    /// Survives postbacks in view state; before anything is stored, Convert.ToInt32 of a null entry
    /// gives 0, meaning no saved row.
    /// </summary>
    int SMPT_ID
    {
        get { return Convert.ToInt32(ViewState["SMPT_ID"]); }
        set { ViewState["SMPT_ID"] = value; }
    }
    cttMaster objMA;
    BAL_MailConfiguration objMaster;
    clsUserRights objcontrol = new clsUserRights();
    protected void Page_Load(object sender, EventArgs e)
    {
        objMA = new cttMaster();
        objMaster = new BAL_MailConfiguration();
        if (!Page.IsPostBack)
        {
            // Response.Redirect ends the response by default, so the session values read below are
            // only reached when all three are present.
            if (Session["companyID"] == null || Session["projectID"] == null || Session["USERNAME"] == null)
            {
                Response.Redirect("../default.aspx");
            }


            objMA.UPDMenuDetails(Session["selMnuID"].ToString(), Session["userid"].ToString(), Session["companyID"].ToString(), Session["projectID"].ToString());
            this.SetRights();
            Label1.Text = Page.Title;
            Page.Title = Page.Title + " Master";
            DataSet ds = new DataSet();
            // Only the first row of the first table is used; an empty result leaves SMPT_ID at 0
            // and the button still reading Save.
            ds = objMaster.PRCFetchMailConfigration(int.Parse(Session["companyID"].ToString()), int.Parse(Session["projectID"].ToString()));
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                SMPT_ID = int.Parse(ds.Tables[0].Rows[0]["SMTP_ID"].ToString());

                txtDisplayname.Text = ds.Tables[0].Rows[0]["DISPLAY_NAME"].ToString();
                txtEmailAddress.Text = ds.Tables[0].Rows[0]["EMAIL_ADDRESS"].ToString();
                TxtIncomeMailServer.Text = ds.Tables[0].Rows[0]["INCOMING_MAIL_SERVER"].ToString();
                txtPort.Text = ds.Tables[0].Rows[0]["PORT"].ToString();
                txtUserName.Text = ds.Tables[0].Rows[0]["USER_NAME"].ToString();
                // The stored password is never put back into the text box, so its required check
                // is turned off once a row exists and a blank entry means keep the stored one.
                RequiredFieldValidator6.Enabled = false;
                btnSave.Text = "Update";
            }
            else
            {
                SMPT_ID = 0;
            }
        }
    }
    #region "User Defined Functions"
    /// <summary>
    /// Looks for this form's row in the company's rights; a 0 in PREADD hides save and test, PREMOD
    /// hides reset and PREDEL hides cancel, and with no matching row every button stays visible.
    /// </summary>
    private void SetRights()
    {

        int userID = int.Parse(Session["userid"].ToString());
        int companyID = int.Parse(Session["companyID"].ToString());
        int projectID = int.Parse(Session["projectID"].ToString());

        DataSet dsControlsNames = objcontrol.chekUserRight_Mstr(companyID);
        int i = 0;
        DataRowView drv;
        // Needed because the do-while below reads row 0 before it checks the count.
        if (dsControlsNames.Tables[0].DefaultView.Count == 0)
        {
            return;
        }

        // The condition tests the row just handled, so the loop stops right after the matching row
        // or after the last row.
        do
        {
            drv = dsControlsNames.Tables[0].DefaultView[i];
            if (drv["FORM_NAME"].ToString() == "FrmMailConfigration")
            {
                if (int.Parse(drv["PREADD"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                    BtnTestConnection.Visible = false;
                }
                if (int.Parse(drv["PREMOD"].ToString()) == 0)
                {
                    btnReset.Visible = false;
                }
                if (int.Parse(drv["PREDEL"].ToString()) == 0)
                {
                    btnCancel.Visible = false;
                }
            }
            i++;
        }
        while (drv["FORM_NAME"].ToString() != "FrmMailConfigration" && i < dsControlsNames.Tables[0].DefaultView.Count);

    }
    /// <summary>
    /// A typed password wins, and so does any entry while no row is saved (SMPT_ID 0); otherwise
    /// the stored PWD is re-read, and if that row is gone the empty text is returned.
    /// </summary>
    private string EnteredOrStoredPassword()
    {
        if (txtPassword.Text.Length > 0 || SMPT_ID <= 0)
        {
            return txtPassword.Text;
        }
        DataSet ds = objMaster.PRCFetchMailConfigration(int.Parse(Session["companyID"].ToString()), int.Parse(Session["projectID"].ToString()));
        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
            return ds.Tables[0].Rows[0]["PWD"].ToString();
        }
        return txtPassword.Text;
    }
    #endregion
    protected void BtnSave_Click(object sender, EventArgs e)
    {
        // The returned SMTP_ID is kept so a second click updates the same row; a non-numeric port
        // makes int.Parse throw before the save is made.
        SMPT_ID = int.Parse(objMaster.PRCSaveMailCongigration(SMPT_ID, txtDisplayname.Text, txtEmailAddress.Text, TxtIncomeMailServer.Text, int.Parse(txtPort.Text), txtUserName.Text, EnteredOrStoredPassword(), int.Parse(Session["companyID"].ToString()), int.Parse(Session["projectID"].ToString()), int.Parse(Session["USERID"].ToString()), int.Parse(Session["PrjCommDateFormat"].ToString()), Session["sessionlocalTime"].ToString()).Tables[0].Rows[0]["SMTP_ID"].ToString());
        // Only a positive id counts as saved; anything else shows the red failure message.
        if (SMPT_ID > 0)
        {
            lblAvailable.Visible = true;
            lblAvailable.Text = "Mail Configuration saved successfully";

            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/icon_info.gif";

            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/icon_info.gif";
            

            RequiredFieldValidator6.Enabled = false;
            btnSave.Text = "Update";
        }
        else
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/cross.jpg";
            lblAvailable.ForeColor = System.Drawing.Color.Red;
            lblAvailable.Visible = true;
            lblAvailable.Text = "Unable to save Mail Configuration";
        }
    }
    /// <summary>
    /// Both handlers transfer to this same page, so cancel and reset act alike.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Server.Transfer("frmMailConfigration.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Server.Transfer("frmMailConfigration.aspx");
    }
    protected void BtnTestConnection_Click(object sender, EventArgs e)
    {
        string TestConnection = "";
        SmtpClient client = new SmtpClient();
        // The port is parsed outside the try block, so a non-numeric port throws here instead of
        // reporting a failed test.
        client.Port = Convert.ToInt32(txtPort.Text);
        client.DeliveryMethod = SmtpDeliveryMethod.Network;
        client.UseDefaultCredentials = false;
        client.Credentials = new System.Net.NetworkCredential(txtUserName.Text, EnteredOrStoredPassword());
        client.Host = TxtIncomeMailServer.Text;
        // SSL is used only for this test; the check box state is not passed to the save call.
        if (ChkUseSSL.Checked == true)
        {
            client.EnableSsl = true;
        }
       
        // Any exception, including an invalid email address, sets the flag, so the failure message
        // does not tell which step failed.
        try
        {
            MailMessage msg = new MailMessage();
            // The same address is both sender and receiver.
            msg.To.Add(new MailAddress(txtEmailAddress.Text));
            msg.From = new MailAddress(txtEmailAddress.Text);
            msg.Subject = "Test Mail";
            msg.Body = "Test Mail Connection";
            client.Send(msg);
            msg.Dispose();
        }
        catch (Exception)
        {
            TestConnection = "Bad";
        }

        if (TestConnection == "Bad")
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/cross.jpg";
            lblAvailable.Visible = true;
            lblAvailable.Text = "Unable to Test Connection...";
        }
        else
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/icon_info.gif";
            lblAvailable.Visible = true;
            lblAvailable.Text = "Testing Connection Setting is Successful";
        }
    }
}
