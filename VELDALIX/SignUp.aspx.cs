/*
 * Runs a two-stage self sign-up page. In the verify stage the visitor enters an email and mobile.
 * btnVerify_Click checks them against the local database and the IMS service, and keeps the
 * service's XML answer as a DataSet in ViewState["ImsUserDetails"]. The mobile is confirmed by an
 * SMS code held in Session["authcodeFinal"]. The email is confirmed by a link whose GUID sits in
 * Session["VerificationId"], which UpdateTimer_Tick polls for. btnNext_Click opens the data stage
 * only after both confirmations are recorded in hidden fields and ViewState. btnsave_Click then
 * saves the company, sends the login details and records the IMS mapping, with hidden fields,
 * ViewState and session carrying the state between postbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Collections;
using System.Data;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using BLayer;
using System.Data.SqlClient;
using NLPWebService;
using MSCaptcha;
using System.Drawing;
using System.Web.UI.WebControls.WebParts;
using com.eldato.www;
using System.Xml;



public partial class SignUp : System.Web.UI.Page
{
    #region Class Variable

    /// <summary>
    /// setProperty fills Prop from the form, Save1415 consumes it, and sendmailsms later reads
    /// Prop.sCompanyId. setProperty must therefore run before both.
    /// </summary>
    clsCPfrmSignUp Prop = new clsCPfrmSignUp();
    BLayer.clsFillControl fillCtrl = new BLayer.clsFillControl();
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    clsCommonfunction clsComm = new clsCommonfunction();

    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// NLP sends the one-time-code SMS and the verification email. IMS is asked for existing user
    /// details during verification and receives the new account's data after a save.
    /// </summary>
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    IMSDalsanexIntegrationWebService IMS = new IMSDalsanexIntegrationWebService();
    /// <summary>
    /// Rebuilt in every Page_Load, postbacks included, so the email verification link always points
    /// at the folder this page is served from.
    /// </summary>
    string url;
   
    /// <summary>
    /// sFn and sdr hold the fn and dr query values. The query string is read only on first load, so
    /// ViewState carries them to later postbacks, where the save reads them.
    /// </summary>
    string sFn = "";
    string sdr = "";
    #endregion

    /// <summary>
    /// The master page can only be swapped before Init, so this runs in PreInit. The SAAS type
    /// comparison ignores case.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";

           
        }
    }
    #region Page Event

    protected void Page_Load(object sender, EventArgs e)
    {

        url = new Uri(Request.Url, ".").OriginalString;
        // Convert.ToString turns a missing ViewState entry into "", so both values are never null
        // after this.
        sFn = Convert.ToString(ViewState["sFn"]);
        sdr = Convert.ToString(ViewState["sdr"]);

        // Everything below runs on the first GET only. Postbacks keep control state and rely on
        // hidden fields, ViewState and session instead.
        if (!IsPostBack)
        {
            // The verify links start inert on the client. btnVerify_Click switches them to "return
            // true;" once the email and mobile pass the duplicate checks, and disableverify
            // switches them back.
            lnkbtnVerifymobile.Attributes.Add("onclick", "return false;");
            lnkbtnVerifyEmail.Attributes.Add("onclick", "return false;");
            hdnIsEmail.Value = "";
            hdnIsMobile.Value = "";
            hdnUserMobile.Value = "";
            hdnUserEmail.Value = "";
            // The hidden fields start empty. Later code reads "" as not verified, no selection, or
            // no availability result.
            hdnCompanyIDAvbl.Value = "";
            hdnKeyValue.Value = "";
                 // The timer stays off until a verification email has been sent, so no polling
                 // happens before a GUID exists in session.
                 UpdateTimer.Enabled = false;
                 // Clearing the verification GUID and code here means a code or link from an
                 // earlier visit in the same session cannot mark this attempt as verified.
                 Session.Remove("VerificationId");
                 Session["authcodeFinal"] = "";
                 // An empty string marks that no IMS answer has arrived yet. Readers check for
                 // both "" and null before casting to DataSet.
                 ViewState["ImsUserDetails"]="";
                 lnkbtnVerifyEmail.Attributes.Add("disabled", "disabled");
                 lnkbtnVerifymobile.Attributes.Add("disabled", "disabled");
                 lnkbtnVerifyEmail.Attributes.Add("style", "cursor:default");
                 lnkbtnVerifymobile.Attributes.Add("style", "cursor:default");
                 lnkbtnVerifyEmail.Style.Add("color", "Gray");
                 lnkbtnVerifymobile.Style.Add("color", "Gray");
            // For the "evrotec" SAAS type, the request must carry fn, dr and rn unless
            // SignUp=dalsaNexEVROTEC. rn must equal fn followed by dr, reversed. A failed check
            // redirects to messageReq.aspx before any control is filled.
            if (clsVersion.SAAStype().ToLower() == "evrotec")
            {
                tbStep.Visible = false;
                if (Request.QueryString["SignUp"] != "dalsaNexEVROTEC")
                {
                    if (Request.QueryString["fn"] == null || Request.QueryString["dr"] == null || Request.QueryString["rn"] == null)
                    {
                        Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
                        return;
                    }
                    sFn = Request.QueryString["fn"].ToString();
                    sdr = Request.QueryString["dr"].ToString();
                    ViewState["sFn"] = sFn;
                    ViewState["sdr"] = sdr;
                    // Worked example: fn "AB1" and dr "23" give s1 "AB123", and reversing it one
                    // character at a time builds s2 "321BA".
                    string s1 = sFn + sdr;
                    string s2 = "";
                    foreach (char ch in s1.Reverse())
                    {
                        string sCh;
                        sCh = ch.ToString();
                        s2 = s2 + sCh;
                    }
                    // Case is ignored on both sides, so rn "321ba" also matches s2 "321BA".
                    if (Request.QueryString["rn"].ToString().ToLower() != s2.ToString().ToLower())
                    {

                        Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
                        return;
                    }
                }
                
            }

            // The country, state and city lists are filled before DisplayMessage and the focus
            // call. The data-stage fields are then disabled until the verify stage is done.
            fillControls();
            
            DisplayMessage();
            txtEmail.Focus();
            Disableforsignup();
            

        }


    }
    #endregion 
    #region frominignup 
    /// <summary>
    /// Disables the data-stage inputs and buttons on the server side. enablesignup turns the same
    /// set back on, so a control added to one list needs adding to the other.
    /// </summary>
    private void Disableforsignup()
    {
                //disable fileds for new signup;
                btnsave.Enabled =false;
                btnCancel.Enabled =false;
                btnReset.Enabled =false;
                lbkbtnCheckComanyId.Enabled =false;
                trcheckterms.Visible=false;
                txtAnswer.Enabled = false;
                txtArea.Enabled = false;
                txtCompanyName.Enabled = false;
                txtCompanyId.Enabled = false;
                ddlTitle.Enabled = false;
                txtFirstName.Enabled = false;
                txtLastName.Enabled = false;
                txtmobile2.Enabled = false;
                txtEmail2.Enabled = false;
                txtOfficeNo.Enabled = false;
                txtBuildingNo.Enabled = false;
                txtBuildingName.Enabled = false;
                ddlCountry.Enabled = false;
                txtCountryCode.Enabled = false;
                ddlState.Enabled = false;
                ddlCity.Enabled = false;
                txtPin.Enabled = false;
                txtStdCode.Enabled = false;
                txtPhoneNo.Enabled = false;
                ddlSecreatQuestion.Enabled = false;
                txtAnswer.Enabled = false;
                txtPassword.Enabled = false;
                txtConfirmPass.Enabled = false;
    }


    #endregion

    #region Control events

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal in the built
    /// statements below. For example, O'Neil becomes O''Neil, and null becomes "".
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// The order of checks is terms box, captcha, company ID free, email unused, mobile unused.
    /// Only when all pass is the company saved. A failure in the last three falls through to the
    /// "Some Invalid Args" alert at the end, and a failure in the first two returns early with its
    /// own alert.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        bool isnewCompany = false;
        System.Guid ucomapantID = Guid.Empty;
        
        try
        {
            if (chkTermsConditions.Checked == false)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please Select Terms and Conditions before submission');", true);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
                return;
            }

            // ValidateCaptcha compares the typed text with the image and sets UserValidated, which
            // the next line reads.
            ccJoin.ValidateCaptcha(txtVerify.Text.Trim());
            if (!ccJoin.UserValidated)
            {

                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('The characters you have entered is not the same as shown in the image. Please try again.');", true);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
                return;
            }

          

            // CheckAvailability, IsExistEmailId and IsExistMobileno each return false when the
            // value is not yet taken. This is the same reading CompanyIDCheck uses.
            if (frmSignUp.CheckAvailability(txtCompanyId.Text) == false)
            {

                if (frmSignUp.IsExistEmailId(txtEmail.Text.Trim()) == false)
                {


                    if (frmSignUp.IsExistMobileno(txtMobile.Text.Trim()) == false)
                    {
                        
                   
                        try
                        {
                            // The button is disabled while saving. It is turned back on only on
                            // the paths that return the visitor to the form: a duplicate firm
                            // check, or a failure before the company was created.
                            btnsave.Enabled = false;
                            // Convert.ToInt16 in setProperty throws on an empty or non-numeric
                            // title, city, state, country or question value. The inner catch then
                            // re-enables the save button, because isnewCompany is still false.
                            setProperty();

                            // Builds the login address from the request host and application path
                            // with the scheme fixed to http. The email and the SMS both use it.
                            string sURL = "http://" + Request.Url.Authority + Request.ApplicationPath;
                            // With Action=Edit no save runs, isnewCompany stays false, and only
                            // the session clearing and client redirect below take place.
                            if (Request.QueryString["Action"] != "Edit")
                            {
                                bool chkicaiaccount = false;
                                // This check, and the one in sendmailsms, compares the SAAS type
                                // exactly, without lowering case.
                                if (clsVersion.SAAStype() == "evrotec")
                                {
                                    chkicaiaccount = frmSignUp.CheckAvailabilityForEVROTEC(sFn, sdr);
                                }
                                if (chkicaiaccount == false)
                                {
                                    // Save1415 reports whether a new company row was created and
                                    // hands back its GUID. The IMS bookkeeping below keys on that
                                    // GUID.
                                    isnewCompany = frmSignUp.Save1415(Prop, out ucomapantID);
                                }
                                else
                                {
                                    btnsave.Enabled = true;
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Firm ID And MemberShip Number already exists.');", true);
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
                                    return;

                                }
                            }
                            if (isnewCompany == true)
                            {
                                // Besides sending mail and SMS, sendmailsms stores the company and
                                // user IDs in session. The session is cleared a few lines later in
                                // either branch.
                                sendmailsms(sURL);
                                DataSet dsMain = new DataSet();
                                // Reuses the IMS answer saved by btnVerify_Click. Without one,
                                // dsMain stays an empty DataSet and the mapping block is skipped.
                                if (ViewState["ImsUserDetails"] != "" && ViewState["ImsUserDetails"] != null)
                                {
                                    dsMain = (DataSet)ViewState["ImsUserDetails"];

                                }
                                if (dsMain.Tables.Count > 0)
                                {
                                    int count;
                                    int newcount;
                                    int failedcount;
                                    // Three mapping cases are keyed on the Msg cell of table 0 and
                                    // the rows of table 1. With several "Existing Customer" rows,
                                    // the IDs come from the row the visitor picked, kept in
                                    // hdnKeyValue as "CompanyUserID,PersonID". For example,
                                    // "1203,55" gives IMSCompanyID 1203 and IMSPersonID 55. With a
                                    // single row, that row's IDs are used. With "New Customer",
                                    // IMS creates the company.
                                    if ((dsMain.Tables.Count) > 1 && dsMain.Tables[1].Rows.Count > 1 && dsMain.Tables[0].Rows[0]["Msg"].ToString() == "Existing Customer")
                                    {
                                        //Existing   mapped 
                                        count = 0;
                                        objMain.GetDataSet("insert into tblDalsanexIMSMapped(uCompID,DalsanexCompanyID,IMSCompanyID,IMSPersonID,Password,ISEmailVerified,ISMobileVerified,IsIMSMapped,ISCompanyNew) values('" + ucomapantID + "','" + SqlText(txtCompanyId.Text.Trim()) + "'," +  Convert.ToInt64(hdnKeyValue.Value.Split(',')[0]) + "," + Convert.ToInt64(hdnKeyValue.Value.Split(',')[1]) + ",'" + SqlText(txtPassword.Text) + "',0,0,0,0)");
                                        if (hdnKeyValue.Value != "")
                                        {
                                            // The count returned by IMS picks the status. 0 writes
                                            // IsImsIntegrated=0, while a positive count writes 3
                                            // and sets the verification and mapping flags on the
                                            // mapping row.
                                            count = IMS.UpdateEmailIdandMobileNoForMultipleCompany(Convert.ToInt64(hdnKeyValue.Value.Split(',')[0]), txtEmail2.Text.Trim(), txtmobile2.Text, txtPassword.Text, Convert.ToInt64(hdnKeyValue.Value.Split(',')[1]), txtCompanyId.Text.Trim());   


                                        }
                                        if (count == 0)
                                        {

                                            objMain.GetDataSet("update tblcompany set IsImsIntegrated=0 where ucompid='" + ucomapantID + "'", CommandType.Text);
                                        }
                                        else if (count > 0)
                                        {
                                            objMain.GetDataSet("update tblcompany set IsImsIntegrated=3 where ucompid='" + ucomapantID + "'", CommandType.Text);
                                            objMain.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1 where DalsanexCompanyID='" + SqlText(txtCompanyId.Text.Trim()) + "' and IMSCompanyID=" + Convert.ToInt64(hdnKeyValue.Value.Split(',')[0]) + "", CommandType.Text);
                                        }
                                    }

                                    else if (dsMain.Tables[0].Rows[0]["Msg"].ToString() == "Existing Customer" && dsMain.Tables[1].Rows.Count > 0)
                                    {
                                        //Existing In New Company
                                        newcount = 0;
                                        // Single-match case: the IMS IDs come from the only row of
                                        // table 1, not from hdnKeyValue. A positive update count
                                        // writes IsImsIntegrated=2.
                                        objMain.GetDataSet("insert into tblDalsanexIMSMapped(uCompID,DalsanexCompanyID,IMSCompanyID,IMSPersonID,Password,ISEmailVerified,ISMobileVerified,IsIMSMapped,ISCompanyNew) values('" + ucomapantID + "','" + SqlText(txtCompanyId.Text.Trim()) + "'," + Convert.ToInt64(dsMain.Tables[1].Rows[0]["CompanyUserId"].ToString()) + "," + Convert.ToInt64(dsMain.Tables[1].Rows[0]["PersonID"].ToString()) + ",'" + SqlText(txtPassword.Text) + "',0,0,0,0)");
                                        newcount = IMS.UpdateEmailIdandMobileNoForMultipleCompany(Convert.ToInt64(dsMain.Tables[1].Rows[0]["CompanyUserId"].ToString()), txtEmail2.Text.Trim(), txtmobile2.Text, txtPassword.Text, Convert.ToInt64(dsMain.Tables[1].Rows[0]["PersonID"].ToString()),txtCompanyId.Text.Trim());  
                                      
                                        if (newcount == 0)
                                        {
                                            objMain.GetDataSet("update tblcompany set IsImsIntegrated=0 where ucompid='" + ucomapantID + "'", CommandType.Text);
                                        }
                                        else if (newcount > 0)
                                        {
                                            objMain.GetDataSet("update tblcompany set IsImsIntegrated=2 where ucompid='" + ucomapantID + "'", CommandType.Text);
                                            objMain.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1 where DalsanexCompanyID='" + SqlText(txtCompanyId.Text.Trim()) + "' and IMSCompanyID=" + Convert.ToInt64(dsMain.Tables[1].Rows[0]["CompanyUserId"].ToString()) + "", CommandType.Text);
                                        }

                                    }
                                    // This check is separate from the two above rather than an
                                    // else branch, so the Msg cell is tested again independently.
                                    if (dsMain.Tables[0].Rows[0]["Msg"].ToString() == "New Customer")
                                    {
                                        //New Customer
                                        failedcount = 0;
                                        // A new-customer mapping row starts without IMS IDs and
                                        // with ISCompanyNew=1. IMSCompanyID is filled in only when
                                        // CreateNewCompany returns a positive value.
                                        objMain.GetDataSet("insert into tblDalsanexIMSMapped(uCompID,DalsanexCompanyID,Password,ISEmailVerified,ISMobileVerified,IsIMSMapped,ISCompanyNew) values('" + ucomapantID + "','" + SqlText(txtCompanyId.Text.Trim()) + "','" + SqlText(txtPassword.Text) + "',0,0,0,1)");
                                        // The address sent to IMS joins office number, building
                                        // number and building name with no separators. For
                                        // example, "12", "4" and "Tower" give "124Tower".
                                        failedcount = IMS.CreateNewCompany(txtCompanyName.Text, txtOfficeNo.Text + txtBuildingNo.Text + txtBuildingName.Text, txtArea.Text, ddlCity.SelectedItem.Value, txtPin.Text, txtStdCode.Text.Trim(), txtPhoneNo.Text.Trim(), txtEmail.Text.Trim(), txtMobile.Text, txtFirstName.Text.Trim(), "", txtLastName.Text.Trim(), txtPassword.Text, txtCompanyId.Text);  
                                    
                                        if (failedcount == 0)
                                        {
                                            objMain.GetDataSet("update tblcompany set IsImsIntegrated=0 where ucompid='" + ucomapantID + "'", CommandType.Text);
                                        }
                                        else if (failedcount > 0)
                                        {
                                            // A positive CreateNewCompany result is stored both as
                                            // the status change to 1 and as the mapping row's
                                            // IMSCompanyID.
                                            objMain.GetDataSet("update tblcompany set IsImsIntegrated=1 where ucompid='" + ucomapantID + "'", CommandType.Text);
                                            objMain.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1,IMSCompanyID=" + failedcount + " where DalsanexCompanyID='" + SqlText(txtCompanyId.Text.Trim()) + "'", CommandType.Text);
                                        }

                                    }
                                }
                            }

                            // Both branches do the same thing: empty and abandon the session, then
                            // ask the client to run Redirect().
                            if (clsVersion.SAAStype().ToLower() == "evrotec")
                            {
                                Session.RemoveAll(); Session.Abandon(); ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Redirect();", true);
                            }
                            else
                            {
                                Session.RemoveAll(); Session.Abandon(); ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Redirect();", true);
                            }
                        }
                        
                        catch (Exception)
                        {
                            
                            // If the company row already exists when an error occurs, it is marked
                            // IsImsIntegrated=5 and the visitor is still redirected. Otherwise the
                            // form is re-opened for another try.
                            if (isnewCompany == true)
                            {
                                
                                objMain.GetDataSet("update tblcompany set IsImsIntegrated=5 where ucompid='" + ucomapantID + "'", CommandType.Text);
                             
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Redirect();", true);
                            }
                            else
                            {
                                btnsave.Enabled = true;
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
                            }
                        }
                        // Returning here keeps the "Some Invalid Args" alert for the cases where
                        // one of the three availability checks found a duplicate.
                        return;
                    }
                }
            }

            lblAvailable.Text = "";
            txtVerify.Text = "";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Some Invalid Args. Please fill correct details');", true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
        }
        catch (Exception ex)
        {
            // Errors outside the inner save block, such as from the captcha or availability
            // lookups, show the exception text in lblMessage.
            lblAvailable.Text = "";
            lblMessage.Text = ex.Message.ToString();
        }
    }

    /// <summary>
    /// Picks one of two HTML templates by SAAS type and replaces its #…# placeholders with form
    /// values. The tokens, including "#ComapnyName#", must match the template text exactly. It also
    /// records the new account in session, then sends the email and the SMS.
    /// </summary>
    private void sendmailsms(string sURL)
    {

        //// Email Send;
        string sEmailBody = "";
        if (clsVersion.SAAStype() == "evrotec")
        {
            sEmailBody = "<table width=\"600\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"background-color:#006baf; height:530px; padding:9px;\">   <tr>     <td><table width=\"583\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\"  style=\"background-color:#fff; height:534px; padding-left:18px; padding-right:25px; padding-top:29px; padding-bottom:15px;\">   <tr>     <td valign=\"top\"><table width=\"541\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">   <tr>    <td style=\"height:34px; border-bottom:#d1d1d1 1px solid;\"><span style=\"font-family:Arial, Helvetica, sans-serif; color:#F90; font-size:30px; font-weight:bold;\"><em>EVROTEC-</em></span><span style=\" font-family:'Arial Black', Gadget, sans-serif; color:#006baf; font-size:30px; font-weight:bold;\">XB</span><span style=\"font-family:Arial, Helvetica, sans-serif; color:#00; font-size:30px; font-weight:bold;\">RL</span></td>   </tr>  <tr>     <td style=\"font-family:Arial, Helvetica, sans-serif; color:#333; font-size:13px;\"><p><br />         <br />         Dear <span>#UserName#</span> (<span>#ComapnyName#</span>),<br />     </p>      <p>Thank you for signing up with us. Your new account has been setup and you can now login to our client area using the details below.<br />         <br />       </p>       <p style=\"border:dashed 1px #999; padding:5px; background-color:#EEE; width:356px;\"><strong>Company ID  :</strong> #CompanyID# <br />          <strong>User ID          :</strong> #UserID#<br />          <strong>Password      :</strong> #Password#</p>       <p><br />         To login, visit : <a href=\"#URL#\" target=\"_blank\">#URL#</a><br />         <br />         <br /> <br />         If you have any comments/questions/queries or required any help related with dalsaNex, please contact our support team in the below given details.</p>                   <p><strong>Phone  :</strong> +00-000-0000000 (Multi Lines)<br />         <strong>Email   :</strong> support@vendor.example</p>       <p>        <br />       </p></td>   </tr>   <tr>     <td style=\"height:34px; border-top:#d1d1d1 1px solid; padding-top:15px;\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">       <tr>         <td width=\"12%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\"><img src=\"http://www.vendor.example/images/logosml.jpg\" alt=\"\" width=\"55\" height=\"56\" /></td>         <td width=\"57%\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\">Developed and Promoted by<br />           <span style=\"font-family:Arial, Helvetica, sans-serif; color:#065c93; font-size:15px;\"><strong>K.D.K. Softwares (India) Pvt. Ltd.</strong></span><br /> (An ISO 9001:2000 Certified IT Company)</td>         <td width=\"31%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:12px;\"><a href=\"http://www.vendor.example/\" target=\"_blank\">www.vendor.example</a></td>       </tr>     </table></td>   </tr> </table> &nbsp;</td>   </tr> </table> </td>   </tr> </table> ";
        }
        else
        {
            sEmailBody = "<table width=\"600\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"background-color:#006baf; height:530px; padding:9px;\">   <tr>     <td><table width=\"583\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\"  style=\"background-color:#fff; height:534px; padding-left:18px; padding-right:25px; padding-top:29px; padding-bottom:15px;\">   <tr>     <td valign=\"top\"><table width=\"541\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">   <tr>    <td style=\"height:34px; border-bottom:#d1d1d1 1px solid;\"><span style=\"font-family:Arial, Helvetica, sans-serif; color:#F90; font-size:30px; font-weight:bold;\"><em>e</em></span><span style=\" font-family:'Arial Black', Gadget, sans-serif; color:#006baf; font-size:30px; font-weight:bold;\">XB</span><span style=\"font-family:Arial, Helvetica, sans-serif; color:#00; font-size:30px; font-weight:bold;\">ace</span></td>   </tr>  <tr>     <td style=\"font-family:Arial, Helvetica, sans-serif; color:#333; font-size:13px;\"><p><br />         <br />         Dear <span>#UserName#</span> (<span>#ComapnyName#</span>),<br />     </p>      <p>Thank you for signing up with us. Your new account has been setup and you can now login to our client area using the details below.<br />         <br />       </p>       <p style=\"border:dashed 1px #999; padding:5px; background-color:#EEE; width:356px;\"><strong>Company ID  :</strong> #CompanyID# <br />          <strong>User ID          :</strong> #UserID#<br />          <strong>Password      :</strong> #Password#</p>       <p><br />         To login, visit : <a href=\"#URL#\" target=\"_blank\">#URL#</a><br />         <br />         <br /> <br />         If you have any comments/questions/queries or required any help related with dalsaNex, please contact our support team in the below given details.</p>                   <p><strong>Phone  :</strong> +00-000-0000000 (Multi Lines)<br />         <strong>Email   :</strong> support@vendor.example</p>       <p>        <br />       </p></td>   </tr>   <tr>     <td style=\"height:34px; border-top:#d1d1d1 1px solid; padding-top:15px;\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">       <tr>         <td width=\"12%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\"><img src=\"http://www.vendor.example/images/logosml.jpg\" alt=\"\" width=\"55\" height=\"56\" /></td>         <td width=\"57%\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\">Developed and Promoted by<br />           <span style=\"font-family:Arial, Helvetica, sans-serif; color:#065c93; font-size:15px;\"><strong>K.D.K. Softwares (India) Pvt. Ltd.</strong></span><br /> (An ISO 9001:2000 Certified IT Company)</td>         <td width=\"31%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:12px;\"><a href=\"http://www.vendor.example/\" target=\"_blank\">www.vendor.example</a></td>       </tr>     </table></td>   </tr> </table> &nbsp;</td>   </tr> </table> </td>   </tr> </table> ";
        }


        // Replace substitutes every occurrence, so #URL#, which appears twice in the template, is
        // filled in both places.
        sEmailBody = sEmailBody.Replace("#UserName#", (txtFirstName.Text.Trim() + " " + txtLastName.Text.Trim()));
        sEmailBody = sEmailBody.Replace("#ComapnyName#", txtCompanyName.Text);
        sEmailBody = sEmailBody.Replace("#CompanyID#", txtCompanyId.Text);
        sEmailBody = sEmailBody.Replace("#UserID#", txtUserName.Text);
        sEmailBody = sEmailBody.Replace("#Password#", txtPassword.Text);
        sEmailBody = sEmailBody.Replace("#URL#", sURL);
        // CompID must be set before the UserID lookup on the next line but one, because that
        // lookup reads it back from session. CompID32 is looked up from the typed company ID.
        Session["CompID"] = Prop.sCompanyId;
        Session["CompID32"] = frmSignUp.getCompanyId(txtCompanyId.Text);
        Session["UserID"] = frmSignUp.getUserId(Session["CompID"].ToString(), "Administrator");


        // The details go to txtEmail, the address entered in the verify stage, not txtEmail2.
        clsComm.SendEmail("User Information", sEmailBody, txtEmail.Text);

        //SMS Send;
        string sSMS = "Your Login Information is - Company ID: " + txtCompanyId.Text + " User Name: " + txtUserName.Text + " Password: " + txtPassword.Text + " visit :" + sURL + "?" + txtCompanyId.Text;


        clsComm.SendSMS(txtMobile.Text, sSMS, "GALNELIO");
    }

    /// <summary>
    /// Clears the fields, then redirects to the same absolute URL. The redirect starts a fresh GET,
    /// so Page_Load reruns its first-load setup, including the fn/dr/rn check for the "evrotec"
    /// type.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        txtCompanyName.Text = "";
        txtCompanyId.Text = "";
        ddlTitle.SelectedValue = "0";
        txtFirstName.Text = "";
        txtLastName.Text = "";
         txtOfficeNo.Text = "";
        txtBuildingNo.Text = "";
        txtBuildingName.Text = "";
        txtArea.Text = "";
        ddlCountry.SelectedValue = "0";
        txtCountryCode.Text = "";
        ddlState.SelectedValue = "0";
        ddlCity.SelectedValue = "0";
        txtPin.Text = "";
        txtStdCode.Text = "";
        txtPhoneNo.Text = "";
        ddlSecreatQuestion.SelectedValue = "0";
        txtAnswer.Text = "";
        txtPassword.Text = "";
        txtConfirmPass.Text = "";
        txtVerify.Text = "";
        chkTermsConditions.Checked = false;
        lblAvailable.Text = "";
        lblIsEmailId.Text = "";
        lblIsmobileNo.Text = "";
        lblMessage.Text = "";
        lblmsg.Text = "";
        Response.Redirect(Request.Url.AbsoluteUri.ToString());

    }
    /// <summary>
    /// Returns true when the email is unused and copies it into the user name. On a duplicate it
    /// shows the message row and clears the user name. companyid is set to "" only on the true
    /// path.
    /// </summary>
    private bool isEmailExist(ref string companyid)
    {
        txtVerify.Text = "";

        if (frmSignUp.IsExistEmailId(txtEmail.Text) == false)
        {
            txtUserName.Text = txtEmail.Text;
            lblIsEmailId.Text = "";
            trEmail.Visible = false;
            companyid = "";
            return true;
        }
        else
        {
            lblIsEmailId.Text = "Email ID already exists ,please enter new Email ID.";
            lblIsEmailId.ForeColor = Color.Red;
            txtUserName.Text = "";
            trEmail.Visible = true;

            return false;
        }
    }
    /// <summary>
    /// The stored procedure returns two tables. btnVerify_Click reads table 0 as rows already using
    /// the email and table 1 as rows already using the mobile, and shows column 1 of the first row
    /// as the company named in its message.
    /// </summary>
    protected DataSet verifymobileemail()
    {
        DataSet dsMain = new DataSet();
        Hashtable hashSave = new Hashtable();
        hashSave.Add("Action", "findemailmobile");
        hashSave.Add("EmailID", txtEmail.Text.ToString().Trim());
        hashSave.Add("MobileNo", txtMobile.Text.ToString().Trim());
        dsMain = objMain.GetDataSet("spISExistEmailMobile", CommandType.StoredProcedure, hashSave);
        return dsMain;
    }
    /// <summary>
    /// Returns true when the mobile number is unused. The error row is shown only on a duplicate.
    /// </summary>
    private bool ismobileExist()
    {
        txtVerify.Text = "";

        if (frmSignUp.IsExistMobileno(txtMobile.Text) == false)
        {
            lblIsmobileNo.Text = "";
            trMobile.Visible = false;
            return true;
        }
        else
        {
            lblIsmobileNo.Text = "Mobile No. already exists ,please enter new Mobile No.";
            lblIsmobileNo.ForeColor = Color.Red;
            trMobile.Visible = true;

            return false;
        }
    }
    /// <summary>
    /// Needs Session["CompID32"] and Session["UserId"] to be set. If either is missing, ToString
    /// throws. The year, product, return count and sub-user count are fixed values passed to
    /// spRegistrationOnline.
    /// </summary>
    protected void DefaultReg() ///To make Transaction / no of return / default bank etc.. in other table;
    {
        Hashtable hashSave = new Hashtable();
        hashSave.Add("Action", "Save");
        hashSave.Add("CompanyId", txtCompanyId.Text);
        hashSave.Add("uCompID", Session["CompID32"].ToString());
        hashSave.Add("sFinYear", "2014");
        hashSave.Add("ProdectId", "1");
        hashSave.Add("NoOfReturn", "10");
        hashSave.Add("NoofSubUsers", "0");
        hashSave.Add("InsertUserId", Session["UserId"].ToString());
        clsDBOperation dbOperation = new clsDBOperation();
       
        dbOperation.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, hashSave);
    }

    /// <summary>
    /// Refills states for the chosen country. When the IMS answer is an existing customer, it
    /// preselects the state and city by display text from the first row of table 1, where a name
    /// not in the list leaves index -1. It then sets the country code and PIN validator, and
    /// disables on the client any list that already has a selection.
    /// </summary>
    protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
    {
        fillCtrl.fillStates(ddlState, ddlCountry.SelectedItem.Value);
        
        

        DataSet Dsuser = new DataSet();
        if (ViewState["ImsUserDetails"] != null && ViewState["ImsUserDetails"] != "")
        {
            Dsuser = (DataSet)ViewState["ImsUserDetails"];
            // Rows[0] of table 0 is read without a row-count check, so an IMS table 0 with no rows
            // throws here.
            if (Dsuser.Tables.Count > 0 && Dsuser.Tables[0].Rows[0]["Msg"].ToString()=="Existing Customer")
            {
                ddlState.SelectedIndex = ddlState.Items.IndexOf(ddlState.Items.FindByText(Convert.ToString(Dsuser.Tables[1].Rows[0]["StateName"])));
                fillCtrl.fillDistrict(ddlCity, this.ddlState.SelectedItem.Value);
                ddlCity.SelectedIndex = ddlCity.Items.IndexOf(ddlCity.Items.FindByText(Convert.ToString(Dsuser.Tables[1].Rows[0]["CityName"])));
            }
        }
     



        // For India the PIN validator demands exactly six digits. "400001" passes and "40001"
        // fails. Other countries turn the validator off and clear the code.
        if (ddlCountry.SelectedItem.Text.ToUpper() == "INDIA")
        {
            txtCountryCode.Text = "+91";
            RegularExpressionValidator2.Enabled = true;
            ValidatorCalloutExtender20.Enabled = true;
            RegularExpressionValidator2.ValidationExpression = @"^(\d{6}$)";
        }
        else
        {
            RegularExpressionValidator2.Enabled = false;
            ValidatorCalloutExtender20.Enabled = false;
            txtCountryCode.Text = "";

        }
        txtVerify.Text = "";
        // These "disabled" attributes act only in the browser. The lists stay Enabled on the
        // server.
        if (ddlCountry.SelectedIndex > 0)
        {
            ddlCountry.Attributes.Add("disabled", "disabled");
        }
        if (ddlState.SelectedIndex  > 0)
        {
            ddlState.Attributes.Add("disabled", "disabled");
        }
        if (ddlCity.SelectedIndex > 0)
        {
            ddlCity.Attributes.Add("disabled", "disabled");
        }
    }
    /// <summary>
    /// Called with null arguments from fillControls as well as on a real change. It reads only the
    /// current state selection.
    /// </summary>
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
       
        fillCtrl.fillDistrict(ddlCity, this.ddlState.SelectedItem.Value);
        txtVerify.Text = "";
    }

    /// <summary>
    /// Clears the form, ends the session and redirects to Default.aspx with endResponse false, so
    /// the rest of the page lifecycle still runs after the redirect is queued.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        txtCompanyName.Text = "";
        txtCompanyId.Text = "";
        ddlTitle.SelectedValue = "0";
        txtFirstName.Text = "";
        txtLastName.Text = "";
        txtMobile.Text = "";
        txtEmail.Text = "";
        txtOfficeNo.Text = "";
        txtBuildingNo.Text = "";
        txtBuildingName.Text = "";
        txtArea.Text = "";
        ddlCountry.SelectedValue = "0";
        txtCountryCode.Text = "";
        ddlState.SelectedValue = "0";
        ddlCity.SelectedValue = "0";
        txtPin.Text = "";
        txtStdCode.Text = "";
        txtPhoneNo.Text = "";
        ddlSecreatQuestion.SelectedValue = "0";
        txtAnswer.Text = "";
        txtUserName.Text = "";
        txtPassword.Text = "";
        txtConfirmPass.Text = "";
        txtVerify.Text = "";
        chkTermsConditions.Checked = false;
        Session.RemoveAll();
        Session.Abandon();
        Response.Redirect("Default.aspx", false);
      
    }

    protected void lbkbtnCheckComanyId_Click(object sender, EventArgs e)
    {
        CompanyIDCheck();
    }
    /// <summary>
    /// CheckAvailability returning false means the ID is free. The result goes into lblAvailable
    /// and into hdnCompanyIDAvbl as "1" for free or "0" for taken.
    /// </summary>
    private void CompanyIDCheck()
    {
        if (frmSignUp.CheckAvailability(txtCompanyId.Text) == false)
        {
            lblAvailable.Text = "Company ID Available";
            lblAvailable.ForeColor = Color.Green;
            hdnCompanyIDAvbl.Value = "1";
        }
        else
        {
            lblAvailable.Text = "Company ID already exists, please enter new ID. ";
            lblAvailable.ForeColor = Color.Red;
            hdnCompanyIDAvbl.Value = "0";
        }

        txtVerify.Text = "";
        trCheck.Visible = true;
    }


    #endregion

    #region Fill Controls
    /// <summary>
    /// Order matters. The country list must exist before the country handler fills states, and
    /// states must exist before the state handler fills cities. The handlers ignore their null
    /// arguments.
    /// </summary>
    private void fillControls()
    {
        fillCtrl.FillSecreatQuestion(ddlSecreatQuestion);
        fillCtrl.fillCountry(ddlCountry);
        ddlCountry_SelectedIndexChanged(null, null);
        ddlState_SelectedIndexChanged(null, null);
    }

    #endregion

    #region Set and Get Property
    /// <summary>
    /// Copies the form into Prop for Save1415. The password is stored through
    /// clsAdminUsers.PasswordEncrypt. The "evrotec" type carries sFn and sdr as FID and MID, and
    /// other types send empty ones.
    /// </summary>
    void setProperty()
    {
        //For New Company
        Prop.sCompanyId = txtCompanyId.Text;
        Prop.sCompanyName = txtCompanyName.Text;
        // The office value joins three fields with single spaces. For example, office "12",
        // building name "Tower" and building number "4" give "12 Tower 4".
        Prop.sOfficeNo = txtOfficeNo.Text + " " + txtBuildingName.Text + " " + txtBuildingNo.Text;
        Prop.Title = Convert.ToInt16(ddlTitle.SelectedValue);
        Prop.sBuildingName = txtBuildingName.Text;
        Prop.sBuildingNo = txtBuildingNo.Text;
        Prop.sArea = txtArea.Text;
        Prop.nCityID = Convert.ToInt16(ddlCity.SelectedValue);
        Prop.nStateID = Convert.ToInt16(ddlState.SelectedValue);
        Prop.nCountryID = Convert.ToInt16(ddlCountry.SelectedValue);
        Prop.CountryCode = txtCountryCode.Text;
        Prop.sPIN = txtPin.Text;
        Prop.STDCode = txtStdCode.Text;
        Prop.sPhone = txtPhoneNo.Text;
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            Prop.FID = sFn;
            Prop.MID = sdr;
            Prop.CompanyType = "EVROTEC";
        }
        else
        {
            Prop.CompanyType = "GALNELIO"; Prop.FID = ""; Prop.MID = "";
        }


        //For New User
        Prop.sUserFirstName = txtFirstName.Text;
        Prop.sUserLastName = txtLastName.Text;
        Prop.sLoginId = txtUserName.Text;
        Prop.sPassword = clsAdminUsers.PasswordEncrypt(txtPassword.Text);
        Prop.nScrQestionId = Convert.ToInt16(ddlSecreatQuestion.SelectedValue);
        Prop.sScrAnswer = txtAnswer.Text;
        Prop.sMobile = txtMobile.Text;
        Prop.sEmail = txtEmail.Text;
        Prop.UserType = "Administrator"; 
        
    }



    /// <summary>
    /// Copies a clsCPfrmNewCompany back into the form fields. The city is selected before its state
    /// and country.
    /// </summary>
    void getProperty(clsCPfrmNewCompany Prop)
    {
        txtCompanyId.Text = Prop.sCompanyId;
        txtCompanyName.Text = Prop.sCompanyName;
        txtBuildingName.Text = Prop.sBuildingName;
        txtBuildingNo.Text = Prop.sBuildingNo;
        txtArea.Text = Prop.sArea;
        ddlCity.SelectedValue = Convert.ToString(Prop.nCityID);
        ddlState.SelectedValue = Convert.ToString(Prop.nStateID);
        ddlCountry.SelectedValue = Convert.ToString(Prop.nCountryID);
        txtPin.Text = Prop.sPIN;
    }

    #endregion

    #region Supporting Function
    /// <summary>
    /// Only Mesg=Save shows a text, taken from the Message resource. Any other value blanks the
    /// label, and no Mesg leaves it as it was.
    /// </summary>
    private void DisplayMessage()
    {
        if (Request.QueryString["Mesg"] != null)
        {
            string sMesg = Request.QueryString["Mesg"].ToString();
            switch (sMesg)
            {
                case "Save":
                    lblMessage.Text = Resources.Message.Save;
                    break;
                default:
                    lblMessage.Text = string.Empty;
                    break;
            }
        }

    }

    #endregion

    #region CaptchaMethods
    /// <summary>
    /// Has no body, so a click only causes a postback.
    /// </summary>
    protected void lnlbtnCaptch_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {

    }
    #endregion


    #region 14-15  Methods
    #region back button for selection of single login
    /// <summary>
    /// Returns from the data stage to the verify stage by switching the two panels' inline styles,
    /// and blanks every message label.
    /// </summary>
    protected void btnBackMain_Click(object sender, EventArgs e)
    {
        divdata.Attributes.Add("style", "display:none");
        divverify.Attributes.Add("style", "display:block");
        divverify.Attributes.Add("style", "height:340px;");
        lblAvailable.Text = "";
        lblIsEmailId.Text = "";
        lblIsmobileNo.Text="";
        lblMessage.Text = "";
        lblmsg.Text="";
    }
    #endregion
    #region One time password
    /// <summary>
    /// Draws four bytes from RNGCryptoServiceProvider and maps them into 100..9998 (100 plus a
    /// remainder of 0..9898). Codes can therefore be three or four digits.
    /// </summary>
    private static string GenerateOtp()
    {
        byte[] bytes = new byte[4];
        using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
        {
            rng.GetBytes(bytes);
        }
        // Worked example: bytes reading as 20000 give 20000 % 9899 = 202, and the code is 302.
        return (100 + (int)(BitConverter.ToUInt32(bytes, 0) % 9899)).ToString();
    }
    #endregion
    #region lnkbtnVerifymobile
    /// <summary>
    /// Each click makes a new code, replacing any earlier one in session, and texts it to the typed
    /// mobile. Confirm() is then run on the client. Any exception, including from the SMS service,
    /// is swallowed with no message.
    /// </summary>
    protected void lnkbtnVerifymobile_Click(object sender, EventArgs e)
    {
       
        try
        {
            imgMobile.Attributes.Add("style", "display:none");
            lnkbtnVerifymobile.Attributes.Add("style", "display:block");
            Session["authcodeFinal"] = "";
            lblmsg.Text = "";
            string authcode = GenerateOtp();
            Session["authcodeFinal"] = authcode;
            string msg = "Your One Time Password (OTP) is " + authcode + " -GALNELIO Software"; 
            NLP.SendSMS(msg, txtMobile.Text, "YOUR_SMS_TEMPLATE_ID");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(),"script", "Confirm();", true);
        }
        catch (Exception)
        { 
        
        }
      


    }
    #endregion
    #region lbResendCode
    protected void lbResendCode_Click(object sender, EventArgs e)
    {

        try
        {
            string authcode;
            // A resend reuses the pending code, so a code the visitor already received stays
            // valid. A new code is made only when none is pending.
            if (Session["authcodeFinal"] == null || Convert.ToString(Session["authcodeFinal"]) == "")
            {
                authcode = GenerateOtp();
                Session["authcodeFinal"] = authcode;
            }
            else
            {
                authcode = Convert.ToString(Session["authcodeFinal"]);
            }
            string msg = "Your One Time Password (OTP) is " + authcode + " -GALNELIO Software";
            NLP.SendSMS(msg, txtMobile.Text, "YOUR_SMS_TEMPLATE_ID");
            lblmsg.Text = "Code has been resent to your mobile number.";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm();", true);
             
        }
        catch
        {
            
          
        }

    }
    #endregion
    #region btnback_Click
    /// <summary>
    /// Emptying the stored code means btnsubmit_Click cannot accept any input until a new code is
    /// requested.
    /// </summary>
    protected void btnback_Click(object sender, EventArgs e)
    {
        txtauthenticationcode.Text = "";
        Session["authcodeFinal"] = "";
       
    }
    #endregion
    #region btnsubmit_Click
    /// <summary>
    /// A code matches only if one is pending and equals the trimmed input. The non-empty test stops
    /// an empty session value from matching an empty box.
    /// </summary>
    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        string sCode = Convert.ToString(Session["authcodeFinal"]);
        if (sCode != "" && sCode == txtauthenticationcode.Text.Trim())
        {
            lnkbtnVerifymobile.Attributes.Add("disabled", "disabled");
            lnkbtnVerifymobile.Attributes.Add("style", "display:none");
            imgMobile.Attributes.Add("style", "display:block");
            Session["authcodeFinal"] = "";
            ViewState["Mobile"] = txtMobile.Text.Trim();
            // Records the verified number as "1,<mobile>", for example "1,9876543210".
            // UpdateTimer_Tick and btnNext_Click compare it with the current text, so editing the
            // number afterwards undoes the verified state.
            hdnIsMobile.Value = "1" + "," + txtMobile.Text.Trim();
        }
        else
        {
            lblmsg.Text = "Incorrect code. Please try again or request a new one."; 
            
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm();", true);
        }
        // The input is cleared on both paths, so a failed try starts from an empty box.
        txtauthenticationcode.Text = "";
    }
    #endregion
    #region Email Verification
    /// <summary>
    /// Creates a new GUID per request and mails a link carrying it and the email to
    /// EmailConfirmation1415.aspx. It then starts UpdateTimer, which watches tblemailverify for
    /// that GUID.
    /// </summary>
    protected void lnkbtnVerifyEmail_Click(object sender, EventArgs e)
    {
       
       
        try
        {
            System.Guid verificationId = System.Guid.NewGuid();
            Session["VerificationId"] = verificationId;
            string sURL = url + "EmailConfirmation1415.aspx?UID=" + verificationId + "&EmailID=" + txtEmail.Text.Trim() + "";
            string sBody = string.Format("<a href=\"{0}\">click here To verify Your Email ID</a>", sURL);
            NLP.SendEmail("no-reply@vendor.example", txtEmail.Text, "Verification Email ID", sBody);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm1();", true);
            UpdateTimer.Enabled = true;
            lnkbtnVerifyEmail.Attributes.Add("style", "display:block");
            imgEmail.Attributes.Add("style", "display:none");
            Session["authcodeFinal"] = "";
        }
        catch
        {

           
        }

        
    }
    #endregion
    #region btnResendlink
    /// <summary>
    /// Resends a link with the GUID already in session. Without a prior lnkbtnVerifyEmail_Click,
    /// Session["VerificationId"] is null and ToString throws.
    /// </summary>
    protected void btnResendlink_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm1();", true);
        System.Guid verificationId = new Guid(Session["VerificationId"].ToString());
        string sURL = url + "EmailConfirmation1415.aspx?UID=" + verificationId + "&EmailID=" + txtEmail.Text.Trim() + "";
        string sBody = string.Format("<a href=\"{0}\">click here To verify Your Email ID</a>", sURL);
        NLP.SendEmail("no-reply@vendor.example", txtEmail.Text, "Verification Email ID", sBody);
    }

    protected void btnBackEmail_Click(object sender, EventArgs e)
    { 
        
    }
    #endregion
    #region UpdateTimer_Tick
    /// <summary>
    /// Each tick redraws the verify links and tick images from hdnIsMobile and hdnIsEmail, then
    /// polls tblemailverify for the pending GUID. The timer is switched off only when hdnIsEmail
    /// already holds "1" and the current email.
    /// </summary>
    protected void UpdateTimer_Tick(object sender, EventArgs e)
    {
        // The value has the form "1,<mobile>", and the second part must equal the current text
        // exactly, without trimming, for the mobile to count as verified.
        if (hdnIsMobile.Value != "" && hdnIsMobile.Value != null && hdnIsMobile.Value.Split(',')[0] == "1" && hdnIsMobile.Value.Split(',')[1] == txtMobile.Text)//verified right mobile no
        {
            imgMobile.Attributes.Add("style", "display:block");
            lnkbtnVerifymobile.Attributes.Add("style", "display:none");
        }
        else
        {
            if (Session["authcodeFinal"] != "")
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm();", true);
            }
            imgMobile.Attributes.Add("style", "display:none");
            lnkbtnVerifymobile.Attributes.Add("style", "display:block");
            lnkbtnVerifymobile.Attributes.Remove("disabled");
            lnkbtnVerifymobile.Style.Add("font-family", "Arial");
            lnkbtnVerifymobile.Style.Add("font-size", "small");
        }
       

        // Same rule for email. Once this holds, the timer is disabled, so polling stops one tick
        // after the email is confirmed.
        if (hdnIsEmail.Value != "" && hdnIsEmail.Value != null && hdnIsEmail.Value.Split(',')[0] == "1" && hdnIsEmail.Value.Split(',')[1] == txtEmail.Text)//verifiedbutton
        {
            imgEmail.Attributes.Add("style", "display:block");
            lnkbtnVerifyEmail.Attributes.Add("style", "display:none");
            UpdateTimer.Enabled = false;//verified right email
        }
        else
        {
            imgEmail.Attributes.Add("style", "display:none");
            lnkbtnVerifyEmail.Attributes.Add("style", "display:block");
            lnkbtnVerifyEmail.Attributes.Remove("disabled");
            lnkbtnVerifyEmail.Style.Add("font-family", "Arial");
            lnkbtnVerifyEmail.Style.Add("font-size", "small");
        }

        //Verified email in case of resend verification code


        DataTable dstemail = new DataTable();
        clsDBOperation dbOperation = new clsDBOperation();
        // A row in tblemailverify with the session GUID is taken as the email being confirmed. The
        // row is set to validate=1 and the email is recorded as verified in ViewState and
        // hdnIsEmail.
        if (Session["VerificationId"] != null && Session["VerificationId"] != "")
        {
            System.Guid verificationId = new Guid(Session["VerificationId"].ToString());
            dstemail = dbOperation.GetDataTable("select uid from tblemailverify where  uid='" + verificationId + "'");
            if (dstemail.Rows.Count > 0)
            {
                if (verificationId.ToString() == dstemail.Rows[0][0].ToString())
                {
                    dbOperation.GetDataTable("update  tblemailverify set validate=1 where  uid='" + verificationId + "'");

                    int oneCount = 1;
                    if (oneCount == 1)
                    {
                        lnkbtnVerifyEmail.Attributes.Add("disabled", "disabled"); 

                        lnkbtnVerifyEmail.Attributes.Add("style", "display:none");
                        imgEmail.Attributes.Add("style", "display:block");
                        ViewState["Email"] = txtEmail.Text.Trim();
                        hdnIsEmail.Value = "1" + "," + txtEmail.Text.Trim();
                    }
                }
            }
        }
    }
    #endregion
    #region ConvertXMLToDataSet
    /// <summary>
    /// Parses the IMS XML reply into a DataSet. A null XmlResolver keeps the reader from fetching
    /// external resources named in the XML. Any parse error returns null, and the finally block
    /// closes the reader on both paths.
    /// </summary>
    public DataSet ConvertXMLToDataSet(string xmlData)
    {
        StringReader stream = null;
        XmlTextReader reader = null;
        try
        {
            DataSet xmlDS = new DataSet();
            stream = new StringReader(xmlData);

            // operate on the stream

            reader = new XmlTextReader(stream);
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
    #endregion
    #region btnVerify_Click
    /// <summary>
    /// Checks the email and mobile first in the local database. Only when neither is in use does it
    /// ask IMS, store the answer, unlock the verify links and show Next. Either duplicate locks the
    /// links and offers login instead.
    /// </summary>
    protected void btnVerify_Click(object sender, EventArgs e)
    {
        try
        {
            lnkbtnVerifymobile.Attributes.Add("onclick", "return true;");
            lnkbtnVerifyEmail.Attributes.Add("onclick", "return true;");
            lnkbtnVerifyEmail.Style.Add("color", "#0066cc");
            lnkbtnVerifymobile.Style.Add("color", "#0066cc");
            btnLogin.Visible = false;
            btnNext.Visible = false;
            if (txtMobile.Text.ToString().Trim() != "" && txtEmail.Text.ToString().Trim() != "")
            {
                DataSet dstemailmobile = new DataSet();
                dstemailmobile = verifymobileemail();

                // Both tables are checked independently, so a visitor with both values taken sees
                // both messages.
                if (dstemailmobile.Tables[0].Rows.Count > 0)
                {
                    lblIsEmailId.Text = "Email ID is already used  in  '" + dstemailmobile.Tables[0].Rows[0][1].ToString() + "'  company";
                    lblIsEmailId.ForeColor = Color.Red;
                    trMobile.Visible = true;
                    btnLogin.Visible = true;
                    btnVerify.Visible = false;
                    disableverify();

                }
                if (dstemailmobile.Tables[1].Rows.Count > 0)
                {
                    lblIsmobileNo.Text = "Mobile No. is already used  in  '" + dstemailmobile.Tables[1].Rows[0][1].ToString() + "'  company";
                    lblIsmobileNo.ForeColor = Color.Red;
                    trMobile.Visible = true;
                    btnLogin.Visible = true;
                    btnVerify.Visible = false;
                    disableverify();
                }
                if (dstemailmobile.Tables[0].Rows.Count == 0 && dstemailmobile.Tables[1].Rows.Count == 0)
                {
                    //Check ims


                    string EverythingOK = IMS.GetUserDetails(txtEmail.Text.Trim(), txtMobile.Text);
                    
                    #region ims xml reponse conevrt in dataset
                    // From here the inputs are locked in the browser and the typed values are kept
                    // in hdnUserEmail and hdnUserMobile for the comparisons below.
                    lnkbtnVerifyEmail.Attributes.Remove("disabled");
                    lnkbtnVerifymobile.Attributes.Remove("disabled");
                    lnkbtnVerifyEmail.Attributes.Add("style", "cursor:pointer");
                    lnkbtnVerifymobile.Attributes.Add("style", "cursor:pointer");
                    txtEmail.Attributes.Add("disabled", "disabled");
                    txtMobile.Attributes.Add("disabled", "disabled");
                    hdnUserEmail.Value = txtEmail.Text;
                    hdnUserMobile.Value = txtMobile.Text;
                    btnVerify.Visible = false;
                    btnNext.Visible = true;
                    btnLogin.Visible = false;

                    DataSet Dsuser = new DataSet();
                   
                    // A null result from an unparsable reply makes the Tables access below throw,
                    // and the outer catch then shows the retry message.
                    Dsuser = ConvertXMLToDataSet(EverythingOK);
                    ViewState["ImsUserDetails"] = Dsuser;
                    // Several IMS rows send the visitor to the selection grid. A single answer is
                    // inspected here, so values IMS already verified can skip the code and link
                    // steps.
                    if (Dsuser.Tables.Count > 1 && Dsuser.Tables[1].Rows.Count > 1)
                    {
                        SelectOne();
                    }
                    else if (Dsuser.Tables.Count > 0)
                    {
                        try
                        {
                            if (Dsuser.Tables[0].Rows[0][0].ToString() == "Existing Customer")
                            {
                                
                                    // When IMS reports the email as verified, the box is replaced
                                    // by the IMS address and marked verified at once. The typed
                                    // address stays in hdnUserEmail for the messages below.
                                    if (Convert.ToString(Dsuser.Tables[1].Rows[0]["IsEmailVerified"]) == "1")
                                    {
                                        hdnUserEmail.Value = txtEmail.Text;
                                        txtEmail.Text = Convert.ToString(Dsuser.Tables[1].Rows[0]["EmailID"]);
                                        txtEmail.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifyEmail.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifyEmail.Attributes.Add("style", "display:none");
                                        imgEmail.Attributes.Add("style", "display:block");
                                        ViewState["Email"] = txtEmail.Text.Trim();
                                        hdnIsEmail.Value = "1" + "," + txtEmail.Text.Trim();

                                    }
                                    if (Convert.ToString(Dsuser.Tables[1].Rows[0]["IsMobileVerified"]) == "1")
                                    {
                                        hdnUserMobile.Value = txtMobile.Text;
                                        txtMobile.Text = Convert.ToString(Dsuser.Tables[1].Rows[0]["MobileNo"]);
                                        txtMobile.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifymobile.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifymobile.Attributes.Add("style", "display:none");
                                        imgMobile.Attributes.Add("style", "display:block");
                                        Session["authcodeFinal"] = "";
                                        ViewState["Mobile"] = txtMobile.Text.Trim();
                                        hdnIsMobile.Value = "1" + "," + txtMobile.Text.Trim();
                                    }
                                    // These messages compare the IMS values with the typed ones
                                    // kept in the hidden fields before any replacement.
                                    if (Convert.ToString(Dsuser.Tables[1].Rows[0]["MobileNo"]) == hdnUserMobile.Value && Convert.ToString(Dsuser.Tables[1].Rows[0]["EmailID"]) != hdnUserEmail.Value)
                                    {
                                        lblMain.Text = "Your Mobile No. already exists with eldato, please click on next.";  
                                    }
                                    if (Convert.ToString(Dsuser.Tables[1].Rows[0]["MobileNo"]) != hdnUserMobile.Value && Convert.ToString(Dsuser.Tables[1].Rows[0]["EmailID"]) == hdnUserEmail.Value)
                                    {
                                        lblMain.Text = "Your Email ID already exists with eldato, please click on next.";  
                                    }
                                    if (Convert.ToString(Dsuser.Tables[1].Rows[0]["MobileNo"]) == hdnUserMobile.Value && Convert.ToString(Dsuser.Tables[1].Rows[0]["EmailID"]) == hdnUserEmail.Value)
                                    {
                                        lblMain.Text = "Your Email ID already exists with eldato, please click on next.";  
                                    }
                                
                            }

                        }
                        catch (Exception)
                        {
                            // A missing column or row in the IMS answer lands here and only blanks
                            // the message. The buttons stay as set above.
                            lblMain.Text = "";
                        }
                    
                    }
                    
                   
                    #endregion
                    
                }

            }

            
          
        }
        catch (Exception)
        {
            // Any failure before or during the IMS call relocks the verify links.
            lblMain.Text = "Some errors occurs,please try after some time.";
            disableverify();
        }
    }
    /// <summary>
    /// Reverses the client-side unlocking from btnVerify_Click. The links stay Enabled on the
    /// server.
    /// </summary>
    private void disableverify()
    {
        lnkbtnVerifymobile.Attributes.Add("onclick", "return false;");
        lnkbtnVerifyEmail.Attributes.Add("onclick", "return false;");
       
        lnkbtnVerifyEmail.Attributes.Add("style", "cursor:default");
        lnkbtnVerifymobile.Attributes.Add("style", "cursor:default");
        lnkbtnVerifyEmail.Style.Add("color", "Gray");
        lnkbtnVerifymobile.Style.Add("color", "Gray");
    
    }
    /// <summary>
    /// Binds table 1 of the stored IMS answer to the grid. The visitor then picks a row, and
    /// gridselect_RowCommand keeps that row's IDs in hdnKeyValue.
    /// </summary>
    private void SelectOne()
    {

        divverify.Attributes.Add("style", "display:none");
        divselect.Attributes.Add("style", "display:block");
     
        btnLogin.Visible = false;
        btnNext.Visible = false;
        
        DataSet Dsuser = new DataSet();
        Dsuser = (DataSet)ViewState["ImsUserDetails"];

        gridselect.DataSource = Dsuser.Tables[1];
        gridselect.DataBind();

    }
    #endregion
    #region btnNext_Click
    /// <summary>
    /// Opens the data stage only when both hidden flags start with "1" and the ViewState values
    /// equal the current trimmed text. For example, ViewState["Mobile"] "9876543210" with the box
    /// reading "9876543211" is refused.
    /// </summary>
    protected void btnNext_Click(object sender, EventArgs e)
    {
        
        string sVerifiedMobile = Convert.ToString(ViewState["Mobile"]);
        string sVerifiedEmail = Convert.ToString(ViewState["Email"]);
        if (hdnIsMobile.Value.Split(',')[0] == "1" && hdnIsEmail.Value.Split(',')[0] == "1"
            && sVerifiedMobile != "" && sVerifiedMobile == txtMobile.Text.Trim()
            && sVerifiedEmail != "" && sVerifiedEmail == txtEmail.Text.Trim())
        {

            divverify.Attributes.Add("style", "display:none");
            divselect.Attributes.Add("style", "display:none");
            divdata.Attributes.Add("style", "display:block");
            txtmobile2.Text = txtMobile.Text;//move to next
            txtEmail2.Text = txtEmail.Text;
            txtUserName.Text = txtEmail2.Text;
            DataSet Dsuser = new DataSet();
            bool processrecord = false;
            if (ViewState["ImsUserDetails"] != "" && ViewState["ImsUserDetails"] != null)
            {
                Dsuser = (DataSet)ViewState["ImsUserDetails"];
            }
            if (Dsuser.Tables.Count > 1)
            {
                // With several IMS rows, the fields come from the row chosen in the grid.
                // processrecord stops the single-row fill below from running as well.
                if (Dsuser.Tables[1].Rows.Count > 1)//move id selection
                {
                    processrecord = true;
                    string CompanyUserID, PersonID;
                    // hdnKeyValue stays "" when no grid row was chosen, and then indexing [1]
                    // throws. No catch is in place here.
                    CompanyUserID = hdnKeyValue.Value.Split(',')[0];
                    PersonID = hdnKeyValue.Value.Split(',')[1];
                    System.Data.DataRow[] dsrow = Dsuser.Tables[1].Select("CompanyUserID=" + CompanyUserID + "and PersonID=" + PersonID + "");
                    DataTable dtrow = new DataTable();
                    if (dsrow.Length > 0)
                    {
                        dtrow = dsrow.CopyToDataTable();
                    }
                    if (dtrow.Rows.Count > 0)
                    {
                        txtCompanyName.Text = dtrow.Rows[0]["CompanyName"].ToString();
                        // TitleId values up to 3 are used directly as the title list index. Larger
                        // values leave the title unchanged.
                        if (Convert.ToInt16(Dsuser.Tables[1].Rows[0]["TitleId"].ToString()) <= 3)
                        {
                            ddlTitle.SelectedIndex = Convert.ToInt16(Dsuser.Tables[1].Rows[0]["TitleId"].ToString());
                        }
                        txtFirstName.Text = dtrow.Rows[0]["FirstName"].ToString();
                        txtLastName.Text = dtrow.Rows[0]["LastName"].ToString();
                        txtArea.Text = dtrow.Rows[0]["Area"].ToString();
                        txtPin.Text = dtrow.Rows[0]["PinCode"].ToString();
                        txtPhoneNo.Text = dtrow.Rows[0]["PhoneO1"].ToString();
                        txtStdCode.Text = dtrow.Rows[0]["StdO1"].ToString();
                        txtOfficeNo.Text = dtrow.Rows[0]["AddressLine1"].ToString();
                        SetDisableControl();

                    }
                }
            }
            // The single-answer case fills from the first row of table 1 and blanks the building
            // fields, which IMS does not supply here.
            if ((Dsuser.Tables.Count > 0) && processrecord == false)
            {
                if (Dsuser.Tables[0].Rows[0]["Msg"].ToString() == "Existing Customer")
                {
                    #region Data set  fill
                    txtCompanyName.Text = Dsuser.Tables[1].Rows[0]["CompanyName"].ToString();
                    if (Convert.ToInt16(Dsuser.Tables[1].Rows[0]["TitleId"].ToString()) <= 3)
                    {
                        ddlTitle.SelectedIndex = Convert.ToInt16(Dsuser.Tables[1].Rows[0]["TitleId"].ToString());
                    }
                    txtFirstName.Text = Dsuser.Tables[1].Rows[0]["FirstName"].ToString();
                    txtLastName.Text = Dsuser.Tables[1].Rows[0]["LastName"].ToString();
                    txtArea.Text = Dsuser.Tables[1].Rows[0]["Area"].ToString();
                    txtPin.Text = Dsuser.Tables[1].Rows[0]["PinCode"].ToString();
                    txtPhoneNo.Text = Dsuser.Tables[1].Rows[0]["PhoneO1"].ToString();
                    txtStdCode.Text = Dsuser.Tables[1].Rows[0]["StdO1"].ToString();
                    txtOfficeNo.Text = Dsuser.Tables[1].Rows[0]["AddressLine1"].ToString();
                    txtBuildingNo.Text = "";
                    txtBuildingName.Text = "";
                    SetDisableControl();
                    #endregion

                }

            }
            txtCompanyName.Focus();
            // Unlocks the data stage and locks the verify-stage controls on the server.
            enablesignup();

        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Please verify Email ID and Mobile NO.')", true);
        }
    }
    /// <summary>
    /// Unlocks the data-stage controls and turns off the grid, Next, Login, Verify and both verify
    /// links on the server, so the verify stage cannot be posted again from this view.
    /// </summary>
    private void enablesignup()
    {
        btnsave.Enabled = true;
        btnCancel.Enabled = true;
        btnReset.Enabled = true;
        lbkbtnCheckComanyId.Enabled = true;
        trcheckterms.Visible = true;
        

        
        txtAnswer.Enabled = true;
        txtArea.Enabled = true;
        txtCompanyName.Enabled = true;
        txtCompanyId.Enabled = true;
        ddlTitle.Enabled = true;
        txtFirstName.Enabled = true;
        txtLastName.Enabled = true;
        
        txtOfficeNo.Enabled = true;
        txtBuildingNo.Enabled = true;
        txtBuildingName.Enabled = true;
        ddlCountry.Enabled = true;
        txtCountryCode.Enabled = true;
        ddlState.Enabled = true;
        ddlCity.Enabled = true;
        txtPin.Enabled = true;
        txtStdCode.Enabled = true;
        txtPhoneNo.Enabled = true;
        ddlSecreatQuestion.Enabled = true;
        txtAnswer.Enabled = true;
        txtPassword.Enabled = true;
        txtConfirmPass.Enabled = true;
        gridselect.Enabled = false;
        btnNext.Enabled = false;
        btnLogin.Enabled = false;
        btnVerify.Enabled = false;
        lnkbtnVerifyEmail.Enabled = false;
        lnkbtnVerifymobile.Enabled = false;
       
    }



    /// <summary>
    /// Locks in the browser each field that the IMS data prefilled. PIN is locked only when it has
    /// exactly six characters, so a shorter value can still be corrected.
    /// </summary>
    private void SetDisableControl()
    {
        if (txtCompanyName.Text.Trim()!="")
        {
            txtCompanyName.Attributes.Add("disabled", "disabled");
        }
        if (ddlTitle.SelectedIndex != 0)
        {
            ddlTitle.Attributes.Add("disabled", "disabled");
        }
        if (txtFirstName.Text.Trim() != "")
        {
            txtFirstName.Attributes.Add("disabled", "disabled");
        }
        if (txtLastName.Text.Trim() != "")
        {
            txtLastName.Attributes.Add("disabled", "disabled");
        }
        if (txtArea.Text.Trim() != "")
        {
            txtArea.Attributes.Add("disabled", "disabled");
        }
        // For example, a PIN "40001" stays editable, while "400001" is locked.
        if (txtPin.Text.Trim() != "" && txtPin.Text.Trim().Length==6)
        {
            txtPin.Attributes.Add("disabled", "disabled");
        }
        if (txtPhoneNo.Text.Trim() != "")
        {
            txtPhoneNo.Attributes.Add("disabled", "disabled");
        }
        if (txtStdCode.Text.Trim() != "")
        {
            txtStdCode.Attributes.Add("disabled", "disabled");
        }
        if (txtOfficeNo.Text.Trim() != "")
        {
            txtOfficeNo.Attributes.Add("disabled", "disabled");
        }


      
    }
    #endregion
 
    /// <summary>
    /// Has no body, so a click only causes a postback.
    /// </summary>
    protected void btnTrydifferentCode_Click(object sender, EventArgs e)
    {
       
      

        
    }
    #endregion

    #region Company ID IN OTHER THAN NEW SIGNUP
    /// <summary>
    /// Runs the same availability check as the check link whenever the company ID text changes, and
    /// keeps focus on the box.
    /// </summary>
    protected void txtCompanyId_TextChanged(object sender, EventArgs e)
    {
        CompanyIDCheck();
        txtCompanyId.Focus();
    }
    #endregion

    #region Selection of email

     /// <summary>
     /// Has no body, so a click only causes a postback.
     /// </summary>
     protected void lnkbtnSelect_Click(object sender, EventArgs e)
   {
    }
    /// <summary>
    /// Handles the "select" command from the grid. It copies the row's email and mobile into the
    /// verify boxes, returns to the verify panel and stores the chosen row's IDs for btnNext_Click
    /// and btnsave_Click.
    /// </summary>
    protected void gridselect_RowCommand(object sender, GridViewCommandEventArgs e)
   {
       if (e.CommandName == "select")
       {
          
           GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
           LinkButton lnkbtnSelect = (LinkButton)row.FindControl("lnkbtnSelect");
           Label lblEmailID = (Label)row.FindControl("lblEmailID");
           Label lblMobileNo = (Label)row.FindControl("lblMobileNo");
           string semailid = lblEmailID.Text;
           string smobilenumber = lblMobileNo.Text;
           txtEmail.Text = semailid;
           txtMobile.Text = smobilenumber;
           divverify.Attributes.Add("style", "display:block");
           divselect.Attributes.Add("style", "display:none");
           divverify.Attributes.Add("style", "height:340px;");
           btnNext.Visible = true;
           // Keeps only the first two comma parts of the command argument. For example,
           // "1203,55,x" becomes "1203,55", read later as CompanyUserID and PersonID.
           hdnKeyValue.Value= lnkbtnSelect.CommandArgument.ToString().Split(',')[0] + "," + lnkbtnSelect.CommandArgument.ToString().Split(',')[1];
           divselect.Visible = false;
           divselect.Attributes.Add("style", "display:none");
           
       }
   }

    #endregion
   
}
