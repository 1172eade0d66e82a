/*
 * Runs a multi-step company sign-up page. First the visitor enters an email and mobile number,
 * which btnVerify_Click checks against local records and then looks up through the IMS web
 * service, keeping the returned XML as a DataSet in ViewState["ImsUserDetails"]. The mobile is
 * confirmed by an SMS code held in Session["authcodeFinal"], and the email by a link whose GUID
 * sits in Session["VerificationId"] and is polled by UpdateTimer_Tick; both results land in
 * hdnIsMobile and hdnIsEmail as "1," plus the value. btnNext_Click opens the detail form only when
 * both are marked, prefilling it from the IMS data or from the row picked in gridselect
 * (hdnKeyValue). btnsave_Click then saves the company, sends the login details by email and SMS,
 * and records how the company was linked to IMS in the mapping table and in
 * tblcompany.IsImsIntegrated.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using System.Security.Cryptography;

public partial class SignUp : System.Web.UI.Page
{
    /// <summary>
    /// Form values are copied in by setProperty just before the save and then passed to
    /// frmSignUp.Save1415. sendmailsms reads its sCompanyId, so setProperty must run first.
    /// </summary>
    BLayer.clsCPfrmSignUp Prop = new BLayer.clsCPfrmSignUp();
    BLayer.clsFillControl fillCtrl = new BLayer.clsFillControl();
    /// <summary>
    /// Business-layer helper for the availability checks on company ID, email and mobile, for the
    /// save itself and for the ID lookups after it.
    /// </summary>
    BLayer.clsFrmSignUp frmSignUp = new BLayer.clsFrmSignUp();
    BLayer.clsCommonfunction clsComm = new BLayer.clsCommonfunction();
    /// <summary>
    /// Runs the raw SQL and stored-procedure calls that record the IMS mapping status;
    /// UpdateTimer_Tick creates its own local instance instead of using this one.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// Web service proxy that sends the OTP SMS and the email verification link.
    /// </summary>
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    /// <summary>
    /// Web service proxy for the external user records: GetUserDetails during verification, and
    /// UpdateEmailIdandMobileNoForMultipleCompany or CreateNewCompany after saving.
    /// </summary>
    IMSSaasIntegrationService.IMSDalsanexIntegrationWebService IMS = new IMSSaasIntegrationService.IMSDalsanexIntegrationWebService();
    /// <summary>
    /// Folder URL of this page, rebuilt in every Page_Load and used as the base of the email
    /// verification link.
    /// </summary>
    private string url;
    /// <summary>
    /// Hold the fn and dr query values. Page fields are lost between requests, so Page_Load stores
    /// these in ViewState on the first request and reads them back on each postback.
    /// </summary>
    string sFn = "", sdr = "";
    /// <summary>
    /// The master page can only be assigned in PreInit, so the choice based on
    /// clsVersion.SAAStype() has to happen here and not in Page_Load; other types keep the master
    /// page set in the markup.
    /// </summary>
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Resolving "." against the request URL drops the page name, so a request for
        // /app/SignUp.aspx gives the /app/ folder, and the verification link then appends its own
        // page name to that folder.
        url = new Uri(Request.Url, ".").OriginalString;
        string sURL = "http://" + Request.Url.Authority + Request.ApplicationPath;
        // On a postback only sFn and sdr are restored; everything in the next block runs once per
        // fresh GET, including after btnReset_Click redirects back here.
        if (IsPostBack)
        {
            sFn = Convert.ToString(ViewState["sFn"]);
            sdr = Convert.ToString(ViewState["sdr"]);
        }
        if (!IsPostBack)
        {
            // The verify links start inert: an onclick that returns false stops the postback, and
            // the disabled attribute and gray colour show this. btnVerify_Click turns them back on
            // once the email and mobile pass the duplicate check.
            lnkbtnVerifymobile.Attributes.Add("onclick", "return false;");
            lnkbtnVerifyEmail.Attributes.Add("onclick", "return false;");

            // Clearing the hidden fields resets the verification state, whose "1,value" markers
            // btnNext_Click and UpdateTimer_Tick read.
            hdnIsEmail.Value = "";
            hdnIsMobile.Value = "";
            hdnUserMobile.Value = "";
            hdnUserEmail.Value = "";
            hdnCompanyIDAvbl.Value = "";
            hdnKeyValue.Value = "";

            // The timer stays off until a verification email has been sent, because its tick
            // handler is what polls for the clicked link.
            UpdateTimer.Enabled = false;

            // Dropping any old VerificationId keeps UpdateTimer_Tick from confirming a link from
            // an earlier visit. The empty OTP cannot match anything, because btnsubmit_Click
            // rejects blank input.
            Session.Remove("VerificationId");
            Session["authcodeFinal"] = "";
            ViewState["ImsUserDetails"] = "";
            lnkbtnVerifyEmail.Attributes.Add("disabled", "disabled");
            lnkbtnVerifymobile.Attributes.Add("disabled", "disabled");

            lnkbtnVerifyEmail.Attributes.Add("style", "cursor:default");
            lnkbtnVerifymobile.Attributes.Add("style", "cursor:default");

            lnkbtnVerifyEmail.Style.Add("color", "Gray");
            lnkbtnVerifymobile.Style.Add("color", "Gray");
            if (clsVersion.SAAStype().ToLower() == "evrotec")
            {
                // Under this SaaS type the step indicator is hidden. Unless the SignUp query value
                // equals the literal tested here, the request must carry fn, dr and rn, and a
                // missing one sends the visitor to messageReq.aspx.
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
                    // rn must be the reversed concatenation of fn and dr, compared ignoring case.
                    // For example, fn "AB12" and dr "x9" give "AB12x9", reversed "9x21BA", so rn
                    // "9X21ba" passes and any other value redirects.
                    var ls = sFn + sdr;
                    var alPhabet = "";
                    foreach (var x in ls.Reverse())
                    {
                        string s = x.ToString();
                        alPhabet = alPhabet + s;
                    }

                    if (Request.QueryString["rn"].ToString().ToLower() != alPhabet.ToString().ToLower())
                    {

                        Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
                        return;
                    }
                }
            }


            // Kept in ViewState so that postbacks, including btnsave_Click through setProperty,
            // see the same values; outside this SaaS type both stay empty.
            ViewState["sFn"] = sFn;
            ViewState["sdr"] = sdr;
            // fillControls must run first so the question, country and state lists exist.
            // Disableforsignup then locks the detail form until btnNext_Click calls enablesignup.
            fillControls();
            DisplayMessage();

            txtEmail.Focus();
            Disableforsignup();

        }

    }

    /// <summary>
    /// Locks every detail-form input and the save, cancel, reset and company-ID-check controls
    /// while the visitor is still on the verification step. enablesignup reverses this except for
    /// txtmobile2 and txtEmail2, which stay disabled because btnNext_Click copies the verified
    /// values into them.
    /// </summary>
    private void Disableforsignup()
    {
        btnsave.Enabled = false;
        btnCancel.Enabled = false;
        btnReset.Enabled = false;
        lbkbtnCheckComanyId.Enabled = false;
        trcheckterms.Visible = false;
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

    /// <summary>
    /// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
    /// into an empty string; for example O'Neil becomes O''Neil.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Draws four random bytes from the cryptographic generator, reads them as an unsigned 32-bit
    /// number and maps it to value % 9899 + 100, a range of 100 to 9998. For example, 10000 gives
    /// 10000 % 9899 = 101, so the code is "201". The result is always three or four digits with no
    /// leading zero.
    /// </summary>
    private static string GenerateOtp()
    {
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            byte[] bytes = new byte[4];
            rng.GetBytes(bytes);
            uint value = BitConverter.ToUInt32(bytes, 0);
            return (100 + (int)(value % 9899)).ToString();
        }
    }

    /// <summary>
    /// Final step of the sign-up: rechecks terms, captcha and availability, saves the company,
    /// sends the login details, and then records the IMS link in one of three ways chosen from
    /// ViewState["ImsUserDetails"]. isnew and myGUID are declared outside the inner try so its
    /// catch can tell whether the company row already exists.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        bool isnew =false;
        Guid myGUID=Guid.Empty;
        try
        {

            // Each early exit registers an alert plus a call to the client-side Reset() function
            // and leaves the saved data untouched.
            if (chkTermsConditions.Checked == false)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('" + "Please Select Terms and Conditions before submission" + "');", true);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);

                return;
            }


            // ValidateCaptcha sets UserValidated, so it must be called before the flag is read.
            ccJoin.ValidateCaptcha(txtVerify.Text);
            if (ccJoin.UserValidated == false)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('" + "The characters you have entered is not the same as shown in the image. Please try again." + "');", true);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);

                return;
            }


            // The company ID, email and mobile are checked again at save time, not only in the
            // earlier steps. A false from each helper means the value is free; any taken value
            // falls through to the "Some Invalid Args" branch.
            if (!frmSignUp.CheckAvailability(txtCompanyId.Text.Trim()) && !frmSignUp.IsExistEmailId(txtEmail.Text) && !frmSignUp.IsExistMobileno(txtMobile.Text))
            {

                try
                {
                    // The button is rendered disabled after this request unless one of the failure
                    // paths below turns it back on.
                    btnsave.Enabled = false;
                    setProperty();
                    string sURL = "http://" + Request.Url.Authority + Request.ApplicationPath;

                    // With Action=Edit no save happens: isnew stays false, and the method goes
                    // straight to ending the session and redirecting.
                    if (Request.QueryString["Action"] != "Edit")
                    {
                        bool isfidmidicai = false;
                        // For this SaaS type the fn/dr pair must not already be registered;
                        // CheckAvailabilityForEVROTEC returning true blocks the save.
                        if (clsVersion.SAAStype() == "evrotec")
                        {
                            isfidmidicai = frmSignUp.CheckAvailabilityForEVROTEC(sFn, sdr);
                        }
                        if (isfidmidicai == false)
                        {
                            // Returns whether a new company was created and outputs its GUID,
                            // which every SQL statement below uses as uCompID.
                            isnew = frmSignUp.Save1415(Prop, out myGUID);
                        }
                        else
                        {
                            btnsave.Enabled = true;
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('" + "Firm ID And MemberShip Number already exists." + "');", true);
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
                            return;
                        }
                    }

                    if (isnew)
                    {
                        // The login mail and SMS go out before the IMS work, so a later failure in
                        // that work does not hold them back.
                        sendmailsms(sURL);
                        DataSet ds = new DataSet();
                        // ViewState["ImsUserDetails"] holds either "" (set on first load) or the
                        // DataSet from btnVerify_Click. When it holds "", the empty DataSet
                        // created above is kept and all mapping steps are skipped.
                        if (ViewState["ImsUserDetails"] != "" && ViewState["ImsUserDetails"] != null)
                        {
                            ds = (DataSet)ViewState["ImsUserDetails"];
                        }
                        if (ds.Tables.Count > 0)
                        {

                            // Several IMS rows mean the visitor picked one in gridselect, so the
                            // IMS company and person IDs come from hdnKeyValue
                            // ("companyid,personid") and not from the data set. Success marks the
                            // company with IsImsIntegrated 3.
                            if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 1 && ds.Tables[0].Rows[0]["Msg"].ToString() == "Existing Customer")
                            {


                                int num = 0;
                                 // The mapping row starts with every verification flag at 0 and is
                                 // flagged only after IMS confirms the update.
                                 objMain.GetDataSet("insert into tblDalsanexIMSMapped(uCompID,DalsanexCompanyID,IMSCompanyID,IMSPersonID,Password,ISEmailVerified,ISMobileVerified,IsIMSMapped,ISCompanyNew) values('" + myGUID + "','" + SqlEscape(txtCompanyId.Text.Trim()) + "'," + Convert.ToInt64(hdnKeyValue.Value.Split(',')[0]) + "," + Convert.ToInt64(hdnKeyValue.Value.Split(',')[1]) + ",'" + SqlEscape(txtPassword.Text) + "',0,0,0,0)");


                                // The IMS update runs only when hdnKeyValue holds a picked row;
                                // otherwise num stays 0 and the company is marked 0.
                                if (hdnKeyValue.Value != "")
                                {

                                    num = IMS.UpdateEmailIdandMobileNoForMultipleCompany(Convert.ToInt64(hdnKeyValue.Value.Split(',')[0]), txtEmail2.Text.Trim(), txtmobile2.Text, txtPassword.Text, Convert.ToInt64(hdnKeyValue.Value.Split(',')[1]), txtCompanyId.Text.Trim());
                                }
                                // num from IMS decides the outcome. 0 sets IsImsIntegrated to 0; a
                                // positive value sets this branch's status and flags the mapping
                                // row as email-, mobile- and IMS-verified.
                                if (num == 0)
                                {
                                     objMain.GetDataSet("update tblcompany set IsImsIntegrated=0 where ucompid='" + myGUID + "'");

                                }
                                else if (num > 0)
                                {
                                     objMain.GetDataSet("update tblcompany set IsImsIntegrated=3 where ucompid='" + myGUID + "'");
                                    objMain.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1 where DalsanexCompanyID='" + SqlEscape(txtCompanyId.Text.Trim()) + "' and IMSCompanyID=" + Convert.ToInt64(hdnKeyValue.Value.Split(',')[0]) + "");
                                }

                            }
                            else if (ds.Tables[0].Rows[0]["Msg"].ToString() == "Existing Customer" && ds.Tables[1].Rows.Count > 0)
                            {
                                // Single-row existing customer: the IDs come from the first IMS
                                // row's CompanyUserId and PersonID, and success marks the company
                                // with IsImsIntegrated 2.
                                int num = 0;
                                 objMain.GetDataSet("insert into tblDalsanexIMSMapped(uCompID,DalsanexCompanyID,IMSCompanyID,IMSPersonID,Password,ISEmailVerified,ISMobileVerified,IsIMSMapped,ISCompanyNew) values('" + myGUID + "','" + SqlEscape(txtCompanyId.Text.Trim()) + "'," + Convert.ToInt64(ds.Tables[1].Rows[0]["CompanyUserId"].ToString()) + "," + Convert.ToInt64(ds.Tables[1].Rows[0]["PersonID"].ToString()) + ",'" + SqlEscape(txtPassword.Text) + "',0,0,0,0)");
                                num = IMS.UpdateEmailIdandMobileNoForMultipleCompany(Convert.ToInt64(ds.Tables[1].Rows[0]["CompanyUserId"].ToString()), txtEmail2.Text.Trim(), txtmobile2.Text, txtPassword.Text, Convert.ToInt64(ds.Tables[1].Rows[0]["PersonID"].ToString()), txtCompanyId.Text.Trim());
                                if (num == 0)
                                {
                                     objMain.GetDataSet("update tblcompany set IsImsIntegrated=0 where ucompid='" + myGUID + "'");

                                }
                                else if (num > 0)
                                {
                                     objMain.GetDataSet("update tblcompany set IsImsIntegrated=2 where ucompid='" + myGUID + "'");
                                    objMain.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1 where DalsanexCompanyID='" + SqlEscape(txtCompanyId.Text.Trim()) + "' and IMSCompanyID=" + Convert.ToInt64(ds.Tables[1].Rows[0]["CompanyUserId"].ToString()) + "");
                                }

                            }
                            // Checked separately from the two branches above; a Msg of "New
                            // Customer" cannot also be "Existing Customer". A new customer gets a
                            // mapping row with ISCompanyNew 1 and no IMS IDs. A positive return
                            // from CreateNewCompany is stored as IMSCompanyID, and the company is
                            // marked 1.
                            if (ds.Tables[0].Rows[0]["Msg"].ToString() == "New Customer")
                            {

                                int num = 0;
                                 objMain.GetDataSet("insert into tblDalsanexIMSMapped(uCompID,DalsanexCompanyID,Password,ISEmailVerified,ISMobileVerified,IsIMSMapped,ISCompanyNew) values('" + myGUID + "','" + SqlEscape(txtCompanyId.Text.Trim()) + "','" + SqlEscape(txtPassword.Text) + "',0,0,0,1)");
                                // The address is sent as office, building number and building name
                                // joined with no separator, which differs from the order and
                                // spacing setProperty saves.
                                num = IMS.CreateNewCompany(txtCompanyName.Text, txtOfficeNo.Text + txtBuildingNo.Text + txtBuildingName.Text, txtArea.Text, ddlCity.SelectedItem.Value, txtPin.Text, txtStdCode.Text, txtPhoneNo.Text, txtEmail.Text, txtMobile.Text, txtFirstName.Text, "", txtLastName.Text, txtPassword.Text, txtCompanyId.Text);
                                if (num == 0)
                                {
                                     objMain.GetDataSet("update tblcompany set IsImsIntegrated=0 where ucompid='" + myGUID + "'");

                                }
                                else if (num > 0)
                                {
                                     objMain.GetDataSet("update tblcompany set IsImsIntegrated=1 where ucompid='" + myGUID + "'");
                                    objMain.GetDataSet("update tblDalsanexIMSMapped set ISEmailVerified=1,ISMobileVerified=1,IsIMSMapped=1,IMSCompanyID=" + num + " where DalsanexCompanyID='" + SqlEscape(txtCompanyId.Text.Trim()) + "'");
                                }


                            }

                        }
                    }
                    // Both SaaS branches end the same way: the session is cleared and abandoned,
                    // and the client-side Redirect() script is registered to leave the page.
                    if (clsVersion.SAAStype().ToLower() == "evrotec")
                    {
                        Session.RemoveAll();
                        Session.Abandon();
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Redirect();", true);
                    }
                    else
                    {
                        Session.RemoveAll();
                        Session.Abandon();
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Redirect();", true);
                    }
                }
                catch (Exception ex)
                {
                    // If the company was already saved, the failure came from the mailing or IMS
                    // work, so the company is marked with IsImsIntegrated 5 and the visitor is
                    // still redirected. Otherwise the form is re-enabled for another try.
                    if (isnew == true)
                    {
                      objMain.GetDataSet("update tblcompany set IsImsIntegrated=5 where ucompid='" + myGUID + "'");
                      ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Redirect();", true);
                    }
                    else
                    {
                        btnsave.Enabled = true;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
                    }


                }
            }
            else
            {
                // Clearing txtVerify forces a fresh captcha entry on the next attempt.
                lblAvailable.Text = "";
                txtVerify.Text = "";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('" + "Some Invalid Args. Please fill correct details" + "');", true);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
            }
        }
        catch (Exception ex)
        {
            // A failure outside the inner try, such as a captcha or availability call throwing, is
            // shown as the raw exception message.
            lblAvailable.Text = "";
            lblMessage.Text = ex.Message.ToString();
        }

    }

    /// <summary>
    /// Builds the welcome email from one of two HTML templates by replacing the #...# placeholders,
    /// stores company and user IDs in Session, and then mails and texts the login details. It
    /// relies on setProperty having filled Prop.sCompanyId and on the company row already existing
    /// for getCompanyId and getUserId.
    /// </summary>
    private void sendmailsms(string sURL)
    {
        string e="";
        // The template choice compares SAAStype() as returned, without lowering its case.
        if (clsVersion.SAAStype() == "evrotec")
        {
            e = "<table width=\"600\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"background-color:#006baf; height:530px; padding:9px;\">   <tr>     <td><table width=\"583\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\"  style=\"background-color:#fff; height:534px; padding-left:18px; padding-right:25px; padding-top:29px; padding-bottom:15px;\">   <tr>     <td valign=\"top\"><table width=\"541\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">   <tr>    <td style=\"height:34px; border-bottom:#d1d1d1 1px solid;\"><span style=\"font-family:Arial, Helvetica, sans-serif; color:#F90; font-size:30px; font-weight:bold;\"><em>EVROTEC-</em></span><span style=\" font-family:'Arial Black', Gadget, sans-serif; color:#006baf; font-size:30px; font-weight:bold;\">XB</span><span style=\"font-family:Arial, Helvetica, sans-serif; color:#00; font-size:30px; font-weight:bold;\">RL</span></td>   </tr>  <tr>     <td style=\"font-family:Arial, Helvetica, sans-serif; color:#333; font-size:13px;\"><p><br />         <br />         Dear <span>#UserName#</span> (<span>#ComapnyName#</span>),<br />     </p>      <p>Thank you for signing up with us. Your new account has been setup and you can now login to our client area using the details below.<br />         <br />       </p>       <p style=\"border:dashed 1px #999; padding:5px; background-color:#EEE; width:356px;\"><strong>Company ID  :</strong> #CompanyID# <br />          <strong>User ID          :</strong> #UserID#<br />          <strong>Password      :</strong> #Password#</p>       <p><br />         To login, visit : <a href=\"#URL#\" target=\"_blank\">#URL#</a><br />         <br />         <br /> <br />         If you have any comments/questions/queries or required any help related with dalsaNex, please contact our support team in the below given details.</p>                   <p><strong>Phone  :</strong> +91-000-0000000 (Multi Lines)<br />         <strong>Email   :</strong> support@contoso.example</p>       <p>        <br />       </p></td>   </tr>   <tr>     <td style=\"height:34px; border-top:#d1d1d1 1px solid; padding-top:15px;\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">       <tr>         <td width=\"12%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\"><img src=\"http://www.contoso.example/images/logosml.jpg\" alt=\"\" width=\"55\" height=\"56\" /></td>         <td width=\"57%\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\">Developed and Promoted by<br />           <span style=\"font-family:Arial, Helvetica, sans-serif; color:#065c93; font-size:15px;\"><strong>Contoso Systems</strong></span><br /> (An ISO 9001:2000 Certified IT Company)</td>         <td width=\"31%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:12px;\"><a href=\"http://www.contoso.example/\" target=\"_blank\">www.contoso.example</a></td>       </tr>     </table></td>   </tr> </table> &nbsp;</td>   </tr> </table> </td>   </tr> </table> ";
        }
        else 
        {
            e = "<table width=\"600\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"background-color:#006baf; height:530px; padding:9px;\">   <tr>     <td><table width=\"583\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\"  style=\"background-color:#fff; height:534px; padding-left:18px; padding-right:25px; padding-top:29px; padding-bottom:15px;\">   <tr>     <td valign=\"top\"><table width=\"541\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">   <tr>    <td style=\"height:34px; border-bottom:#d1d1d1 1px solid;\"><span style=\"font-family:Arial, Helvetica, sans-serif; color:#F90; font-size:30px; font-weight:bold;\"><em>e</em></span><span style=\" font-family:'Arial Black', Gadget, sans-serif; color:#006baf; font-size:30px; font-weight:bold;\">XB</span><span style=\"font-family:Arial, Helvetica, sans-serif; color:#00; font-size:30px; font-weight:bold;\">ace</span></td>   </tr>  <tr>     <td style=\"font-family:Arial, Helvetica, sans-serif; color:#333; font-size:13px;\"><p><br />         <br />         Dear <span>#UserName#</span> (<span>#ComapnyName#</span>),<br />     </p>      <p>Thank you for signing up with us. Your new account has been setup and you can now login to our client area using the details below.<br />         <br />       </p>       <p style=\"border:dashed 1px #999; padding:5px; background-color:#EEE; width:356px;\"><strong>Company ID  :</strong> #CompanyID# <br />          <strong>User ID          :</strong> #UserID#<br />          <strong>Password      :</strong> #Password#</p>       <p><br />         To login, visit : <a href=\"#URL#\" target=\"_blank\">#URL#</a><br />         <br />         <br /> <br />         If you have any comments/questions/queries or required any help related with dalsaNex, please contact our support team in the below given details.</p>                   <p><strong>Phone  :</strong> +91-000-0000000 (Multi Lines)<br />         <strong>Email   :</strong> support@contoso.example</p>       <p>        <br />       </p></td>   </tr>   <tr>     <td style=\"height:34px; border-top:#d1d1d1 1px solid; padding-top:15px;\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">       <tr>         <td width=\"12%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\"><img src=\"http://www.contoso.example/images/logosml.jpg\" alt=\"\" width=\"55\" height=\"56\" /></td>         <td width=\"57%\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\">Developed and Promoted by<br />           <span style=\"font-family:Arial, Helvetica, sans-serif; color:#065c93; font-size:15px;\"><strong>Contoso Systems</strong></span><br /> (An ISO 9001:2000 Certified IT Company)</td>         <td width=\"31%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:12px;\"><a href=\"http://www.contoso.example/\" target=\"_blank\">www.contoso.example</a></td>       </tr>     </table></td>   </tr> </table> &nbsp;</td>   </tr> </table> </td>   </tr> </table> ";
        }
        // Each Replace covers every occurrence, so #URL# is filled both as the link target and as
        // its text. #ComapnyName# must keep this spelling because both templates use it.
        e = e.Replace("#UserName#", txtFirstName.Text.Trim() + " " + txtLastName.Text.Trim());
        e = e.Replace("#ComapnyName#", txtCompanyName.Text);
        e = e.Replace("#CompanyID#", txtCompanyId.Text);
        e = e.Replace("#UserID#", txtUserName.Text);
        e = e.Replace("#Password#", txtPassword.Text);
        e = e.Replace("#URL#", sURL);

        // CompID32 is looked up by company ID, and UserID by the company's Administrator user.
        // DefaultReg reads CompID32 and UserId, and these entries last only until btnsave_Click
        // abandons the session.
        Session["CompID"] = Prop.sCompanyId;
        Session["CompID32"] = frmSignUp.getCompanyId(txtCompanyId.Text);
        Session["UserID"] = frmSignUp.getUserId(Session["CompID"].ToString(), "Administrator");
        clsComm.SendEmail("User Information", e, txtEmail.Text);


        // The SMS carries the same credentials, with the company ID appended to the URL after "?".
        string s = "Your Login Information is - Company ID: " + txtCompanyId.Text + " User Name: " + txtUserName.Text + " Password: " + txtPassword.Text + " visit :" + sURL + "?" + txtCompanyId.Text;
        clsComm.SendSMS(txtMobile.Text, s, "CONTOSO");


    }
    /// <summary>
    /// Clears the detail form and then redirects to the same URL, so the page reloads as a fresh
    /// GET and Page_Load's first-request branch resets the hidden fields, session values and
    /// control states.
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
        ddlCountry.SelectedValue="0";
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
    /// Returns true when the email is not yet registered, copying it into txtUserName as the login
    /// ID and hiding the warning row; otherwise it returns false with a red message. companyid is
    /// cleared only on the true path.
    /// </summary>
    private bool isEmailExist(ref string companyid)
    {

        txtVerify.Text = "";
        if (!frmSignUp.IsExistEmailId(txtEmail.Text))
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
    /// Calls spISExistEmailMobile with the trimmed email and mobile. btnVerify_Click expects table
    /// 0 for email matches and table 1 for mobile matches, each with the company name in column 1.
    /// </summary>
    protected DataSet verifymobileemail()
    {
        DataSet _dsExistmail = new DataSet();
        Hashtable hstbl = new Hashtable();
        hstbl.Clear();
        hstbl.Add("Action", "findemailmobile");
        hstbl.Add("EmailID", txtEmail.Text.ToString().Trim());
        hstbl.Add("MobileNo", txtMobile.Text.ToString().Trim());

        _dsExistmail = objMain.GetDataSet("spISExistEmailMobile", CommandType.StoredProcedure, hstbl);

        return _dsExistmail;
    }

    /// <summary>
    /// Like isEmailExist, true means the mobile number is free; the warning row is shown only when
    /// the number is taken.
    /// </summary>
    private bool ismobileExist()
    {
        txtVerify.Text = "";
        if (!frmSignUp.IsExistMobileno(txtMobile.Text))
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
    /// Runs spRegistrationOnline with fixed plan values. It needs Session["CompID32"] and
    /// Session["UserId"], which sendmailsms sets, and throws if either is missing because ToString
    /// is called on the session value.
    /// </summary>
    protected void DefaultReg()
    {

        Hashtable arglst = new Hashtable();
        arglst.Clear();
        arglst.Add("Action", "Save");
        arglst.Add("CompanyId", txtCompanyId.Text);
        arglst.Add("uCompID", Session["CompID32"].ToString());
        arglst.Add("sFinYear", "2014");
        arglst.Add("ProdectId", "1");
        arglst.Add("NoOfReturn", "10");
        arglst.Add("NoofSubUsers", "0");
        arglst.Add("InsertUserId", Session["UserId"].ToString());

        clsDBOperation objSave = new clsDBOperation();
        objSave.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, arglst);
    }

    /// <summary>
    /// Reloads the states for the chosen country. fillControls also calls it with null arguments on
    /// first load, which works because neither argument is read.
    /// </summary>
    protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
    {
       
        fillCtrl.fillStates(ddlState, ddlCountry.SelectedItem.Value);
        // When IMS data for an existing customer is present, the state and city are matched by
        // display text from its first row, and the city list is refilled for that state in
        // between.
        if (ViewState["ImsUserDetails"] != null && ViewState["ImsUserDetails"] != "")
        {
            DataSet ds = (DataSet)ViewState["ImsUserDetails"];
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows[0]["Msg"].ToString() == "Existing Customer")
            {
                ddlState.SelectedIndex = ddlState.Items.IndexOf(ddlState.Items.FindByText(Convert.ToString(ds.Tables[1].Rows[0]["StateName"])));
                fillCtrl.fillDistrict(ddlCity, ddlState.SelectedItem.Value);
                ddlCity.SelectedIndex = ddlCity.Items.IndexOf(ddlCity.Items.FindByText(Convert.ToString(ds.Tables[1].Rows[0]["CityName"])));
            }
            
        }
        // India gets the +91 prefix and a PIN validator that requires exactly six digits, so
        // "400001" passes and "40001" fails. Other countries clear the code and drop the PIN
        // check.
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
            ValidatorCalloutExtender20.Enabled=false;
            txtCountryCode.Text = "";
        }
        txtVerify.Text = "";
        // A list with a selection past index 0 gets a client-side disabled attribute, so the
        // browser no longer lets the visitor change it.
        if (ddlCountry.SelectedIndex > 0)
        {
            ddlCountry.Attributes.Add("disabled", "disabled");
        }
        if (ddlState.SelectedIndex > 0)
        {
            ddlState.Attributes.Add("disabled", "disabled");
        }
        if (ddlCity.SelectedIndex > 0)
        {
            ddlCity.Attributes.Add("disabled", "disabled");
        }
    }
    /// <summary>
    /// Reloads the cities for the chosen state; fillControls also calls it with null arguments.
    /// </summary>
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedItem.Value);
        txtVerify.Text = "";
    }
    /// <summary>
    /// Clears the form, discards the whole session and returns to Default.aspx. Passing false to
    /// Redirect lets the request finish normally instead of being aborted.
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
        Response.Redirect("Default.aspx",false);
    }
    /// <summary>
    /// The same availability check also runs from txtCompanyId_TextChanged.
    /// </summary>
    protected void lbkbtnCheckComanyId_Click(object sender, EventArgs e)
    {
        CompanyIDCheck();
    }
    /// <summary>
    /// A false from CheckAvailability is treated as free: the label turns green and
    /// hdnCompanyIDAvbl becomes "1". True gives a red label and "0".
    /// </summary>
    private void CompanyIDCheck()
    {
        if (!frmSignUp.CheckAvailability(txtCompanyId.Text))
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

    /// <summary>
    /// Loads the question and country lists, then runs both change handlers in order, so the states
    /// follow the country's current selection and the cities follow the state.
    /// </summary>
    private void fillControls()
    {
        fillCtrl.FillSecreatQuestion(ddlSecreatQuestion);
        fillCtrl.fillCountry(ddlCountry);
        ddlCountry_SelectedIndexChanged(null, null);

        ddlState_SelectedIndexChanged(null, null);


    }

    /// <summary>
    /// Copies the form into Prop for Save1415. The list values pass through Convert.ToInt16, so a
    /// selected "0" arrives as 0, and the password is stored only after
    /// clsAdminUsers.PasswordEncrypt. sOfficeNo joins office, building name and building number
    /// with single spaces: "12", "Tower" and "3" give "12 Tower 3".
    /// </summary>
    private void setProperty()
    {
        Prop.sCompanyId = txtCompanyId.Text;
        Prop.sCompanyName = txtCompanyName.Text;
        Prop.sOfficeNo=txtOfficeNo.Text +" "+txtBuildingName.Text +" "+ txtBuildingNo.Text;
        Prop.Title = Convert.ToInt16(ddlTitle.SelectedValue);
        Prop.sBuildingName = txtBuildingName.Text;
        Prop.sBuildingNo = txtBuildingNo.Text;
        Prop.sArea = txtArea.Text;
        Prop.nCityID = Convert.ToInt16(ddlCity.SelectedValue);
        Prop.nStateID = Convert.ToInt16(ddlState.SelectedValue);
        Prop.nCountryID = Convert.ToInt16(ddlCountry.SelectedValue);
        Prop.CountryCode = txtCountryCode.Text;
        Prop.sPIN =txtPin.Text;
        Prop.STDCode = txtStdCode.Text;
       
        Prop.sPhone = txtPhoneNo.Text;
        // Only this SaaS type carries the fn/dr values as FID and MID; every other type saves
        // empty strings under a different company type.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            Prop.FID = sFn;
            Prop.MID = sdr;
            Prop.CompanyType = "EVROTEC";
        }
        else
        {
            Prop.CompanyType = "KDK";
            Prop.FID = "";
            Prop.MID = "";
        }
       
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
    /// Copies a company object back into the form. The city, state and country IDs are set through
    /// SelectedValue, so each one needs a matching item in its list.
    /// </summary>
    private void getProperty(BLayer.clsCPfrmNewCompany Prop)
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

    /// <summary>
    /// Only Mesg=Save shows a message, taken from the Message resource; any other value clears the
    /// label, and a missing value leaves the label untouched.
    /// </summary>
    private void DisplayMessage()
    {
        if (Request.QueryString["Mesg"] != null)
        {
            string MessageId = Request.QueryString["Mesg"].ToString();
            switch (MessageId)
            {
                case "Save":
                    lblMessage.Text = Resources.Message.Save;
                    break;
                default:
                    lblMessage.Text = String.Empty;
                    break;

            }
        }
    }

    /// <summary>
    /// Has no body, so a click posts back without changing any state.
    /// </summary>
    protected void lnlbtnCaptch_Click(object sender, ImageClickEventArgs e)
    {

    }

    /// <summary>
    /// Returns from the detail form to the verification panel by swapping the div styles and clears
    /// every status label.
    /// </summary>
    protected void btnBackMain_Click(object sender, EventArgs e)
    {

        divdata.Attributes.Add("style", "display:none");
        divverify.Attributes.Add("style", "display:block");
        divverify.Attributes.Add("style", "height:340px;");

        lblAvailable.Text = "";
        lblIsEmailId.Text = "";
        lblIsmobileNo.Text = "";
        lblMessage.Text = "";
        lblmsg.Text = "";



    }
    /// <summary>
    /// Generates a new code, keeps it in Session["authcodeFinal"] for btnsubmit_Click, texts it to
    /// the mobile number and calls the client-side Confirm() to show the entry dialog. Any failure
    /// is swallowed, and the dialog then does not appear.
    /// </summary>
    protected void lnkbtnVerifymobile_Click(object sender, EventArgs e)
    {


        try
        {
            imgMobile.Attributes.Add("style", "display:none");
            lnkbtnVerifymobile.Attributes.Add("style", "display:block");

            Session["authcodeFinal"] = "";

            lblmsg.Text = "";
            Guid g = Guid.NewGuid();
            string sRandomOTP = GenerateOtp();

            Session["authcodeFinal"] = sRandomOTP;
            string sMsg = "Your One Time Password (OTP) is " + sRandomOTP + ". Use this Password to verify your Mobile No. -Contoso Systems";
            NLP.SendSMS(sMsg, txtMobile.Text);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm();", true);
        }
        catch
        {
        }
    }
    /// <summary>
    /// Resends the code already in Session when there is one, so the first SMS and the resent one
    /// carry the same value; a new code is generated only when the session entry is missing.
    /// </summary>
    protected void lbResendCode_Click(object sender, EventArgs e)
    {
        try
        {
            Guid g = Guid.NewGuid();
            string sRandomOTP;
            if (Session["authcodeFinal"] == null)
            {

                sRandomOTP = GenerateOtp();
            }
            else
            {
                sRandomOTP = Convert.ToString(Session["authcodeFinal"]);
            }


            string sMsg = "Your One Time Password (OTP) is " + sRandomOTP + ". Use this Password to verify your Mobile No. -Contoso Systems"; 
            NLP.SendSMS(sMsg, txtMobile.Text);
            lblmsg.Text = "Code has been resent to your mobile number.";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm();", true);
        }
        catch
        { }
    }
    /// <summary>
    /// Leaving the code dialog clears the entered text and the stored code, so a fresh code must be
    /// requested.
    /// </summary>
    protected void btnback_Click(object sender, EventArgs e)
    {
        txtauthenticationcode.Text = "";
        Session["authcodeFinal"] = "";
    }
    /// <summary>
    /// The blank check matters because Session["authcodeFinal"] is "" after load and after use;
    /// without it an empty entry would match. On success the code is cleared so it works only once,
    /// and hdnIsMobile becomes "1," plus the mobile number for btnNext_Click and UpdateTimer_Tick.
    /// </summary>
    protected void btnsubmit_Click(object sender, EventArgs e)
    {

        if (txtauthenticationcode.Text.Trim() != "" && Convert.ToString(Session["authcodeFinal"]) == txtauthenticationcode.Text.Trim())
        {
            lnkbtnVerifymobile.Attributes.Add("disabled", "disabled");
            lnkbtnVerifymobile.Attributes.Add("style", "display:none");
            imgMobile.Attributes.Add("style", "display:block");
            Session["authcodeFinal"] = "";
            ViewState["Mobile"] = txtMobile.Text.Trim();
            hdnIsMobile.Value = "1" + "," + txtMobile.Text.Trim();
        }
        else
        {
            lblmsg.Text = "Incorrect code. Please try again or request a new one.";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm();", true);
        }

        txtauthenticationcode.Text = "";
    }
    /// <summary>
    /// Keeps a new GUID in Session["VerificationId"], mails a link to EmailConfirmation1415.aspx
    /// carrying that GUID and the email, and starts UpdateTimer so UpdateTimer_Tick can poll for
    /// the confirmation. Failures are swallowed.
    /// </summary>
    protected void lnkbtnVerifyEmail_Click(object sender, EventArgs e)
    {
        try
        {
            
            Guid verificationId = Guid.NewGuid();
            Session["VerificationId"] = verificationId;

            string link = url + "EmailConfirmation1415.aspx?UID=" + verificationId + "&EmailID=" + txtEmail.Text.Trim();
            string link1 = string.Format("<a href=\"{0}\">click here To verify Your Email ID</a>", link);
            NLP.SendEmail("no-reply@contoso.example", txtEmail.Text, "Verification Email ID", link1);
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

    /// <summary>
    /// Resends a link with the same GUID, so the link in either mail confirms the same pending
    /// check. It needs Session["VerificationId"] from lnkbtnVerifyEmail_Click.
    /// </summary>
    protected void btnResendlink_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "Confirm1();", true);
        Guid verificationId = new Guid(Session["VerificationId"].ToString());
        string link = url + "EmailConfirmation1415.aspx?UID=" + verificationId + "&EmailID=" + txtEmail.Text.Trim();
        string link1 = string.Format("<a href=\"{0}\">click here To verify Your Email ID</a>", link);
        NLP.SendEmail("no-reply@contoso.example", txtEmail.Text, "Verification Email ID", link1);
    }

    /// <summary>
    /// Has no body, so a click posts back without changing any state.
    /// </summary>
    protected void btnBackEmail_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// On each tick, redraws both verify markers from the hidden fields and polls tblemailverify
    /// for the pending GUID. A marker counts only while its stored value still equals the textbox,
    /// so a changed number or email brings the verify link back.
    /// </summary>
    protected void UpdateTimer_Tick(object sender, EventArgs e)
    {
        if (hdnIsMobile.Value != "" && hdnIsMobile.Value != null && hdnIsMobile.Value.Split(',')[0] == "1" && hdnIsMobile.Value.Split(',')[1] == txtMobile.Text)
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
            lnkbtnVerifymobile.Style.Add("font-family", "Arial"); lnkbtnVerifymobile.Style.Add("font-size", "small");
        }

        if (hdnIsEmail.Value != "" && hdnIsEmail.Value != null && hdnIsEmail.Value.Split(',')[0] == "1" && hdnIsEmail.Value.Split(',')[1] == txtEmail.Text)
        {
            imgEmail.Attributes.Add("style", "display:block");
            lnkbtnVerifyEmail.Attributes.Add("style", "display:none");
            // The timer stops only once the email is confirmed; until then it keeps polling.
            UpdateTimer.Enabled = false;
        }
        else
        {
            imgEmail.Attributes.Add("style", "display:none");
            lnkbtnVerifyEmail.Attributes.Add("style", "display:block");
            lnkbtnVerifyEmail.Attributes.Remove("disabled");
            lnkbtnVerifyEmail.Style.Add("font-family", "Arial"); lnkbtnVerifyEmail.Style.Add("font-size", "small");
        }
        clsDBOperation objMain = new clsDBOperation();
        // A row in tblemailverify with the session GUID counts as confirmation. The row is marked
        // validate=1, and hdnIsEmail becomes "1," plus the email, which the next tick and
        // btnNext_Click read.
        if (Session["VerificationId"] != null && Session["VerificationId"] != "")
        {
            Guid verificationId = new Guid(Session["VerificationId"].ToString());
            DataTable dt1 = objMain.GetDataTable("select uid from tblemailverify where  uid='" + verificationId + "'");
            if (dt1.Rows.Count > 0)
            {
                if (verificationId.ToString() == dt1.Rows[0][0].ToString())
                {
                    DataTable dt2 = objMain.GetDataTable("update  tblemailverify set validate=1 where  uid='" + verificationId + "'");
                    int veri = 1;
                    if (veri == 1)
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

    /// <summary>
    /// Parses the IMS XML into a DataSet with DTDs ignored and no resolver, so no external
    /// resources are fetched. Malformed input returns null; btnVerify_Click then throws on
    /// ds.Tables, and its outer catch shows the generic error.
    /// </summary>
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
            reader.DtdProcessing = DtdProcessing.Ignore;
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
            if (reader != null)
                reader.Close();
        }
    }


    /// <summary>
    /// First step after the email and mobile are entered. A local duplicate stops the flow and
    /// shows the Login button. Otherwise the IMS record is fetched, the two inputs are locked, and
    /// either the picker grid or the Next button is shown.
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
                DataSet ds_ExistMobileEmail = new DataSet();
                ds_ExistMobileEmail = verifymobileemail();
                // Table 0 lists companies already using this email and table 1 those using this
                // mobile; the message shows the company name from column 1 of the first match.
                if (ds_ExistMobileEmail.Tables[0].Rows.Count > 0)
                {
                    lblIsEmailId.Text = "Email ID is already used  in  '" + ds_ExistMobileEmail.Tables[0].Rows[0][1].ToString() + "'  company";
                    lblIsEmailId.ForeColor = System.Drawing.Color.Red;
                    trMobile.Visible = true;
                    btnLogin.Visible = true;
                    btnVerify.Visible = false;
                    disableverify();
                }
                if (ds_ExistMobileEmail.Tables[1].Rows.Count > 0)
                {
                    lblIsmobileNo.Text = "Mobile No. is already used  in  '" + ds_ExistMobileEmail.Tables[1].Rows[0][1].ToString() + "'  company";
                    lblIsmobileNo.ForeColor = System.Drawing.Color.Red;
                    trMobile.Visible = true;
                    btnLogin.Visible = true;
                    btnVerify.Visible = false;
                    disableverify();
                }
                // The IMS service is asked only when neither value is in use locally.
                if (ds_ExistMobileEmail.Tables[0].Rows.Count == 0 && ds_ExistMobileEmail.Tables[1].Rows.Count == 0)
                {

                    string strIMSXml = IMS.GetUserDetails(txtEmail.Text.Trim(), txtMobile.Text);


                    lnkbtnVerifyEmail.Attributes.Remove("disabled");
                    lnkbtnVerifymobile.Attributes.Remove("disabled");

                    lnkbtnVerifyEmail.Attributes.Add("style", "cursor:pointer");
                    lnkbtnVerifymobile.Attributes.Add("style", "cursor:pointer");

                    // The disabled attribute keeps the values from being edited. hdnUserEmail and
                    // hdnUserMobile keep the typed values for comparison with the IMS record
                    // below.
                    txtEmail.Attributes.Add("disabled", "disabled");
                    txtMobile.Attributes.Add("disabled", "disabled");
                    hdnUserEmail.Value = txtEmail.Text;
                    hdnUserMobile.Value = txtMobile.Text;

                    btnVerify.Visible = false;
                    btnNext.Visible = true;
                    btnLogin.Visible = false;

                    DataSet ds = ConvertXMLToDataSet(strIMSXml);
                    ViewState["ImsUserDetails"] = ds;
                    // More than one row in table 1 sends the visitor to the picker grid, and a row
                    // must be chosen before Next appears.
                    if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 1)
                    {

                        SelectOne();

                    }

                    else
                    {

                        if (ds.Tables.Count > 0)
                        {
                            try
                            {


                                // For a single existing record, an email or mobile that IMS
                                // already marks as verified is taken from IMS, shown in the
                                // textbox and marked verified, so the OTP or link step is skipped
                                // for it.
                                if (ds.Tables[0].Rows[0][0].ToString() == "Existing Customer")
                                {

                                    if (Convert.ToString(ds.Tables[1].Rows[0]["IsEmailVerified"]) == "1")
                                    {
                                        hdnUserEmail.Value = txtEmail.Text;
                                        txtEmail.Text = Convert.ToString(ds.Tables[1].Rows[0]["EmailID"]);
                                        txtEmail.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifyEmail.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifyEmail.Attributes.Add("style", "display:none");
                                        imgEmail.Attributes.Add("style", "display:block");
                                        ViewState["Email"] = txtEmail.Text.Trim();
                                        hdnIsEmail.Value = "1" + "," + txtEmail.Text.Trim();

                                    }
                                    if (Convert.ToString(ds.Tables[1].Rows[0]["IsMobileVerified"]) == "1")
                                    {
                                        hdnUserMobile.Value = txtMobile.Text;
                                        txtMobile.Text = Convert.ToString(ds.Tables[1].Rows[0]["MobileNo"]);
                                        txtMobile.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifymobile.Attributes.Add("disabled", "disabled");
                                        lnkbtnVerifymobile.Attributes.Add("style", "display:none");
                                        imgMobile.Attributes.Add("style", "display:block");
                                        Session["authcodeFinal"] = "";
                                        ViewState["Mobile"] = txtMobile.Text.Trim();
                                        hdnIsMobile.Value = "1" + "," + txtMobile.Text.Trim();


                                    }
                                    // The message tells which typed value matched the IMS record;
                                    // when both match, the email message is used.
                                    if (Convert.ToString(ds.Tables[1].Rows[0]["MobileNo"]) == hdnUserMobile.Value && Convert.ToString(ds.Tables[1].Rows[0]["EmailID"]) != hdnUserEmail.Value)
                                    {
                                        lblMain.Text = "Your Mobile No. already exists with Contoso Systems, please click on next.";
                                    }
                                    if (Convert.ToString(ds.Tables[1].Rows[0]["MobileNo"]) != hdnUserMobile.Value && Convert.ToString(ds.Tables[1].Rows[0]["EmailID"]) == hdnUserEmail.Value)
                                    {
                                        lblMain.Text = "Your Email ID already exists with Contoso Systems, please click on next.";
                                    }

                                    if (Convert.ToString(ds.Tables[1].Rows[0]["MobileNo"]) == hdnUserMobile.Value && Convert.ToString(ds.Tables[1].Rows[0]["EmailID"]) == hdnUserEmail.Value)
                                    {
                                        lblMain.Text = "Your Email ID already exists with Contoso Systems, please click on next.";
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                // A missing column or row in the IMS data lands here and only
                                // blanks the message.
                                lblMain.Text = "";
                            }

                        }



                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any other failure, including a null data set from ConvertXMLToDataSet, shows a
            // generic message and grays the verify links again.
            lblMain.Text = "Some errors occurs,please try after some time.";
            disableverify();
        }
    }

    /// <summary>
    /// Undoes the link activation done at the top of btnVerify_Click: clicks stop posting back and
    /// the links look inactive again.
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
    /// Swaps the verification panel for the picker and binds table 1 of the stored IMS data to
    /// gridselect; gridselect_RowCommand handles the choice.
    /// </summary>
    private void SelectOne()
    {
        divverify.Attributes.Add("style", "display:none");
        divselect.Attributes.Add("style", "display:block");
        btnLogin.Visible = false;
        btnNext.Visible = false;

        DataSet ds = (DataSet)ViewState["ImsUserDetails"];
        gridselect.DataSource = ds.Tables[1];
        gridselect.DataBind();
    }

    /// <summary>
    /// Proceeds only when both hidden markers start with "1" and ViewState holds the verified
    /// mobile and email. It then shows the detail form, copies the verified values into txtmobile2,
    /// txtEmail2 and txtUserName, and prefills from the IMS data before calling enablesignup.
    /// </summary>
    protected void btnNext_Click(object sender, EventArgs e)
    {
        // Splitting an empty marker yields one empty element, so an unverified field fails the "1"
        // test without throwing.
        if (hdnIsMobile.Value.Split(',')[0] == "1" && Convert.ToString(ViewState["Mobile"]) != "")
        {
            if (hdnIsEmail.Value.Split(',')[0] == "1" && Convert.ToString(ViewState["Email"]) != "")
            {
                divverify.Attributes.Add("style", "display:none");
                divselect.Attributes.Add("style", "display:none");
                divdata.Attributes.Add("style", "display:block");

                txtmobile2.Text = txtMobile.Text;
                txtEmail2.Text = txtEmail.Text;
                txtUserName.Text = txtEmail2.Text;
                DataSet ds = new DataSet();
                bool flag = false;
                if (ViewState["ImsUserDetails"] != "" && ViewState["ImsUserDetails"] != null)
                {
                    ds = (DataSet)ViewState["ImsUserDetails"];
                }
                // With several IMS rows, the row picked in gridselect is looked up by the
                // CompanyUserID and PersonID in hdnKeyValue. flag keeps the single-record branch
                // below from overwriting that prefill.
                if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 1)
                {
                    flag = true;
                    string companyuserid = hdnKeyValue.Value.Split(',')[0];
                    string Personid = hdnKeyValue.Value.Split(',')[1];

                    DataRow[] foundRows = ds.Tables[1].Select("CompanyUserID=" + companyuserid + "and PersonID=" + Personid);

                    DataTable dtt = new DataTable();
                    if (foundRows.Length > 0)
                    {
                        // CopyToDataTable throws on an empty array, hence the length check before
                        // it.
                        dtt = foundRows.CopyToDataTable();
                    }
                    if (dtt.Rows.Count > 0)
                    {

                        txtCompanyName.Text = dtt.Rows[0]["CompanyName"].ToString();

                        // A TitleId of 3 or less is used directly as the title list index, so 2
                        // selects the third entry; larger values leave the title unchanged.
                        if (Convert.ToInt16(ds.Tables[1].Rows[0]["TitleId"].ToString()) <= 3)
                        { ddlTitle.SelectedIndex = Convert.ToInt16(ds.Tables[1].Rows[0]["TitleId"].ToString()); }
                        txtFirstName.Text = dtt.Rows[0]["FirstName"].ToString();
                        txtLastName.Text = dtt.Rows[0]["LastName"].ToString();
                        txtArea.Text = dtt.Rows[0]["Area"].ToString();
                        txtPin.Text = dtt.Rows[0]["PinCode"].ToString();
                        txtPhoneNo.Text = dtt.Rows[0]["PhoneO1"].ToString();
                        txtStdCode.Text = dtt.Rows[0]["StdO1"].ToString();
                        txtOfficeNo.Text = dtt.Rows[0]["AddressLine1"].ToString();
                        // Fields filled from IMS are locked through SetDisableControl so the
                        // imported values are kept.
                        SetDisableControl();

                    }
                }
                if (ds.Tables.Count > 0 && flag == false)
                {


                    // A single existing record fills the same fields from the first row, blanks
                    // the building fields and then locks the filled ones.
                    if (ds.Tables[0].Rows[0]["Msg"].ToString() == "Existing Customer")
                    {
                        txtCompanyName.Text = ds.Tables[1].Rows[0]["CompanyName"].ToString();

                        if (Convert.ToInt16(ds.Tables[1].Rows[0]["TitleId"].ToString()) <= 3)
                        { ddlTitle.SelectedIndex = Convert.ToInt16(ds.Tables[1].Rows[0]["TitleId"].ToString()); }
                        txtFirstName.Text = ds.Tables[1].Rows[0]["FirstName"].ToString();
                        txtLastName.Text = ds.Tables[1].Rows[0]["LastName"].ToString();
                        txtArea.Text = ds.Tables[1].Rows[0]["Area"].ToString();
                        txtPin.Text = ds.Tables[1].Rows[0]["PinCode"].ToString();
                        txtPhoneNo.Text = ds.Tables[1].Rows[0]["PhoneO1"].ToString();
                        txtStdCode.Text = ds.Tables[1].Rows[0]["StdO1"].ToString();
                        txtOfficeNo.Text = ds.Tables[1].Rows[0]["AddressLine1"].ToString();
                        txtBuildingNo.Text = "";
                        txtBuildingName.Text = "";
                        SetDisableControl();
                    }
                }

                txtCompanyName.Focus();
                enablesignup();

            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Please verify Email ID and Mobile NO.')", true);
            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Please verify Email ID and Mobile NO.')", true);
        }

    }

    /// <summary>
    /// Opens the detail form and turns off the verification controls (grid, Next, Login, Verify and
    /// both verify links), so the verified email and mobile cannot be changed from this point.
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
    /// Adds a client-side disabled attribute to each prefilled field, and empty fields stay
    /// editable. The title locks only when an entry other than the first is selected, and the PIN
    /// only at exactly six characters, so "400001" locks but "4000" does not.
    /// </summary>
    private void SetDisableControl()
    {
        if (txtCompanyName.Text.Trim() != "")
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
        if (txtPin.Text.Trim() != "" && txtPin.Text.Trim().Length == 6)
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


    protected void btnTrydifferentCode_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Typing a company ID runs the same availability check as the link and keeps focus in the box.
    /// </summary>
    protected void txtCompanyId_TextChanged(object sender, EventArgs e)
    {
        CompanyIDCheck();
        txtCompanyId.Focus();
    }
    protected void lnkbtnSelect_Click(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// The clicked row's email and mobile replace the textboxes. Its link's CommandArgument,
    /// "companyid,personid", is kept in hdnKeyValue for btnNext_Click and btnsave_Click, after
    /// which the picker is hidden and the verification panel returns with Next shown.
    /// </summary>
    protected void gridselect_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "select")
        {
            GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
            int index = row.RowIndex;
            LinkButton lnkbtnSelect = (LinkButton)row.FindControl("lnkbtnSelect");
            string emailid = ((Label)row.FindControl("lblEmailID")).Text;
            string mobileno = ((Label)row.FindControl("lblMobileNo")).Text;
            txtEmail.Text = emailid;
            txtMobile.Text = mobileno;
            divverify.Attributes.Add("style", "display:block");
            divselect.Attributes.Add("style", "display:none");
            divverify.Attributes.Add("style", "height:340px;");
            btnNext.Visible = true;
            string companyid = lnkbtnSelect.CommandArgument.ToString().Split(',')[0];
            string personid = lnkbtnSelect.CommandArgument.ToString().Split(',')[1];

            hdnKeyValue.Value = companyid + "," + personid;

            divselect.Visible = false;
            divselect.Attributes.Add("style", "display:none");
        }
    }
}
