/*
 * Reads its switches and pass code from appSettings once, into static fields that every request
 * and user shares. All service calls funnel through CallAPI, which posts a JSON body to the
 * configured base URL and returns a status and message instead of throwing on HTTP errors. Callers
 * either hand that result back to the page or turn a failure into a browser alert through
 * showPopupMessage. Accepted logins, password changes and plan refreshes are then mirrored into
 * the local subscription row through spSDUsers, and the filing-limit checks compare that row's
 * allowed count with the company's filed count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Microsoft.Win32;
using Newtonsoft.Json;

/// <summary>
/// The SD (subscription, mobile/OTP) workflow: switches from appSettings (IsSDWorkFlow, off by
/// default), calls to the subscription service at appSettings SDApiURL, and the local copy of the
/// subscription (tblSDUsers, columns encrypted with PASS_CODE). A call the service accepts answers
/// StatusCode 1 (the service's success status, which the pages test), a refused one the HTTP status;
/// a service that cannot be reached answers StatusCode 0.
/// </summary>
public class clsIMS2SD
{
    /// <summary>
    /// Message holds the response body both when the service accepts the call and when it refuses
    /// it, and the exception text when the service cannot be reached.
    /// </summary>
    public class submitAPIResult
    {
        public int StatusCode;
        public string Message;

        public submitAPIResult(int nStatusCode, string sMessage)
        {
            StatusCode = nStatusCode;
            Message = sMessage;
        }
    }

    /// <summary>
    /// Filled only by SDCheckFilingOver, from the local plan row and the company's filed count.
    /// </summary>
    public class getReturnCountResult
    {
        public bool FilingOver;
        public int MaxAllowedReturns;
        public int NoOfFiledReturns;
    }

    /// <summary>
    /// A missing key yields "", so the ToLower calls below never see null and an absent switch
    /// reads as off.
    /// </summary>
    private static string Setting(string sKey)
    {
        return ConfigurationManager.AppSettings[sKey] ?? "";
    }

    /// <summary>
    /// These values are read once, when the type is first used; the comparison ignores case, so
    /// "True" and "TRUE" both switch it on.
    /// </summary>
    public static bool isSDWorkFlow = Setting("IsSDWorkFlow").ToLower() == "true";
    public static bool RunForProd = Setting("SDRunForProd").ToLower() == "true";
    public static string PASS_CODE = Setting("SDPassCode");
    /// <summary>
    /// Static, so a channel set for one user's request is the one sent by the next send-otp,
    /// forgot-password or profile call of any user.
    /// </summary>
    public static string sSendOTPOnWhatsAppOrOnEmail = "";
    public static bool sendOTPOnWhatsApp;
    public static string MaskedEmail;

    clsDBOperation objMain = new clsDBOperation();

    public static bool IsNullOrWhiteSpace(string sValue)
    {
        return string.IsNullOrWhiteSpace(sValue);
    }

    /// <summary>True when the host named in appSettings InternetCheckURL answers.</summary>
    public static bool IsInternetAvailable()
    {
        try
        {
            // An empty or malformed InternetCheckURL makes Create throw a non-web exception, which
            // the last catch turns into false.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Setting("InternetCheckURL"));
            // The timeout is in milliseconds, so the check gives up after three seconds.
            req.Timeout = 3000;
            using (req.GetResponse())
            {
            }
            return true;
        }
        catch (WebException ex)
        {
            // Any HTTP answer, even 404 or 500, proves the host was reached and counts as
            // available; timeouts and name failures carry no response.
            return ex.Response != null;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>Creates the local subscription table when it is missing.</summary>
    public static void createTblSDUsers()
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "CreateTable");
        new clsDBOperation().ExecuteNonQuery("spSDUsers", CommandType.StoredProcedure, hst);
    }

    public void appStartFlow(string sMobileNo, string sPassword, string sAction)
    {
        if (isSDWorkFlow)
        {
            createTblSDUsers();
        }
    }

    public bool sendOTPONSMSorWhatsApp()
    {
        return Setting("SDSendOTPOnWhatsApp").ToLower() == "true";
    }

    /// <summary>Removes the product's keys from the registry of this machine.</summary>
    public void deleteProductRegistryKeys(string sProduct)
    {
        try
        {
            // false means a missing key tree raises nothing; any other failure, such as denied
            // access, is swallowed too.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\" + sProduct, false);
        }
        catch
        {
        }
    }

    public string getFirstMacAddress()
    {
        // Takes the first interface, in the order they are enumerated, that is not loopback and
        // has an address; the address comes back as hex digits with no separators, and "" when
        // none qualifies.
        foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
        {
            string sMac = ni.GetPhysicalAddress().ToString();
            if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && sMac != "")
            {
                return sMac;
            }
        }
        return "";
    }

    public string getClientIpAddress()
    {
        return HttpContext.Current.Request.UserHostAddress;
    }

    public void showPopupMessage(string sMessage, string sRedirectUrl)
    {
        Page page = HttpContext.Current.Handler as Page;
        // Outside a Page handler, for example in a generic handler, no popup is shown and nothing
        // is reported.
        if (page == null)
        {
            return;
        }
        // Encoding with quotes turns the text into a JavaScript string literal, so quotes or line
        // breaks in a service message cannot break the script; an empty redirect URL gives the
        // alert alone.
        string sScript = "alert(" + HttpUtility.JavaScriptStringEncode(sMessage, true) + ");" + (sRedirectUrl != "" ? "window.location.href=" + HttpUtility.JavaScriptStringEncode(sRedirectUrl, true) + ";" : "");
        // A page without a ScriptManager (the SD pages) gets it through its ClientScript, as ASP.NET does; Mono's
        // ScriptManager drops it.
        if (ScriptManager.GetCurrent(page) == null)
        {
            // Startup scripts with a repeated key are ignored, so the random key lets several
            // popups in one request all register.
            page.ClientScript.RegisterStartupScript(page.GetType(), "popup" + Guid.NewGuid().ToString("N"), sScript, true);
            return;
        }
        ScriptManager.RegisterStartupScript(page, page.GetType(), "popup" + Guid.NewGuid().ToString("N"), sScript, true);
    }

    public string unixTimeToIndianTimeZoneDate(long lUnixTime)
    {
        // The Unix epoch plus the seconds, shifted by a fixed +5:30; for example 0 gives
        // 1970-01-01 05:30, shown as 01/01/1970, because "/" in the format takes the current
        // culture's date separator.
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(lUnixTime).AddHours(5.5).ToString("dd/MM/yyyy");
    }

    public bool validateInputValues(string sType, string sMobileNo, string sFullName, string sEmpNo, string sDesignation, string sDepartment, string sEmail, string sOrgName, string sPassword, string sOtp)
    {
        // Here "1234" passes OTP and "123" fails; "abcdefg1" passes Pwd, but "abcdefgh" fails
        // because it has no digit; Mobile needs exactly ten digits; any other type, including
        // null, is treated as valid.
        switch (sType)
        {
            case "OTP":
                return Regex.IsMatch(sOtp ?? "", "^[0-9]{4,6}$");
            case "Pwd":
                return Regex.IsMatch(sPassword ?? "", "^(?=.*[A-Za-z])(?=.*[0-9]).{8,}$");
            case "Email":
                return Regex.IsMatch(sEmail ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            case "Mobile":
                return Regex.IsMatch(sMobileNo ?? "", "^[0-9]{10}$");
        }
        return true;
    }

    #region Subscription service
    /// <summary>
    /// TrimEnd lets the base URL end with or without "/" and still gives one slash before the
    /// method. Any 2xx answer becomes status 1 with its body, and exceptions other than
    /// WebException reach the caller.
    /// </summary>
    private submitAPIResult CallAPI(string sMethod, object oBody)
    {
        try
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                string sResult = wc.UploadString(Setting("SDApiURL").TrimEnd('/') + "/" + sMethod, JsonConvert.SerializeObject(oBody));
                return new submitAPIResult(1, sResult);
            }
        }
        catch (WebException ex)
        {
            HttpWebResponse res = ex.Response as HttpWebResponse;
            if (res != null)
            {
                using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                {
                    return new submitAPIResult((int)res.StatusCode, sr.ReadToEnd());
                }
            }
            return new submitAPIResult(0, ex.Message);
        }
    }

    public bool loginAPI(string sMobileNo, string sMacAddress, string sEmail, string sPassword, int nDeviceType, int nAppType, int nRememberMe, string sFlow)
    {
        // RememberMe is not sent to the service; it is only stored locally, together with the
        // service's reply body as the plan JSON.
        submitAPIResult r = CallAPI("login", new { mobile_no = sMobileNo, mac_address = sMacAddress, email_id = sEmail, password = sPassword, device_type = nDeviceType, app_type = nAppType, flow = sFlow });
        if (r.StatusCode == 1)
        {
            updateDataInLocalTable("Login", sPassword, sMobileNo, null, nRememberMe.ToString(), r.Message);
            return true;
        }
        return false;
    }

    public void signUpAPI(string sOtpVerificationId, string sMobileNo, string sEmail, string sFullName, string sPassword, string sConfirmPassword, string sMacAddress, string sFirmName, string sOrgType, string sClientIp, string sPinCode)
    {
        submitAPIResult r = CallAPI("signup", new { otp_verification_id = sOtpVerificationId, mobile_no = sMobileNo, email_id = sEmail, full_name = sFullName, password = sPassword, confirm_password = sConfirmPassword, mac_address = sMacAddress, firm_name = sFirmName, org_type = sOrgType, client_ip = sClientIp, pin_code = sPinCode });
        // A refusal or an unreachable service becomes a browser alert, and the caller gets no
        // result to test.
        if (r.StatusCode != 1)
        {
            showPopupMessage(r.Message, "");
        }
    }

    public submitAPIResult submitAPI(string sMobileNo, string sEmail)
    {
        return CallAPI("send-otp", new { mobile_no = sMobileNo, email_id = sEmail, channel = sSendOTPOnWhatsAppOrOnEmail });
    }

    public submitAPIResult verifyOTPAPI(string sAction, string sMobileNo, string sOtpVerificationId, string sOtp, string sClientIp)
    {
        return CallAPI("verify-otp", new { action = sAction, mobile_no = sMobileNo, otp_verification_id = sOtpVerificationId, otp = sOtp, client_ip = sClientIp });
    }

    public submitAPIResult getOTPForgotPassword(string sMobileNo)
    {
        return CallAPI("forgot-password/otp", new { mobile_no = sMobileNo, channel = sSendOTPOnWhatsAppOrOnEmail });
    }

    public submitAPIResult sendOTPInEmailForgotPassword()
    {
        // Reads the number from Session["mobileNumber"], so an earlier step must have stored it; a
        // missing value is sent as JSON null.
        return CallAPI("forgot-password/otp-email", new { mobile_no = HttpContext.Current.Session["mobileNumber"] });
    }

    public submitAPIResult updateForgotPassAPI(string sOtpVerificationId, string sTenantUserId, string sMobileNo, string sPassword, string sConfirmPassword)
    {
        return CallAPI("forgot-password/update", new { otp_verification_id = sOtpVerificationId, tenant_user_id = sTenantUserId, mobile_no = sMobileNo, password = sPassword, confirm_password = sConfirmPassword });
    }

    /// <summary>The code for a new mobile number or e-mail of the signed-in account (a profile call).</summary>
    public void sendOTPToUpdateMobileOrEmail(string sMobileNo, string sEmail)
    {
        submitAPIResult r = CallAPI("profile/contact/otp", new { mobile_no = sMobileNo, email_id = sEmail, channel = sSendOTPOnWhatsAppOrOnEmail });
        if (r.StatusCode != 1)
        {
            showPopupMessage(r.Message, "");
        }
    }

    public submitAPIResult updateMobileNoEmailAPI(string sAction, string sOldValue, string sOtpVerificationId, string sNewValue)
    {
        return CallAPI("profile/contact", new { action = sAction, old_value = sOldValue, otp_verification_id = sOtpVerificationId, new_value = sNewValue });
    }

    public submitAPIResult getUserDetailsAPI(string sMobileNo)
    {
        return CallAPI("user-details", new { mobile_no = sMobileNo });
    }

    public submitAPIResult getTenantPlanHistoryAPI(string sMobileNo)
    {
        return CallAPI("plan-history", new { mobile_no = sMobileNo });
    }

    public string getPlanDetailsAPI(string sMobileNo, string sPlanId)
    {
        submitAPIResult r = CallAPI("plan-details", new { mobile_no = sMobileNo, plan_id = sPlanId });
        return r.StatusCode == 1 ? r.Message : "";
    }

    public string generateBase64EncodedPasswordForAutoSignIn(string sPassword)
    {
        // Base64 of the UTF-8 bytes, so "abc" becomes "YWJj"; null is treated as "", giving "".
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(sPassword ?? ""));
    }

    public bool updatePassword(string sMobileNo, string sEncodedPassword, string sPassword)
    {
        // Because && short-circuits, the local row is updated only after the service accepts, and
        // it receives the typed password rather than the encoded one.
        return CallAPI("password", new { mobile_no = sMobileNo, password = sEncodedPassword }).StatusCode == 1
            && updateDataInLocalTable("Password", sPassword, sMobileNo, null, null, "");
    }

    public void updateUserProfileData(string sSection, string sMobileNo, string sFullName, string sEmpNo, string sDesignation, string sDepartment, string sOrgName, string sOldPassword, string sNewPassword,
        bool bFullName, bool bEmpNo, bool bDesignation, bool bDepartment, bool bOrgName)
    {
        // A field whose flag is false is sent as null, so the service receives only the sections
        // the caller marked.
        submitAPIResult r = CallAPI("profile", new { section = sSection, mobile_no = sMobileNo, full_name = bFullName ? sFullName : null, employee_number = bEmpNo ? sEmpNo : null, designation = bDesignation ? sDesignation : null, department = bDepartment ? sDepartment : null, organization_name = bOrgName ? sOrgName : null, old_password = sOldPassword, new_password = sNewPassword });
        showPopupMessage(r.StatusCode == 1 ? "Profile updated successfully." : r.Message, "");
    }

    public void updatePasswordInOldUserTable(string sPassword)
    {
        Hashtable hst = new Hashtable();
        hst.Add("sPassword", sPassword);
        // Updates only the row whose login is Administrator; the password goes in as a parameter,
        // not into the SQL text.
        objMain.ExecuteNonQuery("UPDATE tblUsers SET sPassword = @sPassword WHERE sLoginId = 'Administrator'", CommandType.Text, hst);
    }
    #endregion

    #region Local subscription table
    /// <summary>Writes the values the service returned into the local subscription row.</summary>
    public bool updateDataInLocalTable(string sAction, string sPassword, string sMobileNo, string sNewMobileNo, string sRememberMe, string sPlanJSON)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", sAction);
        hst.Add("passCode", PASS_CODE);
        // A null argument becomes DBNull, so the procedure gets SQL NULL instead of a missing
        // parameter.
        hst.Add("sPassword", (object)sPassword ?? DBNull.Value);
        hst.Add("MobileNo", (object)sMobileNo ?? DBNull.Value);
        hst.Add("NewMobileNo", (object)sNewMobileNo ?? DBNull.Value);
        hst.Add("RememberMe", (object)sRememberMe ?? DBNull.Value);
        hst.Add("PlanJSON", (object)sPlanJSON ?? DBNull.Value);
        try
        {
            objMain.ExecuteNonQuery("spSDUsers", CommandType.StoredProcedure, hst);
            return true;
        }
        catch
        {
            // Any database failure is swallowed and reported only as false; loginAPI ignores this
            // value, while updatePassword passes it on.
            return false;
        }
    }

    public void updateOrCleanPlanDetails(string sMobileNo, string sAction)
    {
        // Clean writes "" without calling the service; otherwise plan-details is asked with an
        // empty plan id, and a failed call also yields "", so UpdatePlan then stores "".
        string sPlan = sAction == "Clean" ? "" : getPlanDetailsAPI(sMobileNo, "");
        updateDataInLocalTable(sAction == "Clean" ? "CleanPlan" : "UpdatePlan", null, sMobileNo, null, null, sPlan);
    }

    /// <summary>One value (MobileNo, plan_status, display_plan_name, cMaxNoOfReturnsAllowed ...) of the latest local subscription row; "" when none.</summary>
    public string getPlanDetailsFromTheDataBase(string sColumn)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "GetValue");
        hst.Add("passCode", PASS_CODE);
        hst.Add("ColumnName", sColumn);
        try
        {
            // Convert.ToString gives "" for a null or DBNull scalar, matching the "" returned on
            // error.
            return Convert.ToString(objMain.ExecuteScalar("spSDUsers", CommandType.StoredProcedure, hst));
        }
        catch
        {
            return "";
        }
    }

    /// <summary>Number of instance documents filed by the company (spCIN GetTotalCount).</summary>
    public string getFilledReturns()
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "GetTotalCount");
        // Needs Session["CompID"] to hold Guid text; a missing value throws NullReferenceException
        // and bad text throws FormatException, neither of which is caught here.
        hst.Add("uCompID", new Guid(HttpContext.Current.Session["CompID"].ToString()));
        // The ?? only covers a null scalar; a DBNull result becomes "", which SDCheckFilingOver
        // then parses as 0.
        return Convert.ToString(objMain.ExecuteScalar("spCIN", CommandType.StoredProcedure, hst) ?? "0");
    }

    public getReturnCountResult SDCheckFilingOver()
    {
        getReturnCountResult r = new getReturnCountResult();
        // A failed parse leaves 0, so with no stored maximum and 0 filed, 0 >= 0 makes FilingOver
        // true.
        int.TryParse(getPlanDetailsFromTheDataBase("cMaxNoOfReturnsAllowed"), out r.MaxAllowedReturns);
        int.TryParse(getFilledReturns(), out r.NoOfFiledReturns);
        r.FilingOver = r.NoOfFiledReturns >= r.MaxAllowedReturns;
        return r;
    }

    /// <summary>"100Per" when the SD plan's allowed returns are used up, "80Per" from 80 per cent on, else "" (and
    /// always "" outside the SD workflow, which alone has a plan).</summary>
    public string calculate80Per100PerLimitReached()
    {
        if (!isSDWorkFlow)
        {
            return "";
        }
        getReturnCountResult r = SDCheckFilingOver();
        if (r.FilingOver)
        {
            return "100Per";
        }
        // Integer arithmetic avoids rounding: with a maximum of 50, 40 filed gives 4000 >= 4000
        // and "80Per", while 39 gives 3900 and "".
        return r.NoOfFiledReturns * 100 >= r.MaxAllowedReturns * 80 ? "80Per" : "";
    }

    public bool showHide_ChangePlan_SubscribeNow_RenewNow_Buttons(string sButton, long lEndDate, string sPlanStatus, int iIsNextSubRenewal)
    {
        // A null status counts as not active, and the comparison ignores case, so "active" also
        // counts.
        bool bActive = (sPlanStatus ?? "").ToUpper() == "ACTIVE";
        switch (sButton)
        {
            case "ChangePlan":
                return bActive;
            case "SubscribeNow":
                return !bActive;
            case "RenewNow":
                // Renew shows for an active plan with no renewal queued whose end is at most 30
                // days away or already past: an end 20 days out shows it, 45 days out does not.
                return bActive && iIsNextSubRenewal == 0 && DateTimeOffset.FromUnixTimeSeconds(lEndDate).UtcDateTime <= DateTime.UtcNow.AddDays(30);
        }
        return false;
    }

    public void commonSubscriptionButtonHandler(string sAction, Page page)
    {
        // false stops Redirect from ending the response at once, so code after this call in the
        // page still runs.
        page.Response.Redirect("~/choosePlan.aspx?Action=" + HttpUtility.UrlEncode(sAction), false);
    }
    #endregion
}
