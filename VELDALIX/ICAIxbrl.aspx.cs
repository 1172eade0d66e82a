/*
 * Routes a registration link to a SaaS or premise path. PreInit keeps only the EVROTEC site type,
 * and Page_Load rejects any request whose rn is not fn followed by dr written backwards. It then
 * sets IsSaas from the company view, IsPremise and a star-separated reply from the CD key web
 * service, and IsMode, the download URL and the premise URL from the admin settings table. On
 * first load these flags decide which rows, radio buttons, keys and shipping checkbox are shown or
 * enabled. Next then goes to Index.aspx, SignUp.aspx or the premise URL.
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
using BLayer;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.Security.Principal;

public partial class ICAIxbrl : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Declaration
    string sFn = "";
    string sdr = "";
    /// <summary>
    /// The reply has four fields split by '*'. This default is what CheckWebService treats as no
    /// premise record. Page_Load shows index 1 as the CD key and index 2 as the registration key
    /// unless it is "null". At index 3, "false" leaves the shipping request open.
    /// </summary>
    string sWebServiceReply = "false*null*null*false";
    string rev = "";
    /// <summary>
    /// This is shared by both query methods and cleared before each use, so only the current Query
    /// key reaches spRunQuery.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// These flags start false on each request and are set only by CheckRecord, CheckWebService and
    /// GetEVROTECAdminSettingMode. Page_Load calls those on postbacks too, so the click handlers
    /// can read the flags.
    /// </summary>
    bool IsSaas;
    bool IsPremise;
    bool IsMode;
    string sDownloadURl;
    string sPremiseURL;
    #endregion




    protected void Page_PreInit(object sender, EventArgs e)
    { 
        // Any other site type goes to Default.aspx; passing false lets the current request carry
        // on instead of ending it at once.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
        else
            Response.Redirect("Default.aspx", false);
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {

      
        // Response.Redirect with one argument ends the response, so the ToString calls below are
        // not reached when a parameter is missing.
        if (Request.QueryString["fn"] == null || Request.QueryString["dr"] == null || Request.QueryString["rn"] == null)
        {
            Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
        }

        sFn = Request.QueryString["fn"].ToString();
        sdr = Request.QueryString["dr"].ToString();
        string num = sFn + sdr;
        string r = "";
        // dr must have eight characters because btnNext_Click reads it as ddMMyyyy: day at
        // positions 0-1, month at 2-3, year at 4-7.
        if (sdr.Length != 8)
        {
            Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
        }

        // This builds fn + dr reversed. For fn "AB" and dr "12345678" the expected rn is
        // "87654321BA", compared without regard to case.
        foreach (char c in num.Reverse())
        {
            string s = c.ToString();
            r += s;
        }


        if (Request.QueryString["rn"].ToString().ToLower() != r.ToString().ToLower())
        {
            Response.Redirect("messageReq.aspx?MessageId=Invalid request. ");
        }

        // These lookups also run on postbacks, because page fields are not kept between requests
        // and btnNext_Click needs IsSaas, sFn, sdr and sPremiseURL.
        CheckRecord(sFn, sdr);
        sWebServiceReply = CheckWebService(sFn, sdr);

        GetEVROTECAdminSettingMode();
        
        // Visible, Enabled and Checked values set here carry into postbacks through view state.
        // btnNext_Click reads trCdKey.Visible and the shipping checkbox state set in this block.
        if (!IsPostBack)
        {

            // With IsMode on, an existing SaaS or premise record locks its own option. With it
            // off, a SaaS record takes precedence over a premise one.
            if (IsMode)
            {
                //for permisis and saas cloud both
                if (IsSaas && IsPremise)
                {
                    // Both records exist, so both choices are disabled and the key row is shown.
                    // Only an open shipping request in field 3 re-enables the premise choice and
                    // Next.
                    trSignup.Visible = true;
                    rbSaaS.Enabled = false;
                    rbPremise.Enabled = false;
                    trCdKey.Visible = true;

                    string[] strArray = sWebServiceReply.Split('*');

                    // The length checks cover a reply with fewer than four fields; a reply with no
                    // '*' shows no keys.
                    if (strArray.Length>1)
                    {
                        lblCDkey.Text = "Your CD Key :&nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[1].ToString();
                        hyDownload.Visible = true;
                        hyDownload.Text = "Direct Download";
                        hyDownload.NavigateUrl = sDownloadURl;
                    }

                    if (strArray.Length > 2)
                    {
                        if (sWebServiceReply.Split('*')[2].ToString().ToLower() == "null")
                        {
                            lblLicKey.Visible = false;
                        }
                        else
                        {
                            //*** From cdpremise
                            lblLicKey.Visible = true;
                            lblLicKey.Text = "Your Registration Key : " + sWebServiceReply.Split('*')[2].ToString();
                        }
                    }
                    if (strArray.Length > 3)
                    {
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
                else
                {
                    if (IsSaas == false && IsPremise == false)
                    {
                        trSignup.Visible = true;
                        hyLogin.Visible = false;
                        rbSaaS.Checked = false;
                        rbPremise.Checked = false;
                        rbPremise.Enabled = true;
                        rbSaaS.Enabled = true;
                        trCdKey.Visible = false;
                    }
                    else if (IsSaas)
                    {
                        // There is a SaaS record only, so SaaS is cleared and locked and only
                        // premise can be picked.
                        trSignup.Visible = true;
                        rbSaaS.Checked = false;
                        rbSaaS.Enabled = false;
                        rbPremise.Enabled = true;
                    }
                    else 
                    {
                        // There is a premise record only, so the key row replaces the sign-up row
                        // and SaaS stays selectable.
                        string[] strArray = sWebServiceReply.Split('*');
                        trCdKey.Visible = true;
                        trSignup.Visible = false;
                        rbSaaS.Checked = false;
                        rbSaaS.Enabled = true;
                        rbPremise.Enabled = false;


                        if (strArray.Length > 1)
                        {
                            lblCDkey.Text = "Your CD Key :&nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[1].ToString();
                            hyDownload.Visible = true;
                            hyDownload.Text = "Direct Download";
                            hyDownload.NavigateUrl = sDownloadURl;
                        }
                        if (strArray.Length > 2)
                        {
                            if (sWebServiceReply.Split('*')[2].ToString().ToLower() == "null")
                            {
                                lblLicKey.Visible = false;
                            }
                            else
                            {
                                //** From cdpremise
                                lblLicKey.Visible = true;
                                lblLicKey.Text = "Your Registration Key :&nbsp;&nbsp;&nbsp;&nbsp; " + sWebServiceReply.Split('*')[2].ToString();
                            }
                        }
                        if (strArray.Length > 3)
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
            }
            else
            {
                // With registration mode off, SaaS is tested first, so a user with both records
                // gets the SaaS layout and premise stays locked.
                if (IsSaas)
                {
                        trSignup.Visible = true;
                        rbSaaS.Checked = true;
                        rbSaaS.Enabled = true;
                        rbPremise.Enabled = false;
                        trDownload.Visible = false;
                }
                else if (IsPremise)
                {
                        string[] strArray = sWebServiceReply.Split('*');
                        trCdKey.Visible = true;
                    rbPremise.Checked = true;
                        rbSaaS.Checked = false;
                        trSignup.Visible = false;
                        rbSaaS.Enabled = false;

                        trDownload.Visible = true;

                        if (strArray.Length > 1)
                        {
                            lblCDkey.Text = "Your CD Key :&nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[1].ToString();
                            hyDownload.Visible = true;
                            hyDownload.Text = "Direct Download";
                            hyDownload.NavigateUrl = sDownloadURl;
                        }
                        if (strArray.Length > 2)
                        {
                            if (sWebServiceReply.Split('*')[2].ToString().ToLower() == "null")
                            {
                                lblLicKey.Visible = false;
                            }
                            else
                            {
                                //** From cdpremise
                                lblLicKey.Visible = true;
                                lblLicKey.Text = "Your Registration Key  : &nbsp;&nbsp;&nbsp;&nbsp;" + sWebServiceReply.Split('*')[2].ToString();
                            }
                        }
                        if (strArray.Length > 3)
                        {
                            if (sWebServiceReply.Split('*')[3].ToString().ToLower() == "false")
                            {
                                chkshippingreq.Enabled = true;
                            }
                            else
                            {
                                // A closed shipping request hides Next, so this page can submit
                                // nothing more.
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
    
    #region Function

    /// <summary>
    /// Only the first row is read. With no rows, IsMode stays false, sDownloadURl stays empty and
    /// sPremiseURL stays null. RegistrationMode must be a text such as True or False, or
    /// Convert.ToBoolean throws.
    /// </summary>
    private void GetEVROTECAdminSettingMode()
    {
        sDownloadURl = "";
        IsMode = false;
        string sqlQry = "SELECT * From tblEVROTECAdminSetting ";
        hst.Clear();
        hst.Add("Query", sqlQry);
        DataSet ds = new DataSet();
        ds = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
        if (ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                sDownloadURl = ds.Tables[0].Rows[0]["DownloadUrl"].ToString(); ;
                IsMode = Convert.ToBoolean(ds.Tables[0].Rows[0]["RegistrationMode"].ToString());
                sPremiseURL = ds.Tables[0].Rows[0]["PremiseUrl"].ToString();
            }
        }
    }

    /// <summary>
    /// Any reply other than the default, compared case-insensitively, counts as a premise record.
    /// The reply is returned unchanged for Page_Load to split.
    /// </summary>
    public string CheckWebService(string Fid, string Mid)
    {
        //-Returns information of CdKey records
        string sReply = "false*null*null*false";
        CDKey.CDKWebService objCdKey = new CDKey.CDKWebService();
        sReply = objCdKey.CheckForXbrl(Fid);
        if(sReply.ToString().ToLower()=="false*null*null*false")
        {
            IsPremise = false;
        }
        else
        {
            IsPremise = true;
        }
        return sReply;

    }

    /// <summary>
    /// IsSaas becomes true when vwCompanydetailSaaS has at least one row for this Fid. Single
    /// quotes in Fid are doubled so they stay inside the SQL string literal.
    /// </summary>
    public void CheckRecord(string Fid, string Mid)
    {
        string sqlQry = "SELECT * FROM vwCompanydetailSaaS WHERE Fid = '" + Fid.ToString().Replace("'", "''") + "'";
        hst.Clear();
        hst.Add("Query", sqlQry);
        DataSet ds = new DataSet();
        ds = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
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
        // A user with a SaaS record goes straight to Index.aspx. Otherwise the same fn, dr and
        // lowercased rn are passed on to SignUp.aspx.
        if (rbSaaS.Checked == true)
        {
            if (IsSaas)
            {
                Response.Redirect("~/Index.aspx");
            }
            else
            {
                Response.Redirect("~/SignUp.aspx?fn=" + sFn + "&dr=" + sdr + "&rn=" + Request.QueryString["rn"].ToString().ToLower());
            }
        }
        else if (rbPremise.Checked == true)
        {
            // This is built before the checks below, so a dr that is not a valid ddMMyyyy date
            // throws even when only an alert would follow.
            DateTime ExpireDate = new DateTime(Convert.ToInt16(sdr.Substring(4, 4)), Convert.ToInt16(sdr.Substring(2, 2)), Convert.ToInt16(sdr.Substring(0, 2)));
            int sShippReq=0;

            // A disabled shipping checkbox beside the visible key row means field 3 was not
            // "false" on first load, so the request counts as already submitted.
            if (trCdKey.Visible == true && chkshippingreq.Enabled == false)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Request Already Submit ! ');", true);
            }
            else if (trCdKey.Visible == true && chkshippingreq.Checked == false)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please Select Shipping Request');", true);
            }
            else
            {
                if (chkshippingreq.Checked)
                {
                    sShippReq = 1;
                }
                else
                {
                    sShippReq = 0;
                }

                // The outgoing rn is the URL-encoded Base64 of fn's UTF-8 bytes, not the reversed
                // check value. dr is rewritten as dd-MM-yyyy, and sp is 1 when shipping is
                // requested, else 0.
                byte[] encData_byte = System.Text.Encoding.UTF8.GetBytes(sFn);
                string encodedData = Convert.ToBase64String(encData_byte);

                sPremiseURL = sPremiseURL + "?fn=" + sFn + "&dr=" + ExpireDate.ToString("dd-MM-yyyy") + "&sp=" + sShippReq + "&rn=" + Server.UrlEncode(encodedData);
                Response.Redirect(sPremiseURL);
            }
        }
    }
    protected void rbPremise_CheckedChanged(object sender, EventArgs e)
    {
        trDownload.Visible = true;
    }
    protected void rbSaaS_CheckedChanged(object sender, EventArgs e)
    {
        // The download row is hidden for SaaS only while premise is still selectable; when premise
        // is locked, the row stays shown.
        if (rbPremise.Enabled == true)
        {
            trDownload.Visible = false;
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Index.aspx", false);
    }
}
