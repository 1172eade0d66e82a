/*
 * Builds a profile and subscription page for the user whose mobile number is in session state. On
 * the first request only, it fills profile fields, a plan summary, a plan-features grid and a
 * history grid from three API calls on the clsIMS2SD helper. Profile values are kept in session
 * under "existing..." keys so the save handlers can compare them with the edited text boxes and
 * pass per-field change flags to one shared update call. Change and verify buttons hand off to a
 * separate change page by writing session keys and then redirecting through a startup script,
 * while the subscription buttons all route to one shared handler.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Newtonsoft;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;


public partial class SDProfileSubscriptions : System.Web.UI.Page
{
    /// <summary>
    /// One helper instance serves the page object; every API call, popup message and input
    /// validation on this page goes through it.
    /// </summary>
    clsIMS2SD ims2sd = new clsIMS2SD();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so the history container stays hidden even
        // after its grid has been bound.
        divSubscriptionHistory.Visible = false;

        // Data is fetched only on the first request; on postbacks the controls keep their values
        // through view state, which the save handlers rely on when they read the text boxes.
        if (!IsPostBack)
        {
            // Session["mobileNumber"] must already be set; a missing value throws here, before the
            // try block inside the called method can catch it.
            getUserProfileAndPlanData(Session["mobileNumber"].ToString());


        }

    }

    /// <summary>
    /// Runs three stages in order: profile details, then plan details with features and action
    /// buttons, then plan history. A blank plan response returns early, so the history stage is
    /// skipped too. Any exception from parsing or from the helper ends the whole method and is
    /// shown as a popup.
    /// </summary>
    public void getUserProfileAndPlanData(string sMobileNo)
    {

        try
        {
            // StatusCode 1 means success, and Message carries the JSON body as text.
            clsIMS2SD.submitAPIResult oResult = ims2sd.getUserDetailsAPI(sMobileNo);

            int iStatusCode = oResult.StatusCode;
            string sUserDetailsJSONString = oResult.Message;
            // Profile fields and their session copies are written only when the body is non-blank
            // and the status is 1; otherwise they are left as they were.
            if (!clsIMS2SD.IsNullOrWhiteSpace(sUserDetailsJSONString))
            {
                if (iStatusCode == 1)
                {
                    JObject jUserDetails = JObject.Parse(sUserDetailsJSONString);

                    // A missing JSON property becomes an empty string, so later ToString calls on
                    // these keys do not hit null. The save methods read these keys back as the
                    // baseline for detecting edits.
                    Session["existingFullName"] = jUserDetails["full_name"] != null ? jUserDetails["full_name"].ToString() : string.Empty;
                    Session["existingMobileNo"] = jUserDetails["mobile_no"] != null ? jUserDetails["mobile_no"].ToString() : string.Empty;
                    Session["existingEmailAddress"] = jUserDetails["email"] != null ? jUserDetails["email"].ToString() : string.Empty;
                    Session["existingEmployeeNo"] = jUserDetails["employee_no"] != null ? jUserDetails["employee_no"].ToString() : string.Empty;
                    Session["existingDesignation"] = jUserDetails["designation"] != null ? jUserDetails["designation"].ToString() : string.Empty;
                    Session["existingDepartment"] = jUserDetails["department"] != null ? jUserDetails["department"].ToString() : string.Empty;
                    Session["existingOranizationName"] = jUserDetails["organization_name"] != null ? jUserDetails["organization_name"].ToString() : string.Empty;
                    Session["existingOranizationType"] = jUserDetails["organization_type"] != null ? jUserDetails["organization_type"].ToString() : string.Empty;
                    Session["exisitngMobileNoVerificationStatus"] = jUserDetails["mobile_no_verified"] != null ? jUserDetails["mobile_no_verified"].ToString() : string.Empty;
                    Session["exisitngEmailVerificationStatus"] = jUserDetails["email_verified"] != null ? jUserDetails["email_verified"].ToString() : string.Empty;




                    // The customer ID is shown but not stored in session; for example, tenant_code
                    // "ab12" is displayed as "AB12".
                    lblCustomerID.Text = jUserDetails["tenant_code"] != null ? jUserDetails["tenant_code"].ToString().ToUpper() : string.Empty;

                    name.Text = Session["existingFullName"].ToString().Trim();
                    mobileNumber.Text = Session["existingMobileNo"].ToString().Trim();

                    // Newtonsoft renders a JSON boolean true as "True", which is why the check
                    // below ignores case. An empty string from a missing property falls to the Not
                    // Verified branch.
                    String sMobileNoVerifiedStatus = Session["exisitngMobileNoVerificationStatus"].ToString();

                    if (sMobileNoVerifiedStatus != null && sMobileNoVerifiedStatus.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        mnVerificationStatus.Text = "Verified";  // Change text dynamically
                         
                        mnVerificationStatus.ForeColor = System.Drawing.Color.Green;  // Change text color
                        
                         
                        mnVerificationStatus.Style["color"] = "green";  // Change text color

                        // With the link disabled, no postback reaches mnVerificationStatus_Click,
                        // so verification can start only while the number is unverified.
                        mnVerificationStatus.Enabled = false;  // Disable the LinkButton so it can't be clicked

                        mnVerificationStatus.CssClass += " disabled-link"; // Add a CSS class to style it as disabled
                        
                    }
                    else
                    {
                        mnVerificationStatus.Text = "Not Verified";  // Change text dynamically
                        mnVerificationStatus.ForeColor = System.Drawing.Color.Red;  // Change text color
                        
                        mnVerificationStatus.Style["color"] = "red";  // Change text color

                        mnVerificationStatus.Enabled = true;  // Enable the LinkButton so it can be clicked

                        // Strips any disabled-link class so the control returns to normal styling;
                        // Replace leaves any other classes in place.
                        mnVerificationStatus.CssClass = mnVerificationStatus.CssClass.Replace("disabled-link", "").Trim(); // Remove the CSS class to reset to default styling (e.g., enabled link)
                        
                    }

                    email.Text = Session["existingEmailAddress"].ToString().Trim();

                    String sEmailVerifiedStatus = Session["exisitngEmailVerificationStatus"].ToString();


                    // The same rule applies as for the mobile number: "True" in any case counts as
                    // verified, and anything else does not.
                    if (sEmailVerifiedStatus != null && sEmailVerifiedStatus.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        emailVerificationStatus.Text = "Verified";  // Change text dynamically

                        emailVerificationStatus.ForeColor = System.Drawing.Color.Green;  // Change text color

                        emailVerificationStatus.Style["color"] = "green";  // Change text color

                        emailVerificationStatus.Enabled = false;  // Disable the LinkButton so it can't be clicked

                        emailVerificationStatus.CssClass += " disabled-link"; // Add a CSS class to style it as disabled

                    }
                    else
                    {
                        emailVerificationStatus.Text = "Not Verified";  // Change text dynamically
                        emailVerificationStatus.ForeColor = System.Drawing.Color.Red;  // Change text color
                        

                        emailVerificationStatus.Style["color"] = "red";  // Change text color

                        emailVerificationStatus.Enabled = true;  // Enable the LinkButton so it can be clicked

                        emailVerificationStatus.CssClass = emailVerificationStatus.CssClass.Replace("disabled-link", "").Trim(); // Remove the CSS class to reset to default styling (e.g., enabled link)

                    }

                    // These text boxes become the edit baseline; savePersonalAndContactInformation
                    // compares them with the session copies when the user saves.
                    employeeNumber.Text = Session["existingEmployeeNo"].ToString().Trim();
                    designation.Text = Session["existingDesignation"].ToString().Trim();
                    department.Text = Session["existingDepartment"].ToString().Trim();
                    organizationName.Text = Session["existingOranizationName"].ToString().Trim();
                    organizationType.Text = Session["existingOranizationType"].ToString().Trim();


                }
            }



            // The second argument is passed empty here. The result is raw JSON text, and its own
            // status field, not a wrapper, signals success.
            String sPlanDetails = ims2sd.getPlanDetailsAPI(sMobileNo, "");

            if (!clsIMS2SD.IsNullOrWhiteSpace(sPlanDetails))
            {
                // Parsing happens before the status check, so text that is not JSON throws into
                // the catch below.
                JObject oPlanDetailsParser = JObject.Parse(sPlanDetails);
                // The explicit cast throws if status is missing or not numeric.
                Int32 iStatusCode2 = (Int32)oPlanDetailsParser["status"];

                if (iStatusCode2 == 1)
                {
                    // Every plan field below is read from the data object. A missing property
                    // yields a null token, and the ToString call then throws, ending the method
                    // before the history stage.
                    String sPlanName = oPlanDetailsParser["data"]["display_plan_name"].ToString();

                    String sSubscriptionStatus = oPlanDetailsParser["data"]["plan_status_text"].ToString();

                    // start_at and end_at are Unix timestamps held as text; Int64.Parse converts
                    // them before the helper formats them as dates.
                    Int64 lSubscribedOn = Int64.Parse(oPlanDetailsParser["data"]["start_at"].ToString());
                    String sSubscribedOn = ims2sd.unixTimeToIndianTimeZoneDate(lSubscribedOn);

                    // The numeric end timestamp is kept because
                    // displayAppropriateOptionForSubscription takes it as a number.
                    Int64 lValidTill = Int64.Parse(oPlanDetailsParser["data"]["end_at"].ToString());
                    String sValidTill = ims2sd.unixTimeToIndianTimeZoneDate(lValidTill);

                    String sPlanType = oPlanDetailsParser["data"]["organization_type"].ToString();
                    string sPlanPrice = oPlanDetailsParser["data"]["plan_base_amt"].ToString();

                    lblPlanName.InnerText = sPlanName.ToUpper();
                    lblSubscriptionStatus.InnerText = sSubscriptionStatus;
                    lblSubscribedOn.InnerText = sSubscribedOn;
                    lblValidTill.InnerText = sValidTill;
                    lblPlanType.InnerText = sPlanType;
                    lblPlanPrice.InnerText = sPlanPrice;


                    // ToString yields JSON text whether the parameters arrive as a string or as an
                    // array, and JArray.Parse then reads that text as a list of parameter objects.
                    String sPlanParametersJSON = oPlanDetailsParser["data"]["plan_parameters_json"].ToString();


                    JArray jFeatureParser = JArray.Parse(sPlanParametersJSON);
                   
                    

                    // Three text columns for the features grid: the name, the plan quantity and
                    // the used quantity.
                    DataTable dtFeatureParser = new DataTable();
                    dtFeatureParser.Columns.Add("Feature");
                    dtFeatureParser.Columns.Add("BaseQuantity");
                    dtFeatureParser.Columns.Add("UsedQuantity");

                    // The first pass only detects whether the plan already lists a returns
                    // parameter, and either spelling counts. The check runs only when RunForProd
                    // is true, so outside production the flag stays false.
                    bool bCheckReturnsDetails = false;
                    foreach (JToken o in jFeatureParser)
                    {
                        if (clsIMS2SD.RunForProd)
                        {
                            if (o["parameter_name"].ToString().ToUpper() == "No of Returns".ToUpper())
                            {
                                //has the "ITR Filed - (AY 2023-24) feature available
                                bCheckReturnsDetails = true;

                            }
                            else if (o["parameter_name"].ToString().ToUpper() == "Number of Returns".ToUpper())
                            {
                                bCheckReturnsDetails = true;

                            }

                        }
                    }

                    // When no returns parameter was detected, a zero row is added first, so the
                    // grid always shows a returns line, labelled with the spelling used in the
                    // current environment.
                    if (!bCheckReturnsDetails)
                    {
                        //manually add in the displayed results

                        if (clsIMS2SD.RunForProd)
                        {
                            dtFeatureParser.Rows.Add("No of Returns", "0", "0");

                        }
                        else
                        {
                            dtFeatureParser.Rows.Add("Number of Returns", "0", "0");
                        }

                    }
                    



                    // The second pass adds one row per parameter, in array order, after any
                    // placeholder row added above.
                    foreach (JToken o in jFeatureParser)
                    {
                        if (o["parameter_name"].ToString().ToUpper() == "Number of Returns".ToUpper() || o["parameter_name"].ToString().ToUpper() == "No of Returns".ToUpper())
                        {
                            //has the "ITR Filed - (AY 2023-24) feature available
                            if (bCheckReturnsDetails && true)
                            {
                                if (bCheckReturnsDetails)
                                {
                                    // The used quantity comes from getFilledReturns only while the
                                    // database plan status reads ACTIVE in any case; otherwise it
                                    // is 0. int.Parse throws if the helper returns text that is
                                    // not a number.
                                    dtFeatureParser.Rows.Add(o["parameter_name"], o["parameter_value"], ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE" ? int.Parse(ims2sd.getFilledReturns()) : 0);

                                    // Skips the generic branches below, so a detected returns
                                    // parameter is added only once.
                                    continue;

                                }
                                
                            }

                        }
                        

                        // A returns parameter reaches this point only when the flag is false, and
                        // it then gets "-" as its used quantity. User-count parameters show 1
                        // used, and every other parameter shows "-".
                        if(o["parameter_name"].ToString().ToUpper() == "Number of Users".ToUpper() || o["parameter_name"].ToString().ToUpper() == "No of Users".ToUpper())
                            {                        
                            dtFeatureParser.Rows.Add(o["parameter_name"], o["parameter_value"], "1");
                        }
                        else
                        {
                            dtFeatureParser.Rows.Add(o["parameter_name"], o["parameter_value"], "-");
                        }

                    }

                    gvSubscribedPlan.DataSource = dtFeatureParser;
                    gvSubscribedPlan.DataBind();

                    // Based on plan status, show or hide respective buttons.
                    displayAppropriateOptionForSubscription(oPlanDetailsParser["data"]["plan_status"].ToString(), lValidTill, int.Parse(oPlanDetailsParser["data"]["is_next_sub_renewal"].ToString()));
                }
            }
            else
            {
                return;
            }


            // Runs whenever the plan response was non-blank, so a plan status other than 1 still
            // reaches this stage.
            clsIMS2SD.submitAPIResult oResult2 = ims2sd.getTenantPlanHistoryAPI(sMobileNo);
            int iStatusCode3 = oResult2.StatusCode;
            string sUserDetailsJSONString2 = oResult2.Message;
            if (!clsIMS2SD.IsNullOrWhiteSpace(sUserDetailsJSONString2))
            {
                if (iStatusCode3 == 1)
                {
                    // Message is parsed as a JSON array of history entries.
                    JArray jUserDetails = JArray.Parse(sUserDetailsJSONString2);


                    // The column names equal the JSON property names, so each row copies the same
                    // four fields in the same order.
                    DataTable oUserDetails = new DataTable();
                    oUserDetails.Columns.Add("event_type");
                    oUserDetails.Columns.Add("start_at");
                    oUserDetails.Columns.Add("plan_name");
                    oUserDetails.Columns.Add("plan_paid_amt");

                    foreach (JToken j in jUserDetails)
                    {

                        oUserDetails.Rows.Add(j["event_type"], j["start_at"], j["plan_name"], j["plan_paid_amt"]);

                    }

                    // The grid is bound even though Page_Load hides divSubscriptionHistory on
                    // every request.
                    gvSubscriptionHistory.DataSource = oUserDetails;
                    gvSubscriptionHistory.DataBind();

                }
            }
        }
        catch(Exception ex) 
        {
            // Only the exception message reaches the user; controls filled before the error keep
            // their new values.
            ims2sd.showPopupMessage(ex.Message, "");
        }



    }

    /// <summary>
    /// Any exception from the save path becomes a popup rather than an error page.
    /// </summary>
    protected void saveProfile_Click(object sender, EventArgs e)
    {
        //Personal Information
        try
        {
            savePersonalAndContactInformation();
        }
        catch (Exception ex)
        {
            ims2sd.showPopupMessage(ex.Message, "");
        }
    }

    /// <summary>
    /// The organization name is read again from the text box inside the called method, and
    /// exceptions become a popup.
    /// </summary>
    protected void saveOrganization_Click(object sender, EventArgs e)
    {
        // Organization Information
        try
        {
            saveOrganizationInformation(organizationName.Text.Trim());
        }
        catch (Exception ex)
        {
            ims2sd.showPopupMessage(ex.Message, "");
        }
    }

    /// <summary>
    /// Exceptions from validation or from the update call become a popup.
    /// </summary>
    protected void savePassword_Click(object sender, EventArgs e)
    {
        //Change password logic
        try
        {
            saveChangedPassword();
        }
        catch (Exception ex)
        {
            ims2sd.showPopupMessage(ex.Message, "");
        }
    }

    /// <summary>
    /// The three subscription buttons differ only in the action key they pass to the shared
    /// handler, which also receives this page.
    /// </summary>
    protected void btnChangePlan_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("ChangePlan", this.Page);
    }
    protected void btnSubscribeNow_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("SubscribeNow", this.Page);
    }
    protected void btnRenewNow_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("RenewNow", this.Page);
    }

    /// <summary>
    /// Flags each personal field whose trimmed text differs from its session copy, then sends all
    /// four current values with those flags in one update call. The session keys must exist, since
    /// ToString on a missing key throws. For example, if only the designation changed, the flags
    /// passed are false, false, true, false.
    /// </summary>
    public void savePersonalAndContactInformation()
    {
        Boolean bCheckFullName = Session["existingFullName"].ToString().Trim() != name.Text.Trim();
        Boolean bCheckEmpNo = Session["existingEmployeeNo"].ToString().Trim() != employeeNumber.Text.Trim();
        Boolean bCheckDesignation = Session["existingDesignation"].ToString().Trim() != designation.Text.Trim();
        Boolean bCheckDepartment = Session["existingDepartment"].ToString().Trim() != department.Text.Trim();


        // The organization and password slots are blank and the organization flag is false, so
        // this call carries only personal fields.
        ims2sd.updateUserProfileData("Personal Info", Session["mobileNumber"].ToString().Trim(), name.Text.Trim(), employeeNumber.Text.Trim(), designation.Text.Trim(), department.Text.Trim(), "", "", "", bCheckFullName, bCheckEmpNo, bCheckDesignation, bCheckDepartment, false);


    }

    /// <summary>
    /// Compares the trimmed organization text box with its session copy and calls the update only
    /// when they differ; an unchanged name produces no call and no message.
    /// </summary>
    public void saveOrganizationInformation(String sOrganizationName)
    {
        Boolean bCheckOrganizationName = Session["existingOranizationName"].ToString().Trim() != organizationName.Text.Trim();

        if (bCheckOrganizationName)
        {
            // Only the organization slot and its flag are filled; every other value is blank or
            // false.
            ims2sd.updateUserProfileData("Org Info", Session["mobileNumber"].ToString().Trim(), "", "", "", "", organizationName.Text.Trim(), "", "", false, false, false, false, bCheckOrganizationName);

        }


    }

    /// <summary>
    /// The new password is checked against the helper's "Pwd" rules before any update, and the old
    /// password goes only to the update call.
    /// </summary>
    public void saveChangedPassword()
    {
        if (ims2sd.validateInputValues("Pwd", "", "", "", "", "", "", "", newPassword.Text.Trim(), ""))
        {
            ims2sd.updateUserProfileData("Pwd", Session["mobileNumber"].ToString().Trim(), "", "", "", "", "", oldPassword.Text.Trim(), newPassword.Text.Trim(), false, false, false, false, false);

        }
        else
        {
            // A failed validation stops here, so no update is sent.
            ims2sd.showPopupMessage("Please enter new password in required format.", "");
        }


    }

    /// <summary>
    /// Writes the keys the change page reads, then redirects from the browser once this response
    /// has rendered, so every session value is stored before the next page loads.
    /// </summary>
    protected void btnChangeMobileNo_Click(object sender, EventArgs e)
    {
        Session["buttonClicked"] = "MobileNo";

        Session["toUpdateOrtoVerify"] = "Update";

        // The current number and the text of its verification label are handed over through
        // session rather than the query string.
        Session["MobileNoAlreadyMentioned"] = mobileNumber.Text.ToString().Trim();

        Session["mobileNoVerificationStatus"] = mnVerificationStatus.Text.ToString().Trim();

        ClientScript.RegisterStartupScript(this.GetType(), "Redirect", "window.location.href = 'SDChangeMnEmail.aspx';", true);

    }

    protected void btnChangeEmail_Click(object sender, EventArgs e)
    {
        Session["buttonClicked"] = "Email";

        Session["toUpdateOrtoVerify"] = "Update";

        Session["EmailAlreadyMentioned"] = email.Text.ToString().Trim();

        Session["emailVerificationStatus"] = emailVerificationStatus.Text.ToString().Trim();

        ClientScript.RegisterStartupScript(this.GetType(), "Redirect", "window.location.href = 'SDChangeMnEmail.aspx';", true);

    }

    protected void mnVerificationStatus_Click(object sender, EventArgs e)
    {
        // The mobile-number link starts mobile verification on the change page: the change
        // button's session keys and redirect, with Verify in place of Update.
        btnChangeMobileNo_Click(sender, e);

        // This overwrite runs after the called handler has registered the redirect script. Because
        // that script runs only in the browser, the change page sees Verify.
        Session["toUpdateOrtoVerify"] = "Verify";

    }

    /// <summary>
    /// Unlike the mobile link, this handler sets session keys but registers no redirect; it only
    /// checks the email format and reports an invalid one.
    /// </summary>
    protected void emailVerificationStatus_Click(object sender, EventArgs e)
    {

        // Compares with the exact label text set on first load and kept in view state; "Verified"
        // or any other text takes the else branch.
        if (emailVerificationStatus.Text.ToString() == "Not Verified")
        {
            // The key here is profileButtonClicked, not the buttonClicked key used by the change
            // handlers.
            Session["profileButtonClicked"] = "Email";

            Session["toUpdateOrtoVerify"] = "Verify";

            String sEmailAddress = email.Text.Trim();
            bool isValidEmail = ims2sd.validateInputValues("Email", "", "", "", "", "", sEmailAddress, "", "", "");
            if (!isValidEmail)
            {
                ims2sd.showPopupMessage("Please provide a valid email id.", "");
            }
        }
        else
        {
            ims2sd.showPopupMessage("Email is already registered and verified.", "");
        }


    }

    /// <summary>
    /// Hides all three buttons, then asks the helper about each action by key, passing the same end
    /// date, status and renewal flag. Subscribe Now takes precedence: when it shows, Renew Now is
    /// never asked about and stays hidden. Change Plan is decided on its own, and its inline left
    /// offset depends on which other button is shown.
    /// </summary>
    private void displayAppropriateOptionForSubscription(String sPlanStatus, Int64 lEndDate, Int32 iIsNextSubRenewal)
    {
   
        Boolean bCheckChangePlan = false;

        Boolean bCheckSubscribeNow = false;

        Boolean bCheckRenewNow = false;

        // initializing to false. If one is checked then the rest will be turned false.
        btnChangePlan.Visible = false;
        btnSubscribeNow.Visible = false;
        btnRenewNow.Visible = false;


        // Change Plan's visibility depends only on the helper's answer, and the later checks do
        // not change it.
        bCheckChangePlan = ims2sd.showHide_ChangePlan_SubscribeNow_RenewNow_Buttons("ChangePlan", lEndDate, sPlanStatus, iIsNextSubRenewal);
        btnChangePlan.Visible = bCheckChangePlan;

        bCheckSubscribeNow = ims2sd.showHide_ChangePlan_SubscribeNow_RenewNow_Buttons("SubscribeNow", lEndDate, sPlanStatus, iIsNextSubRenewal);
        btnSubscribeNow.Visible = bCheckSubscribeNow;

        // When Subscribe Now is shown, Change Plan gets a fixed left offset and Renew Now stays
        // hidden.
        if (bCheckSubscribeNow)
        {
            btnChangePlan.Style["left"] = "8880px";
            btnRenewNow.Visible = false;
        }
        else
        {
            // Renew Now is evaluated only when Subscribe Now is hidden, so at most one of the two
            // is visible.
            bCheckRenewNow = ims2sd.showHide_ChangePlan_SubscribeNow_RenewNow_Buttons("RenewNow", lEndDate, sPlanStatus, iIsNextSubRenewal);
            btnRenewNow.Visible = bCheckRenewNow;
            if (bCheckRenewNow) { btnSubscribeNow.Visible = false; }


        }

        // keep the change plan button in place when neither subscribe nor renew is shown
        if (!bCheckSubscribeNow && !bCheckRenewNow)
        {
            btnChangePlan.Style["left"] = "10920px";
        }


    }

}
