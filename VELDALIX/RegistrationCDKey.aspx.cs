/*
 * Code-behind for a registration page that validates a CD key and stores it against the current
 * company. Page_Load reads the company type from the session on every request, and both GetDetail
 * and btnNext_Click use it to look up the company ID. On first load the form is prefilled from the
 * company's stored contact details. On submit the entered details go to the CDKey web service, and
 * any key it returns is checked by KDKWIN.ClsInfo before being saved through spContactDetails.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;


public partial class RegistrationCDKey : System.Web.UI.Page
{


    clsFillControl fillCtrl = new clsFillControl();
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    clsDBOperation objMain = new clsDBOperation();

    string sCompType = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Reset on every request, because the page object is rebuilt each time and Page_Load runs
        // before the click handlers that read this field.
        sCompType = clsVersion.GetCompTypeSession();
        if (sCompType == "KDK")
        {
            Image1.ImageUrl = @"images/eXB_giff.gif";
            lblCompanyName.Text = "Company Name";
        }
        else
        {
            Image1.ImageUrl = @"images/eXB_giff.gif";
            lblCompanyName.Text = "Firm Name";
        }

        // States are loaded and details prefilled only on the first request; on postbacks the
        // controls keep their values from view state, so the user's edits are not overwritten.
        if (!IsPostBack)
        {
            fillCtrl.fillStates(ddlState, "1");
            GetDetail();
        }
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {

        // The key is sent Base64-encoded over its UTF-8 bytes, so "AB" becomes bytes 0x41 0x42 and
        // then "QUI=".
        Byte[] encodedBytes = Encoding.UTF8.GetBytes(txtCDKey.Text);
        String encodedKey = Convert.ToBase64String(encodedBytes);

        string ip = Request.UserHostAddress.ToString();
        string CID = frmSignUp.getCompanyId(sCompType);

        // With no company ID, or the empty GUID, the click does nothing. A non-GUID string makes
        // the Guid constructor throw here, outside the try block.
        if ((CID == "") || (new Guid(CID) == Guid.Empty))
        { }
        else
        {
            try
            {
                CDKey.CDKWebService objCDK = new CDKey.CDKWebService();
                // Convert.ToInt64 throws FormatException on empty or non-numeric mobile, STD,
                // phone or city values. The catch below reports it in lblError.
                String chkCDkeystr = objCDK.GenerateKey(encodedKey, txtSystemId.Text.ToString(), txtcname.Text.ToString(), txtuname.Text.ToString(), "", "", Convert.ToInt64(txtMobileNumber.Text), txtEmail.Text, Convert.ToInt64(txtStdCode.Text), Convert.ToInt64(txtcnumber.Text), txtArea.Text.ToString(), txtLine1.Text.ToString(), Convert.ToInt64(ddlCity.SelectedValue.ToString()), ip);

                // A reply beginning with "KDK" in any case counts as a key, and any other reply is
                // shown as an error text. A reply shorter than three characters makes Substring
                // throw into the catch.
                if (chkCDkeystr.Substring(0, 3).ToUpper() == "KDK")
                {

                    KDKWIN.ClsInfo objChkKey = new KDKWIN.ClsInfo();
                    string strname = clsVersion.GetProductName();
                    String RetMessage = objChkKey.CheckKey(chkCDkeystr.ToString(), txtSystemId.Text, ref strname);

                    string strMessage = RetMessage;
                    // CheckKey returns pipe-separated fields, and only the first one decides
                    // acceptance, compared case-insensitively with "TRUE".
                    string[] StrArray = strMessage.Split('|');

                    if (StrArray[0].ToUpper() == "TRUE")
                    {
                        Hashtable parameters = new Hashtable();
                        parameters.Clear();
                        // The "Set" action stores the generated key, not the typed one, under the
                        // item name "RegKey" for this company.
                        parameters.Add("Action", "Set");
                        parameters.Add("uCompID", new Guid(CID.ToString()));
                        parameters.Add("sItemName", "RegKey");
                        parameters.Add("sItemValue", chkCDkeystr.ToString());

                        objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, parameters);

                        String strmessage = "Thank you for Register the " + clsVersion.GetCompTypeName(sCompType) + " Product.";
                        // The message is placed inside single quotes in the startup script, and
                        // Login.aspx is passed as the second argument.
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "ShowMessage('" + strmessage + "','Login.aspx')", true);

                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Sorry Wrong Key !');", true);

                    }
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = chkCDkeystr.ToString();
                }
            }
            catch (Exception ex1)
            {
                lblError.Visible = true;
                lblError.Text = "Error" + ex1.Message.ToString();
            }
        }
    }

    protected void GetDetail()
    {
        KDKWIN.ClsInfo objChkKey = new KDKWIN.ClsInfo();
        // The system ID is always filled, even when no company is found, because btnNext_Click
        // sends it with the key.
        txtSystemId.Text = objChkKey.GetSystemID().ToString();


        string CID = frmSignUp.getCompanyId(sCompType);
        if ((CID == "") || (new Guid(CID) == Guid.Empty))
        { }
        else
        {
            Hashtable parameters = new Hashtable();
            parameters.Clear();
            parameters.Add("Action", "GetCompanyDetailForCDKey");
            parameters.Add("uCompId", CID);

            DataSet ds = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, parameters);

            // Table 0 holds the company row and table 1 holds its contact items.
            if (ds.Tables[0].Rows.Count > 0)
            {

                DataRow Dr = ds.Tables[0].Rows[0];
                txtcname.Text = Dr["sCompanyName"].ToString();
                ddlState.SelectedValue = Dr["nStateID"].ToString();
                // The city list must be filled for the chosen state before ddlCity.SelectedValue
                // can match. The handler ignores its arguments, so nulls are passed.
                ddlState_SelectedIndexChanged(null, null);
                ddlCity.SelectedValue = Dr["nCityID"].ToString();
                txtuname.Text = Dr["sUserFirstName"].ToString();

                txtLine1.Text = Dr["sBuildingName"].ToString();
                txtArea.Text = Dr["sArea"].ToString();

                if (ds.Tables[1].Rows.Count > 0)
                {

                    // Rows with nItemID 6, 7 and 8 fill the phone, mobile and email boxes. Only
                    // the first match of each is used, and a missing item leaves its box
                    // unchanged.
                    DataRow[] dr1 = ds.Tables[1].Select("nItemID=6");
                    if (dr1.Count() > 0)
                    {
                        txtcnumber.Text = dr1[0]["sItemValue"].ToString();
                    }
                    DataRow[] dr2 = ds.Tables[1].Select("nItemID=7");
                    if (dr2.Count() > 0)
                    {
                        txtMobileNumber.Text = dr2[0]["sItemValue"].ToString();
                    }
                    DataRow[] dr3 = ds.Tables[1].Select("nItemID=8");
                    if (dr3.Count() > 0)
                    {
                        txtEmail.Text = dr3[0]["sItemValue"].ToString();
                    }
                }
            }
        }
    }
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedItem.Value);
        ddlCity.Focus();
    }
    protected void btnLater_Click(object sender, EventArgs e)
    {
        // Passing true to Redirect ends the response, so nothing after it runs.
        Session["IsReg"] = false;
        Response.Redirect("login.aspx", true);
    }
}
