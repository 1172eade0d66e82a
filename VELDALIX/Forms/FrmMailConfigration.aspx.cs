/*
 * Edits one company's outgoing mail settings. It loads a stored record named by the query-string
 * Id into the form, saves the form as a new or updated record, and sends a test message with the
 * entered settings. The record id is carried between requests in the display-name textbox's
 * ToolTip, and the save button's caption selects insert or update. Each stored record read here is
 * checked with BelongsToCompany against the session CompID, and a blank password box means the
 * stored password is kept.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Forms_FrmMailConfigration : System.Web.UI.Page
{
    BLayer.clsFrmMailConfig ClsFrmmailConfig = new BLayer.clsFrmMailConfig();
    /// <summary>
    /// Working buffer that setProperty fills from the form before BtnSave_Click passes it to insert
    /// or update.
    /// </summary>
    BLayer.clsCpFrmMailConfig ClsCpMailConfig = new BLayer.clsCpFrmMailConfig();

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no company in session, the parent window is sent to the default page and nothing
        // else runs; the handlers below parse Session["CompID"] as a Guid.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        
        // Filling only on the first request keeps the user's edits across postbacks.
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

        // FillForm sets "Update" only after loading a record this company owns; a "Save" caption
        // inserts.
        if (btnSave.Text == "Save")
        {
            ClsFrmmailConfig.InsertMailConfig(ClsCpMailConfig);
            Response.Redirect("~/Forms/FrmMailConfigrationView.aspx?Action=" + btnSave.Text);
        }
        else
        {
            BLayer.clsCpFrmMailConfig existing = ClsFrmmailConfig.GetmailConfigByNid(ClsCpMailConfig.nId);
            // The update is written only when the stored record exists, has an email address and
            // matches the session company; either way the redirect follows.
            if (BelongsToCompany(existing, ClsCpMailConfig.uCompID))
            {
                // A blank password box means unchanged, because GetProperty never writes the
                // password back into the form.
                if (ClsCpMailConfig.sPassword == "")
                {
                    ClsCpMailConfig.sPassword = existing.sPassword;
                }
                ClsFrmmailConfig.UpdateMailConfig(ClsCpMailConfig.nId, ClsCpMailConfig);
            }
            Response.Redirect("~/Forms/FrmMailConfigrationView.aspx?Action="+btnSave.Text);
        }

    }
    private static bool BelongsToCompany(BLayer.clsCpFrmMailConfig config, Guid compId)
    {
        // A null record or one with a null email address counts the same as another company's
        // record.
        return config != null && config.sEmailAddress != null && config.uCompID == compId;
    }

    private void setProperty()
    {
        // The ToolTip holds the id written by GetProperty, so "42" gives nId 42; an empty ToolTip
        // gives 0.
        if (txtDisplayname.ToolTip != "")
        {
            ClsCpMailConfig.nId = Convert.ToInt16(txtDisplayname.ToolTip);
        }
        else
        {
            ClsCpMailConfig.nId = 0;
        }

        // The company always comes from the session, never from the form.
        ClsCpMailConfig.uCompID = new Guid((Session["CompID"].ToString()));
        ClsCpMailConfig.nOutPort = Convert.ToInt16(txtPort.Text);
        ClsCpMailConfig.sDispalyName = txtDisplayname.Text;
        ClsCpMailConfig.sEmailAddress = txtEmailAddress.Text;
        ClsCpMailConfig.sMailServer = TxtIncomeMailServer.Text;
        ClsCpMailConfig.sUserName = txtUserName.Text;
        ClsCpMailConfig.sPassword = txtPassword.Text;
        if (ChkUseSSL.Checked == true)
        {
            ClsCpMailConfig.nSSLEnable = 1;
        }
        else
        {
            ClsCpMailConfig.nSSLEnable = 0;
            
        }


    }
    private void GetProperty(BLayer.clsCpFrmMailConfig ClsCpMailConfig)
    {

        if (ClsCpMailConfig.nId != 0)
        {
            txtDisplayname.ToolTip = ClsCpMailConfig.nId.ToString();
        }
        else
        {
            txtDisplayname.ToolTip = ("0");
        }

        txtPort.Text = ClsCpMailConfig.nOutPort.ToString();
        txtDisplayname.Text = ClsCpMailConfig.sDispalyName;
        txtEmailAddress.Text = ClsCpMailConfig.sEmailAddress;
        TxtIncomeMailServer.Text = ClsCpMailConfig.sMailServer;
        txtUserName.Text = ClsCpMailConfig.sUserName;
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
        if (Request.QueryString["Id"]!= null)
        {
            // The Id is parsed as Int32, so a non-numeric Id throws FormatException.
            BLayer.clsCpFrmMailConfig storedConfig = ClsFrmmailConfig.GetmailConfigByNid(Convert.ToInt32(Request.QueryString["Id"]));   
         
            // A record of another company leaves the form empty and the caption unchanged, so
            // saving inserts.
            if (BelongsToCompany(storedConfig, new Guid(Session["CompID"].ToString())))
            {
                GetProperty(storedConfig);
                btnSave.Text = "Update";
            }
        }
       
    }
    protected void BtnTestConnection_Click(object sender, EventArgs e)
    {
        

       
        clsDBOperation CLSDB = new clsDBOperation();
       
        int numPort=0;
        // An empty port is passed as 0; otherwise "587" becomes 587 through an Int16 conversion.
        if (txtPort.Text != "")
        {
           numPort = Convert.ToInt16(txtPort.Text);
        }

        string sTestPassword = txtPassword.Text;
        // A blank password falls back to the stored one, but only for a known id owned by this
        // company.
        if (sTestPassword == "" && txtDisplayname.ToolTip != "")
        {
            BLayer.clsCpFrmMailConfig stored = ClsFrmmailConfig.GetmailConfigByNid(Convert.ToInt32(txtDisplayname.ToolTip));
            if (BelongsToCompany(stored, new Guid(Session["CompID"].ToString())))
            {
                sTestPassword = stored.sPassword;
            }
        }

        // The test mail is sent from and to the same entered address.
        if (CLSDB.SendEmail("Test Mail", "This is a test Mail", txtEmailAddress.Text, txtEmailAddress.Text, "", "", TxtIncomeMailServer.Text, txtUserName.Text, sTestPassword, numPort, ChkUseSSL.Checked, txtDisplayname.Text)== false)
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
        // Resets the value attribute from the posted text so the box still shows it after this
        // postback.
        txtPassword.Attributes["value"] = txtPassword.Text;
        ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "Reset();", true);
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL, query string included, discards edits, and FillForm runs again
        // as a first request.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
