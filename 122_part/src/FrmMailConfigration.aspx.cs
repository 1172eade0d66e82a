/*
 * Lets a company create or edit its outgoing mail settings. On the first request, an Id query
 * value loads the stored record into the fields and changes the save button caption to "Update";
 * that caption later decides whether saving inserts or updates. The record id is carried between
 * requests in the display-name box's tooltip. The test button sends a message using the values
 * currently entered, shows success or failure, and saves nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;

using System.IO.Ports;
using AjaxControlToolkit;
using BLayer;

public class Forms_FrmMailConfigration : System.Web.UI.Page
{
    protected Label Label1;
    protected HtmlImage imgShowMessage;
    protected Label lblAvailable;
    protected HtmlTable tblMessage;
    protected TextBox txtDisplayname;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected TextBox txtEmailAddress;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected ValidatorCalloutExtender ValidatorCalloutExtender19;
    protected RegularExpressionValidator regexpName;
    protected ValidatorCalloutExtender ValidatorCalloutExtender10;
    protected TextBox TxtIncomeMailServer;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected ValidatorCalloutExtender ValidatorCalloutExtender21;
    protected TextBox txtPort;
    protected FilteredTextBoxExtender FilteredTextBox1;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected CheckBox ChkUseSSL;
    protected TextBox txtUserName;
    protected RequiredFieldValidator RequiredFieldValidator5;
    protected ValidatorCalloutExtender ValidatorCalloutExtender5;
    protected TextBox txtPassword;
    protected RequiredFieldValidator RequiredFieldValidator6;
    protected ValidatorCalloutExtender ValidatorCalloutExtender6;
    protected Button btnSave;
    protected Button btnReset;
    protected Button btnCancel;
    protected Button BtnTestConnection;
    protected UpdateProgress UpdProgress;
    protected UpdatePanel up1;

    /// <summary>
    /// Business object that reads and writes settings, and the holder it exchanges with this page;
    /// both are created fresh on every request.
    /// </summary>
    clsFrmMailConfig ClsFrmmailConfig = new clsFrmMailConfig();
    clsCpFrmMailConfig ClsCpMailConfig = new clsCpFrmMailConfig();
   
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company in session, a script opens the default page in the parent window and
        // loading stops before the form is filled.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;

        }

        // Filled only on the first request so that posted edits are not replaced by stored values.
        if (!IsPostBack)
        {
            FillForm();
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/FrmMailConfigrationView.aspx");
    }

    protected void BtnSave_Click(object sender, EventArgs e)
    {
       
        setProperty();
        // The caption set by FillForm picks the action: "Save" inserts a new record, and any other
        // caption updates the record whose id came from the tooltip.
        if (btnSave.Text == "Save")
        {
            ClsFrmmailConfig.InsertMailConfig(ClsCpMailConfig);
        }
        else
        {
            ClsFrmmailConfig.UpdateMailConfig(ClsCpMailConfig.nId, ClsCpMailConfig);
        }
        Response.Redirect("~/Forms/FrmMailConfigrationView.aspx?Action=" + btnSave.Text);
    }

    private void setProperty()
    {
        // The tooltip holds the record id; when it is empty the id is 0, as for a new record.
        if (txtDisplayname.ToolTip != "")
        {
            ClsCpMailConfig.nId  = Convert.ToInt16(txtDisplayname.ToolTip);
        }
        else
        {
            ClsCpMailConfig.nId  = 0;
        }
        ClsCpMailConfig.uCompID = new Guid(Session["CompID"].ToString());
        // An empty or non-numeric port makes Convert.ToInt16 throw here, whereas the test handler
        // uses 0 for an empty port.
        ClsCpMailConfig.nOutPort = Convert.ToInt16(txtPort.Text);
        ClsCpMailConfig.sDispalyName = txtDisplayname.Text.ToString();
        ClsCpMailConfig.sEmailAddress  = txtEmailAddress.Text;
        ClsCpMailConfig.sMailServer   = TxtIncomeMailServer.Text;
        ClsCpMailConfig.sUserName = txtUserName.Text;

        ClsCpMailConfig.sPassword = txtPassword.Text;

        // SSL is stored as 1 when checked and 0 otherwise.
        if (ChkUseSSL.Checked == true)
        {
            ClsCpMailConfig.nSSLEnable = 1;
        }
        else
        {
            ClsCpMailConfig.nSSLEnable = 0;
        }

       
    }

    private void GetProperty(clsCpFrmMailConfig ClsCpMailConfig)
    {


        // An id of 0 is written as "0", which setProperty reads back as 0.
        if (ClsCpMailConfig.nId != 0)
        {
            txtDisplayname.ToolTip = ClsCpMailConfig.nId.ToString();
        }
        else
        {
            txtDisplayname.ToolTip = "0";
        }


        txtPort.Text = ClsCpMailConfig.nOutPort.ToString();
        txtDisplayname.Text = ClsCpMailConfig.sDispalyName;
        txtEmailAddress.Text = ClsCpMailConfig.sEmailAddress;
        TxtIncomeMailServer.Text = ClsCpMailConfig.sMailServer;
        txtUserName.Text = ClsCpMailConfig.sUserName;
        // Written into the value attribute so the stored password appears in the rendered input,
        // because a password-mode TextBox does not render its Text.
        txtPassword.Attributes["value"] = ClsCpMailConfig.sPassword;

        if (ClsCpMailConfig.nSSLEnable == 1)
        {
            ChkUseSSL.Checked = true;
        }
        else
        {
            ChkUseSSL.Checked = false;
        }
    }

    protected void FillForm()
    {
        if (Request.QueryString["Id"] != null)
        {

           // A non-numeric Id makes Convert.ToInt32 throw.
           BLayer.clsCpFrmMailConfig _objClsCpMailConfig = ClsFrmmailConfig.GetmailConfigByNid(Convert.ToInt32(Request.QueryString["Id"].ToString()));
            // A non-null email address means a record was found; otherwise the form stays blank
            // and the caption stays "Save".
            if (_objClsCpMailConfig.sEmailAddress  != null)
            {

                GetProperty(_objClsCpMailConfig);
                btnSave.Text = "Update";
            }
        }
    }

    protected void BtnTestConnection_Click(object sender, EventArgs e)
    {
        clsDBOperation objDbOp = new clsDBOperation();
        // An empty port box is sent as 0.
        int nport = 0;
        if (txtPort.Text != "")
        {
            nport = Convert.ToInt16(txtPort.Text);
        }
        // The entered address is both sender and recipient; a false result is shown as a failed
        // connection.
        if (objDbOp.SendEmail("Test Mail", "This is a test Mail", txtEmailAddress.Text, txtEmailAddress.Text, "", "",
            TxtIncomeMailServer.Text, txtUserName.Text, txtPassword.Text, nport,
            ChkUseSSL.Checked, txtDisplayname.Text) == false)
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/errors.png";
            lblAvailable.Text = "Test Connection failed.";
        }
        else
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/Success.png";
            lblAvailable.Text = "Test Connection Success.";
        }

        // Puts the typed password back into the value attribute so the box is not blank after this
        // postback.
        txtPassword.Attributes["value"] = txtPassword.Text;

        ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "Reset();", true);
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloads the same URL, query string included, as a fresh request, so unsaved edits are
        // dropped and FillForm loads the stored record again.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
