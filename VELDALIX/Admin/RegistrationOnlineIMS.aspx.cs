/*
 * Admin page that looks up a company by its login id, shows its GUID and type, and registers or
 * unregisters it. Page_Load lets only SaaS builds with a full admin session through.
 * btnGetSysId_Click reads the company through the spRegistrationOnline procedure and sets up the
 * Save/Update and Unregister buttons. btnSave_Click registers the typed login id through the
 * integration web service. btnunregister_Click deletes the registration row for the GUID shown in
 * the form. All handlers report through the shared tblmsg panel, and resetControl clears the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Collections;
using BLayer;
using System.Web.Services;
using System.Net.Mail;
using System.IO;
using IMSSaasIntegrationService;
public partial class RegistrationOnlineIMS : System.Web.UI.Page
{
    #region Global Declaration
    clsFrmSignUp clsFrmSU = new clsFrmSignUp();
    clsDBOperation objMain = new clsDBOperation();
    IMSSaasIntegrationService.IMSDalsanexIntegrationWebService IMS = new IMSSaasIntegrationService.IMSDalsanexIntegrationWebService();
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside SaaS builds the page cannot be used at all: every request clears the session and
        // goes to logout.
        if (clsVersion.IsSAAS())
        {
            // If any one of the three admin session keys is missing, the request is sent to
            // logout.
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            // The session is cleared and abandoned before the redirect, so no values from it
            // remain after the user leaves.
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
            return;
        }
        // On first load both action buttons start disabled, and a lookup turns them on.
        if (!IsPostBack)
        {
            btnSave.Enabled = false;
            btnunregister.Enabled = false;
        }

    }
    public DataSet ConvertXMLToDataSet(string xmlData)
    {
        StringReader stream = null;
        XmlTextReader reader = null;
        try
        {
            DataSet xmlDS = new DataSet();
            stream = new StringReader(xmlData);
            // Load the XmlTextReader from the stream
            reader = new XmlTextReader(stream);
            // DTD processing is prohibited and no resolver is set, so the parsed text cannot pull
            // in external entities.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.XmlResolver = null;
            xmlDS.ReadXml(reader);
            return xmlDS;
        }
        catch
        {
            return null;
        }
        finally
        {
            if (reader != null) reader.Close();
        }
    }
    protected void btnGetSysId_Click(object sender, EventArgs e)
    {
        string _Query = "";

        if (txtCompanyID.Text != "")
        {
            // The filter is sent as text to the stored procedure with single quotes removed, so
            // "ab'c" becomes " AND CompanyId = 'abc'". An empty id sends an empty Query string.
            _Query = " AND CompanyId = '" + txtCompanyID.Text.Replace("'", "") + "'";
        }
       
        
        Hashtable htcustomerDetail = new Hashtable();
       
        htcustomerDetail.Add("Action", "GetcompanyDetails");
        htcustomerDetail.Add("Query", _Query);
        DataSet dsCustomerDetail = objMain.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, htcustomerDetail);

        if (dsCustomerDetail != null)
        {
            if (dsCustomerDetail.Tables[0].Rows.Count > 0)
            {
                tblmsg.Visible = false;
                lblAvailable.Text = "";
                // The GUID is upper-cased into both the hidden field and the textbox.
                // btnunregister_Click reads the textbox value.
                hfCompanyGuid.Value = dsCustomerDetail.Tables[0].Rows[0]["CompID"].ToString().ToUpper();

                txtCompanyGuid.Text = dsCustomerDetail.Tables[0].Rows[0]["CompID"].ToString().ToUpper();

                txtCompanyType.Text = dsCustomerDetail.Tables[0].Rows[0]["CompanyType"].ToString().ToUpper();

                // An empty RegRecordId means no registration exists yet, so the button reads Save
                // and Unregister stays off. Any other value switches the button to Update and
                // enables Unregister.
                if (dsCustomerDetail.Tables[0].Rows[0]["RegRecordId"].ToString() == "")
                {
                    btnSave.Text = "Save";
                    btnSave.Enabled = true;
                    btnunregister.Enabled = false;
                }
                else
                {
                    btnSave.Text = "Update";
                    btnSave.Enabled = true;
                    btnunregister.Enabled = true;
                }
            }
            else
            {
                // When no company matches, Save is still enabled, but resetControl also clears the
                // typed login id.
                btnSave.Enabled = true;
                resetControl();
                showMsg("Please enter correct company login id !");
            }
        }
        else
        {
            btnSave.Enabled = true;
            resetControl();
            showMsg("Please enter correct company login id !");
        }
       
     
    }

    #region Show Msg
    private void showMsg(string msg)
    {
        showMsg(msg, MsgType.Errormsg);
    }
    private void showMsg(string msg, MsgType msgType)
    {
        // The message type is matched by comparing enum names as strings. Any type other than
        // Errormsg or Sucessmsg gets the info style.
        if (msgType.ToString() == MsgType.Errormsg.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (msgType.ToString() == MsgType.Sucessmsg.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }

        // An empty message only changes the style class and leaves the panel's visibility as it
        // was.
        if (!string.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
    }
    #endregion

    #region reset all control
    private void resetControl()
    {
        txtCompanyGuid.Text = "";
        lblAvailable.Text = "";
        hfRecordId.Value = "0";
        btnSave.Text = "Save";
        hfCompanyGuid.Value = "";
        txtCompanyID.Text = "";
        hfRecordId.Value = "0";
        txtCompanyType.Text = "";

    }

    #endregion
    #region button event
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Registration uses the login id typed in the box, not the GUID from the lookup.
        if (txtCompanyID.Text != "")
        {
            int out1 = 0;
            out1 = IMS.RegisterProduct(txtCompanyID.Text.Trim());

            // Only a return value of 1 counts as success. Any other value is shown with the info
            // style, not as an error.
            if (out1 == 1)
            {

                showMsg("Register product successfully", MsgType.Sucessmsg);
            }
            else if (out1 != 1)
            {
                showMsg("Register product failed", MsgType.Infomsg);

            }
        }
        else
        {
            showMsg("Please enter company login id ");


        }

       
      
      
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AdminHome.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL drops all postback state, which resets the form.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    #endregion



    #region unregister
    protected void btnunregister_Click(object sender, EventArgs e)
    {
        // The row is deleted by the GUID in the textbox, with quotes removed. Success means at
        // least one row was affected.
        int out1 = objMain.ExecuteNonQuery("Delete from tblRegistrationOnline where uCompId= '" + txtCompanyGuid.Text.Replace("'", "") + "'");
        if (out1 > 0)
        {
            resetControl();
            showMsg("Unregistered sucessfully !", MsgType.Sucessmsg);
        }
        else
        {
            showMsg("Error in Unregister !", MsgType.Errormsg);
        }


    }
    #endregion
}
