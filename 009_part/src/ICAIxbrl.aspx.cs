/*
 * Entry page for a link carrying the fn, dr and rn query values. It accepts the request only if dr
 * has eight characters and rn is fn+dr reversed. It then sets three flags: whether the company has
 * a SaaS record, whether the CD key web service knows it for premise use, and the admin
 * registration mode. On the first load these flags decide which rows, radio buttons, keys and
 * download link are shown. btnNext_Click then sends the user to sign-up or the index page for
 * SaaS, or to the configured premise URL with the date and shipping choice. The flags live in
 * plain fields, so Page_Load rebuilds them on every request, postbacks included, before any click
 * handler reads them.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.Net.Mail;
using BusLayer;
using BusLayer.BusinessLogic;
using BusLayer.BusinessRules;
using BLayer;


public partial class ICAIxbrl : System.Web.UI.Page
{
    /// <summary>
    /// The fn and dr query values, set in Page_Load and reused by btnNext_Click to build redirect
    /// URLs.
    /// </summary>
    String sFn = "";
    String sdr = "";
    /// <summary>
    /// Four '*'-separated fields from CheckWebService. This default is also the exact reply that
    /// CheckWebService treats as not registered for premise use.
    /// </summary>
    String sWebServiceReply = "false*null*null*false";
    string rev = "";
    /// <summary>
    /// IsSaas comes from CheckRecord, IsPremise from CheckWebService and IsMode from the admin
    /// setting. All three start as false on each request.
    /// </summary>
    bool IsSaas, IsPremise, IsMode;

    /// <summary>
    /// Download link and premise redirect base, both read from the first admin setting row.
    /// </summary>
    string sDownloadURl, sPremiseURL;
    /// <summary>
    /// Parameter table shared by every query. Each caller clears it first, so only the "Query" key
    /// reaches spRunQuery.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Any other SaaS type is redirected to Default.aspx. Because endResponse is false, the request
    /// keeps running through the rest of the page life cycle, Page_Load included.
    /// </summary>
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
        else
        {
            Response.Redirect("Default.aspx", false);
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // All three values are required. If any is missing, the user is sent to the message page.
        if (Request.QueryString["fn"] == null || Request.QueryString["dr"] == null || Request.QueryString["rn"] == null)
        {
            Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
            return;
        }

        sFn = Request.QueryString["fn"].ToString();
        sdr = Request.QueryString["dr"].ToString();
        // rn must equal fn followed by dr, reversed. For example, fn AB12 and dr 01022020 give
        // AB1201022020, reversed 0202201021BA. An rn of 0202201021ba also passes, because both
        // sides are lowercased before comparison.
        string sRn = sFn + sdr;

        string stt = "";


        // dr must be exactly eight characters because btnNext_Click reads it as ddMMyyyy:
        // characters 0-1 are the day, 2-3 the month and 4-7 the year.
        if (sdr.Length != 8)
        {
            Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
            return;
        }

        foreach (char ch in sRn.Reverse<char>())
        {
            string y = ch.ToString();
            stt = stt + y;
        }

        if (Request.QueryString["rn"].ToString().ToLower() != stt.ToString().ToLower())
        {
            Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
            return;
        }
        // All three flag sources run before the IsPostBack check, so btnNext_Click sees fresh
        // IsSaas, sPremiseURL and reply values on a postback.
        CheckRecord(sFn, sdr);
        sWebServiceReply = CheckWebService(sFn, sdr);
        GetEVROTECAdminSettingMode();


        // Controls are arranged only on the first load, so choices made on later postbacks are not
        // overwritten here.
        if (!IsPostBack)
        {
            if (IsMode)
            {
                // The company has both SaaS and premise, so both radios are locked and the key row
                // is shown. Reply field 1 is the CD key. Field 2 is the registration key unless it
                // reads null. A field 3 of false reopens the premise option and the shipping
                // request.
                if (IsSaas == true && IsPremise == true)
                {
                    trSignup.Visible = true;
                    rbSaaS.Enabled = false;
                    rbPremise.Enabled = false;
                    trCdKey.Visible = true;

                    // The length checks stop short replies from indexing past the end. For
                    // example, "true*ABC" splits into two parts and shows only the CD key ABC.
                    string[] ss = sWebServiceReply.Split('*');
                    if (ss.Length > 1)
                    {
                        lblCDkey.Text = "Your CD Key :&nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[1].ToString();
                        hyDownload.Visible = true;
                        hyDownload.Text = "Direct Download";
                        hyDownload.NavigateUrl = sDownloadURl;
                    }
                    if (ss.Length > 2)
                    {
                        if (sWebServiceReply.Split('*')[2].ToString().ToLower() == "null")
                        {
                            lblLicKey.Visible = false;
                        }
                        else
                        {
                            lblLicKey.Visible = true;
                            lblLicKey.Text = "Your Registration Key : " + sWebServiceReply.Split('*')[2].ToString();
                        }
                    }
                    if (ss.Length > 3)
                    {
                        // A field 3 other than false shows the download row, forces the shipping
                        // box checked and disabled, and hides Next.
                        if (sWebServiceReply.Split('*')[3].ToString().ToLower() == "false")
                        {
                            rbPremise.Enabled = true;
                            chkshippingreq.Enabled = true;
                            btnNext.Visible = true;
                        }
                        else
                        {
                            trDownload.Visible = true;
                            chkshippingreq.Enabled = false;
                            chkshippingreq.Checked = true;
                            btnNext.Visible = false;
                        }
                    }

                }
                else if (IsSaas == false && IsPremise == false)
                {
                    // The company has neither SaaS nor premise, so both radios are open and
                    // unchecked, and the login link and key row are hidden.
                    trSignup.Visible = true;
                    hyLogin.Visible = false;
                    rbSaaS.Checked = false;
                    rbPremise.Checked = false;
                    rbPremise.Enabled = true;
                    rbSaaS.Enabled = true;
                    trCdKey.Visible = false;

                }
                else if (IsSaas == true)
                {
                    // The company has SaaS only, so the SaaS radio is unchecked and locked,
                    // leaving premise as the only choice.
                    trSignup.Visible = true;
                    rbSaaS.Checked = false;
                    rbSaaS.Enabled = false;
                    rbPremise.Enabled = true;

                }
                else if (IsPremise == true)
                {
                    // The company has premise only, so SaaS stays selectable and premise is
                    // locked. Unlike the branch for both, Next stays visible even when shipping
                    // was already requested.
                    string[] ss = sWebServiceReply.Split('*');
                    trCdKey.Visible = true;
                    trSignup.Visible = false;
                    rbSaaS.Checked = false;
                    rbSaaS.Enabled = true;
                    rbPremise.Enabled = false;
                    if (ss.Length > 1)
                    {
                        lblCDkey.Text = "Your CD Key :&nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[1].ToString();
                        hyDownload.Visible = true;
                        hyDownload.Text = "Direct Download";
                        hyDownload.NavigateUrl = sDownloadURl;
                    }
                    if (ss.Length > 2)
                    {
                        if (sWebServiceReply.Split('*')[2].ToString().ToLower() == "null")
                        {
                            lblLicKey.Visible = false;
                        }
                        else
                        {
                            lblLicKey.Visible = true;
                            lblLicKey.Text = "Your Registration Key :&nbsp;&nbsp;&nbsp;&nbsp; " + sWebServiceReply.Split('*')[2].ToString();
                        }
                    }
                    if (ss.Length > 3)
                    {
                        if (sWebServiceReply.Split('*')[3].ToString().ToLower() == "false")
                        {
                            rbPremise.Enabled = true;
                            chkshippingreq.Enabled = true;

                        }
                        else
                        {
                            trDownload.Visible = true;
                            chkshippingreq.Enabled = false;
                            chkshippingreq.Checked = true;
                        }
                    }
                }
            }
            else
            {
                // With registration mode off, the option the company already has is pre-selected
                // and the other is locked. A company with neither gets both options open.
                if (IsSaas == true)
                {
                    trSignup.Visible = true;
                    rbSaaS.Checked = true;
                    rbSaaS.Enabled = true;
                    rbPremise.Enabled = false;
                    trDownload.Visible = false;
                }
                else if (IsPremise == true)
                {
                    // Same reply parsing as the mode-on branch, but here premise is pre-checked
                    // and the download row is shown from the start.
                    string[] ss = sWebServiceReply.Split('*');
                    trCdKey.Visible = true;
                    rbPremise.Checked = true;
                    rbSaaS.Checked = false;
                    trSignup.Visible = false;
                    rbSaaS.Enabled = false;
                    trDownload.Visible = true;
                    if (ss.Length > 1)
                    {
                        lblCDkey.Text = "Your CD Key :&nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[1].ToString();
                        hyDownload.Visible = true;
                        hyDownload.Text = "Direct Download";
                        hyDownload.NavigateUrl = sDownloadURl;
                    }
                    if (ss.Length > 2)
                    {
                        if (sWebServiceReply.Split('*')[2].ToString().ToLower() == "null")
                        {
                            lblLicKey.Visible = false;
                        }
                        else
                        {
                            lblLicKey.Visible = true;
                            lblLicKey.Text = "Your Registration Key  : &nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[2].ToString();
                        }
                    }
                    if (ss.Length > 3)
                    {
                        if (sWebServiceReply.Split('*')[3].ToString().ToLower() == "false")
                        {
                            chkshippingreq.Enabled = true;
                        }
                        else
                        {
                            // Shipping was already requested, so Next is hidden and the shipping
                            // box is locked in the checked state.
                            btnNext.Visible = false;
                            chkshippingreq.Enabled = false;
                            chkshippingreq.Checked = true;
                        }
                    }
                }
                else
                {
                    trSignup.Visible = true;
                    hyLogin.Visible = false;
                    rbSaaS.Checked = false;
                    rbPremise.Checked = false;
                    rbPremise.Enabled = true;
                    rbSaaS.Enabled = true;
                    trCdKey.Visible = false;

                }
            }
        }
    }

    /// <summary>
    /// Reads the first row of tblEVROTECAdminSetting through spRunQuery. With no rows, sDownloadURl
    /// stays empty, IsMode stays false and sPremiseURL stays null. The RegistrationMode text goes
    /// through Convert.ToBoolean, so it must read True or False in any letter case, or the call
    /// throws.
    /// </summary>
    private void GetEVROTECAdminSettingMode()
    {
        sDownloadURl = "";
        IsMode = false;
        string sQry = "SELECT * From tblEVROTECAdminSetting ";

        hst.Clear();
        hst.Add("Query", sQry);
        DataSet ds = new DataSet();
        ds = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);

        if (ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                sDownloadURl = ds.Tables[0].Rows[0]["DownloadUrl"].ToString();
                IsMode = Convert.ToBoolean(ds.Tables[0].Rows[0]["RegistrationMode"].ToString());
                sPremiseURL = ds.Tables[0].Rows[0]["PremiseUrl"].ToString();
            }
        }

    }

    #region Functions
    /// <summary>
    /// Asks the CD key web service about Fid. IsPremise is set true unless the reply, compared in
    /// lowercase, is exactly false*null*null*false. The raw reply is returned for Page_Load to
    /// split.
    /// </summary>
    public String CheckWebService(string Fid, string Mid)
    {
        CDKey.CDKWebService objWebService = new CDKey.CDKWebService();
        string sReply = objWebService.CheckForXbrl(Fid);
        if (sReply.ToString().ToLower() == "false*null*null*false")
        {
            IsPremise = false;
        }
        else
        {
            IsPremise = true;
        }

        return sReply;
    }
    public void CheckRecord(String Fid, string Mid)
    {
        // Single quotes in Fid are doubled so the value stays inside the SQL string literal; for
        // example, O'K becomes O''K.
        string sQry = "SELECT * FROM vwCompanydetailSaaS WHERE Fid = '" + Fid.ToString().Replace("'", "''") + "'";
        hst.Clear();
        hst.Add("Query", sQry);
        DataSet ds = new DataSet();

        ds = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);

        // Any matching row sets IsSaas. With no row it keeps its default of false for this
        // request.
        if (ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                IsSaas = true;

            }
        }


    }


    #endregion
    protected void btnNext_Click(object sender, EventArgs e)
    {
        // For the SaaS choice, a company that already has SaaS goes to the index page. Otherwise
        // the user goes to sign-up with the same fn and dr and the lowercased rn.
        if (rbSaaS.Checked == true)
        {
            if (IsSaas == true)
            {
                Response.Redirect("~/Index.aspx");
            }
            else
            {
                Response.Redirect("~/SignUp.aspx?fn=" + sFn + "&dr=" + sdr + "&rn=" + Request.QueryString["rn"].ToString().ToLower() + "");
            }
        }
        else if (rbPremise.Checked == true)
        {
            // Builds the date from dr as ddMMyyyy. For example, 01022020 gives 1 February 2020,
            // sent below as 01-02-2020. Non-digit or out-of-range parts make Convert.ToInt16 or
            // the DateTime constructor throw.
            DateTime dt = new DateTime(Convert.ToInt16(sdr.Substring(4, 4)), Convert.ToInt16(sdr.Substring(2, 2)), Convert.ToInt16(sdr.Substring(0, 2)));

            int iShip = 0;

            // A visible key row with a disabled shipping box is the state set when reply field 3
            // was not false, so the request is refused with an alert.
            if (trCdKey.Visible == true && chkshippingreq.Enabled == false)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Request Already Submit ! ');", true);
                return;
            }

            // When the key row is visible, the shipping box must be ticked before continuing.
            if (trCdKey.Visible == true && chkshippingreq.Checked == false)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please Select Shipping Request');", true);
                return;
            }

            // The sp parameter carries 1 when shipping is requested and 0 otherwise.
            if (chkshippingreq.Checked == true)
            {
                iShip = 1;
            }
            else
            {
                iShip = 0;
            }
            // The rn value for the premise site is fn as UTF-8 bytes in Base64, then URL-encoded.
            // For example, AB12 gives QUIxMg== and then QUIxMg%3d%3d.
            byte[] encbuff = System.Text.Encoding.UTF8.GetBytes(sFn);
            string encodedValue = Convert.ToBase64String(encbuff);


            sPremiseURL = sPremiseURL + "?fn=" + sFn + "&dr=" + dt.ToString("dd-MM-yyyy") + "&sp=" + iShip.ToString() + "&rn=" + Server.UrlEncode(encodedValue);
            Response.Redirect(sPremiseURL);
        }
    }
    protected void rbPremise_CheckedChanged(object sender, EventArgs e)
    {
        // Choosing premise reveals the download row.
        trDownload.Visible = true;
    }
    protected void rbSaaS_CheckedChanged(object sender, EventArgs e)
    {
        // Choosing SaaS hides the download row only while the premise option can still be
        // selected, so a locked premise keeps the row shown.
        if (rbPremise.Enabled == true)
        {
            trDownload.Visible = false;
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // With endResponse false, the request finishes normally instead of ending at once.
        Response.Redirect("~/Index.aspx", false);
    }
}
