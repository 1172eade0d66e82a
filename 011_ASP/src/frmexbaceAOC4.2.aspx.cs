/*
 * Runs the AOC-4 filing page. Page_Load checks the user's access to the form, calls several HTTP
 * endpoints under localhostIPaddress.LH, and fills controls and Session keys from stored-procedure
 * results and any saved AOC-4 values. btnSave_Click copies the controls into
 * BALStructures.objAOC4Dto and posts it as JSON to the Save_AOC4 endpoint; when the reply is
 * exactly "Data is Inserted" it calls btnReport23ACA_Click. That handler checks the company
 * category and the signing user before asking OfcReportFunction for report JSON. State passes
 * between requests through Session (company id, user name, category, promoter data), and between
 * methods through controls such as txtCompPin, which getAuthUserAssRegisterData must fill before
 * the LTD check reads it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;
using System.Web.Script.Serialization;
using System.IO;
using System.Net;
using System.Web.Services;

using OfcGenLib;
using OfcSecurityLib;
using OfcDataLib;
using iTextSharp.text;

using CommonLibrary;
using System.Data.SqlClient;
using AuthenticationLibrary;

using iTextSharp.text.pdf;
using XBRLNAMESPACE;
using XBRLDLL;
using System.Xml;

/// <summary>
/// Form Class for AOC-4
/// </summary>
public partial class Forms_frmexbaceAOC4 : System.Web.UI.Page
{
    #region "Variable Declaration"
    /// <summary>
    /// getDRN writes the DRN column into m_strDRN when its query returns a row; when no row comes
    /// back, m_strDRN keeps its earlier value.
    /// </summary>
    public string strFormIdentifier, m_strDRN;
    /// <summary>
    /// Passed as the data source in all four GenerateReportJson calls of btnReport23ACA_Click.
    /// </summary>
    DataSet dsForms;
    /// <summary>
    /// constructXml declares a local of the same name, so its assignment does not touch this field.
    /// </summary>
    string xmlToView = "";
    /// <summary>
    /// Declaration Module
    /// ESTABLISHMENT PRECONDITIONS BEGIN
    /// CLASS LEVEL GENERIC FUNCTION OBJECT POINTERS
    /// </summary>
    OfcCmnBaseClass lclsBaseObj = new OfcCmnBaseClass();
    OfcStandardFunction lclsObjStandardFun = new OfcStandardFunction();

    #endregion


    /// <summary>
    /// Methods and Functions Module
    /// </summary>
    //Verifies whether initializations are properly made for the correct company.
    private bool mfblnVerifyInitializations()
    {
        return false;
    }

    /// <summary>
    /// Its return value gates report generation: each branch of btnReport23ACA_Click builds the XML
    /// and calls GenerateReportJson only when this returns true.
    /// </summary>
    private bool mfblnUpdateRecords()
    {
        bool blnIsInserted = false;
        // Instantiate AdoDbInstruction _Sqlcommand object
        AdoDbInstruction _Sqlcommand = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);

        try
        {
            blnIsInserted = true;
        }
        catch
        {
            blnIsInserted = false;
        }
        return blnIsInserted;
    }


    /// <summary>
    /// Method and Function Declaration Module
    /// ESTABLISHMENT PRECONDITIONS END
    /// </summary>
    /// <summary>
    /// Form Handlers and Events Module
    /// </summary>
    protected void btnReport23ACA_Click(object sender, System.EventArgs e)
    {
        // All paths share one outer catch. A missing Session key, a DataSet with too few tables or
        // a failure inside the report library all end in the same generic message.
        try
        {
            OfcReportFunction obReport = new OfcReportFunction();


            // A trimmed value of "-" or empty is rewritten as "0" in the box itself, so later
            // reads see a number. For example, " - " becomes "0" while "12" is left as it is. The
            // intangible-assets box gets the same rewrite next.
            if (this.txtTangibleassets.Text.Trim() == "-" || this.txtTangibleassets.Text.Trim() == "")
            {
                txtTangibleassets.Text = "0";
            }
            if (this.Txtntangible.Text.Trim() == "-" || this.Txtntangible.Text.Trim() == "")
            {
                Txtntangible.Text = "0";
            }

            string fileName = "AOC4.pdf";
            string str = "";

            DataSet _dsTemp = new DataSet();
            // checkCompanyCategory supplies two things used below. COMPANY_CATEGORY in row 0 of
            // table 0 picks the path, and table 24 holds the signatory row read by the director
            // and secretary checks. With no tables, or no rows in table 0, the method ends without
            // a report or a message.
            _dsTemp = checkCompanyCategory();

            if (_dsTemp.Tables.Count > 0)
            {
                if (_dsTemp.Tables[0].Rows.Count > 0)
                {
                    // A database NULL category skips the authorization checks in this method and
                    // goes straight to record update and report. It is also the only path here
                    // that copies the hash and piped string into the hidden fields.
                    if (_dsTemp.Tables[0].Rows[0]["COMPANY_CATEGORY"] == DBNull.Value)
                    {
                        if (mfblnUpdateRecords())     //Inserting And Reporting FyiForm - N
                        {
                            str = constructXml();
                            // Session["strCompanyId"].ToString() throws NullReferenceException
                            // when the key is missing, and Convert.ToInt32 throws FormatException
                            // for a non-numeric id; both land in the outer catch.
                            obReport.GenerateReportJson(dsForms, fileName, Convert.ToInt32(Session["strCompanyId"].ToString()), this.txtAoc1.Text, Session["UserName"].ToString());
                            // The values are read after GenerateReportJson returns, so they
                            // reflect that call. Placing them in hidden fields lets the browser
                            // post them back with the next request.
                            valHash.Value = obReport.S_hashvalueMysql;
                            valpipedstring.Value = obReport.S_pipedstring;

                        }
                    }
                    else
                    {
                        //checkCompanyCategory
                        if (_dsTemp.Tables[0].Rows[0]["COMPANY_CATEGORY"].ToString() == "LTD")
                        {
                            // For LTD companies, the authorized person's PIN, membership number
                            // and certificate number are loaded into text boxes first. The check
                            // that follows depends on this having run, because it tests
                            // txtCompPin.
                            getAuthUserAssRegisterData();
                        }

                        // An LTD company whose authorized-person lookup left txtCompPin blank
                        // stops here with a visible error. Other categories skip this check even
                        // when the PIN box is blank.
                        if (_dsTemp.Tables[0].Rows[0]["COMPANY_CATEGORY"].ToString() == "LTD" && this.txtCompPin.Text.Trim() == "")
                        {
                            this.trError.Visible = true;
                            this.lblMessage.Text = "Your Authorized User is not Valid. Please Ask Your Administrator to Take A Action";
                            return;
                        }

                        string str1 = "";
                        // An empty signatory table means the director path, where only a
                        // getAuthUserData result of "BOTH" may continue. Tables[24] needs at least
                        // 25 tables in the DataSet; with fewer, IndexOutOfRangeException is turned
                        // into the generic report message by the outer catch.
                        if (_dsTemp.Tables[24].Rows.Count <= 0)
                        {
                            str1 = getAuthUserData();
                            if ((!str1.Equals("")) && (str1.Equals("BOTH")))
                            {
                                // The Session DIN must equal the trimmed DIN box exactly. A
                                // mismatch sets the message without making trError visible, and a
                                // missing Session DIN throws into the outer catch.
                                if (Session["DIN"].ToString() != this.txtDin.Text.Trim())
                                {
                                    this.lblMessage.Text = "The User Not Auathorised to Digitally Sign the Form as Director";
                                    return;
                                }


                                if (mfblnUpdateRecords())     //Inserting And Reporting FyiForm - N
                                {
                                    str = constructXml();

                                    obReport.GenerateReportJson(dsForms, fileName, Convert.ToInt32(Session["strCompanyId"].ToString()), this.txtAoc1.Text, Session["UserName"].ToString());

                                }
                            }
                            else
                            {
                                // Any result other than "BOTH" ends here, including the empty
                                // string that getAuthUserData returns when its lookup finds
                                // nothing or fails.
                                this.lblMessage.Text = "Only Directors are Authorized to Generate Reports";
                                return;

                            }
                        }
                        else
                        {
                            if (_dsTemp.Tables[24].Rows.Count > 0)
                            {
                                // A blank USER_CS_Auth_Sign in the first signatory row selects the
                                // director wording, and a filled one selects the company-secretary
                                // wording. Both branches compare this.T(this.txtCPNO) with Session
                                // CPNumber; they differ only in the message shown on a mismatch.
                                if (_dsTemp.Tables[24].Rows[0]["USER_CS_Auth_Sign"].ToString().Trim() == "" || _dsTemp.Tables[24].Rows[0]["USER_CS_Auth_Sign"].ToString().Trim() == null)
                                {
                                    if (this.T(this.txtCPNO) != Session["CPNumber"].ToString())
                                    {
                                        this.lblMessage.Text = "The User Not Authorised to Digitally Sign the Form as Director";
                                        return;
                                    }
                                    if (mfblnUpdateRecords())     //Inserting And Reporting FyiForm - N
                                    {
                                        str = constructXml();

                                        obReport.GenerateReportJson(dsForms, fileName, Convert.ToInt32(Session["strCompanyId"].ToString()), this.txtAoc1.Text, Session["UserName"].ToString());

                                    }
                                }
                                else
                                {
                                    if (this.T(this.txtCPNO) != Session["CPNumber"].ToString())
                                    {
                                        this.lblMessage.Text = "The User Not Authorised to Digitally Sign the Form as Company Secretary";
                                        return;
                                    }
                                    if (mfblnUpdateRecords())     //Inserting And Reporting FyiForm - N
                                    {
                                        str = constructXml();

                                        obReport.GenerateReportJson(dsForms, fileName, Convert.ToInt32(Session["strCompanyId"].ToString()), this.txtAoc1.Text, Session["UserName"].ToString());

                                    }
                                }
                            }
                        }
                    }
                }

            }

        }
        catch (Exception ex)
        {
            // The exception object is discarded. The error row is made visible with a fixed
            // message.
            this.trError.Visible = true;
            this.lblMessage.Text = "The report could not be generated. Please try again.";
        }
    }

    protected void btnSave_Click(System.Object sender, System.EventArgs e)
    {
        // The request object is built before the try block, so an exception while creating it is
        // not caught by this method.
        var httpWebRequest = (HttpWebRequest)WebRequest.Create(Convert.ToString(localhostIPaddress.LH) + "/api/create/Save_AOC4");
        httpWebRequest.ContentType = "application/json";
        httpWebRequest.Method = "POST";
        AdoDbInstruction _Sqlcommand = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);
        AdoDbInstruction _Query = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);


        OfcReportFunction obReport = new OfcReportFunction();


        try
        {
            // Blank or "-" asset values become "0" in the boxes before they are copied into the
            // DTO, so the JSON carries "0" rather than "-". For example, an intangible box holding
            // "-" is sent as "0".
            if (this.txtTangibleassets.Text.Trim() == "-" || this.txtTangibleassets.Text.Trim() == "")
            {
                txtTangibleassets.Text = "0";
            }
            if (this.Txtntangible.Text.Trim() == "-" || this.Txtntangible.Text.Trim() == "")
            {
                Txtntangible.Text = "0";
            }
            // BALStructures.objAOC4Dto is reached through the type name rather than through a
            // local instance, and is overwritten field by field here. Any DTO field not assigned
            // below keeps whatever value it held before this request.
            BALStructures.objAOC4Dto.txtFullName = this.txtFullName.Text;
            BALStructures.objAOC4Dto.txtEmailId = this.txtEmailId.Text;
            BALStructures.objAOC4Dto.txtTelephoneNo = this.txtTelephoneNo.Text;
            BALStructures.objAOC4Dto.txtRegOffiAdd1 = this.txtRegOffiAdd1.Text;
            BALStructures.objAOC4Dto.txtRegOffiAdd2 = this.txtRegOffiAdd2.Text;
            BALStructures.objAOC4Dto.txtRegOffiAdd3 = this.txtRegOffiAdd3.Text;
            BALStructures.objAOC4Dto.ddlRegOffiCountry = this.ddlRegOffiCountry.SelectedValue;
            BALStructures.objAOC4Dto.ddlRegOffiState = this.ddlRegOffiState.SelectedValue;
            BALStructures.objAOC4Dto.ddlRegOffiDistrict = this.ddlRegOffiDistrict.SelectedValue;
            BALStructures.objAOC4Dto.txtRegOffiPIN = this.txtRegOffiPIN.Text;
            BALStructures.objAOC4Dto.txtFullName2 = this.txtFullName2.Text;
            BALStructures.objAOC4Dto.txtSonOf = this.txtSonOf.Text;
            // fnGetDesignation returns its argument unchanged, so the trimmed hidden-field value
            // is sent as is.
            BALStructures.objAOC4Dto.hfSelDes = this.fnGetDesignation(this.hfSelDes.Value.Trim());
            BALStructures.objAOC4Dto.txtDateofBirth2 = this.txtDateofBirth2.Text;
            // Checkbox states pass through rbtnYesNo, and some controls through rbtnYesNoBlank,
            // before they are stored. When the form is reopened in modify mode, Page_Load turns
            // saved columns back into checked states with rbtnYesNochk, which treats only "1" and
            // "Y" as checked.
            BALStructures.objAOC4Dto.chkStatutoryAuditorByCompany = this.rbtnYesNo(this.chkStatutoryAuditorByCompany.Checked);
            BALStructures.objAOC4Dto.chkStatutoryAuditorByGovernment = this.rbtnYesNo(this.chkStatutoryAuditorByGovernment.Checked);
            BALStructures.objAOC4Dto.txtOfficeAddress1 = this.txtOfficeAddress1.Text;
            BALStructures.objAOC4Dto.txtOfficeAddress2 = this.txtOfficeAddress2.Text;
            BALStructures.objAOC4Dto.txtRegisteredOfficeAddress3 = this.txtRegisteredOfficeAddress3.Text;
            BALStructures.objAOC4Dto.ddlOfficeCountry = this.ddlOfficeCountry.SelectedValue;
            BALStructures.objAOC4Dto.ddlOfficeState = this.ddlOfficeState.SelectedValue;
            BALStructures.objAOC4Dto.ddlOfficeDistrict = this.ddlOfficeDistrict.SelectedValue;
            BALStructures.objAOC4Dto.txtOfficePIN = this.txtOfficePIN.Text;
            BALStructures.objAOC4Dto.chbwhatherintended = this.rbtnYesNoBlank(this.chbwhatherintended);
            BALStructures.objAOC4Dto.txtAuthorisedSharecapital = this.txtAuthorisedSharecapital.Text;
            BALStructures.objAOC4Dto.txtSubscribedSharecapital = this.txtSubscribedSharecapital.Text;
            BALStructures.objAOC4Dto.txtSrnOfincorporationcertificate = this.txtSrnOfincorporationcertificate.Text;
            BALStructures.objAOC4Dto.chkCompanyOnlyAOC4 = this.T(this.chkCompanyOnlyAOC4);
            BALStructures.objAOC4Dto.ddlCategory = this.ddlCategory.SelectedValue;
            BALStructures.objAOC4Dto.ddlSubCategory = this.ddlSubCategory.SelectedValue;
            BALStructures.objAOC4Dto.ddlNatureOfBusiness = this.ddlNatureOfBusiness.SelectedValue;
            // Both the selected value and the trimmed display text are sent for this list and for
            // the two stock-exchange lists. SelectedItem is null when a list has no items, which
            // would throw NullReferenceException into the catch below.
            BALStructures.objAOC4Dto.ddlNatureOfBusiness1 = this.ddlNatureOfBusiness.SelectedItem.Text.Trim();
            BALStructures.objAOC4Dto.ddlStockExchange1 = this.ddlStockExchange1.SelectedValue;
            BALStructures.objAOC4Dto.ddlStockExchange11 = this.ddlStockExchange1.SelectedItem.Text.Trim();
            BALStructures.objAOC4Dto.ddlStockExchange2 = this.ddlStockExchange2.SelectedValue;
            BALStructures.objAOC4Dto.ddlStockExchange21 = this.ddlStockExchange2.SelectedItem.Text.Trim();
            BALStructures.objAOC4Dto.txtTangibleassets = this.txtTangibleassets.Text.Trim();
            BALStructures.objAOC4Dto.Txtntangible = this.Txtntangible.Text.Trim();
            BALStructures.objAOC4Dto.Lblcalculatesum = this.Lblcalculatesum.Text.Trim();
            BALStructures.objAOC4Dto.Chkdormant = this.T(this.Chkdormant);
            // Page_Load assigns "OAFS" to this list before click handlers run, on postbacks as
            // well, so the value read here is normally the one Page_Load set.
            BALStructures.objAOC4Dto.ddlNatureOfFS = this.ddlNatureOfFS.SelectedValue;
            BALStructures.objAOC4Dto.chkPauseProvisional = this.rbtnYesNo(this.chkPauseProvisional.Checked);
            BALStructures.objAOC4Dto.chkAuditedFnStmnts = this.rbtnYesNo(this.chkAuditedFnStmnts.Checked);
            BALStructures.objAOC4Dto.txtMeeting5Date = this.txtMeeting5Date.Text;
            BALStructures.objAOC4Dto.chkCompanyLaunch = this.rbtnYesNo(this.chkCompanyLaunch.Checked);
            BALStructures.objAOC4Dto.txtIPOdate = this.T(this.txtIPOdate);
            BALStructures.objAOC4Dto.chkNbfcFstQr = this.rbtnYesNo(this.chkNbfcFstQr.Checked);
            BALStructures.objAOC4Dto.chkLowaDtAloan = this.rbtnYesNo(this.chkLowaDtAloan.Checked);
            BALStructures.objAOC4Dto.txtAoc1 = this.txtAoc1.Text;
            BALStructures.objAOC4Dto.chkOaudited = this.rbtnYesNo(this.chkOaudited.Checked);
            BALStructures.objAOC4Dto.txtForm7 = this.txtForm7.Text;
            BALStructures.objAOC4Dto.dtOrderCompetentAuthority = this.T(this.dtOrderCompetentAuthority);
            BALStructures.objAOC4Dto.ddlapproved = this.ddlapproved.SelectedValue.ToString();
            BALStructures.objAOC4Dto.dtRevisedOn = this.T(this.dtRevisedOn);
            BALStructures.objAOC4Dto.dtdateofAGM = this.T(this.dtdateofAGM);
            BALStructures.objAOC4Dto.dtdueAGM = this.T(this.dtdueAGM);
            BALStructures.objAOC4Dto.ddlCompanyRequiredExtension = this.ddlCompanyRequiredExtension.SelectedValue;
            BALStructures.objAOC4Dto.txtSrnIncorpOrder = this.rbtnYesNoBlank(this.txtSrnIncorpOrder);
            BALStructures.objAOC4Dto.dtdueAGM1 = this.T(this.dtdueAGM1);
            BALStructures.objAOC4Dto.ddlscheduleapplicable = this.ddlscheduleapplicable.SelectedValue;
            BALStructures.objAOC4Dto.ddlconsolidatedannualaccount = this.ddlconsolidatedannualaccount.SelectedValue.ToString();
            BALStructures.objAOC4Dto.ddlWeatherfinancial = this.ddlWeatherfinancial.SelectedValue.ToString();
            BALStructures.objAOC4Dto.ddlSectoralAuditWhtherApplicable = this.ddlSectoralAuditWhtherApplicable.SelectedValue.ToString();
            BALStructures.objAOC4Dto.ddlDetailedDisclosure = this.ddlDetailedDisclosure.SelectedValue.ToString();
            BALStructures.objAOC4Dto.rblCAattach = this.rblCAattach.SelectedValue.ToString();
            BALStructures.objAOC4Dto.txtAadhaarNo = this.txtAadhaarNo.Text;
            BALStructures.objAOC4Dto.rblAnnecxture = this.rblAnnecxture.SelectedValue.ToString();
            // The company id comes from Session; a missing key throws NullReferenceException
            // before anything is sent.
            BALStructures.objAOC4Dto.COMPANY_ID = Session["strCompanyId"].ToString();
            var serializer = new JavaScriptSerializer();

            // JavaScriptSerializer writes the DTO's public members as a JSON object, so renaming a
            // DTO member changes the key the endpoint receives.
            var json = serializer.Serialize(BALStructures.objAOC4Dto);
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                // The DTO is wrapped in an outer object under the key objAOC4Dto. For a DTO that
                // serializes as {"txtFullName":"A"}, the body becomes
                // {"objAOC4Dto":{"txtFullName":"A"}}.
                string json1 = "{\"objAOC4Dto\":" + json + "}";

                streamWriter.Write(json1);
                streamWriter.Flush();
            }
            // HttpWebRequest.GetResponse throws WebException for error status codes and connection
            // failures. Those go to the catch below and show the save-failure message.
            var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                var result = streamReader.ReadToEnd();
                // Only a response body exactly equal to "Data is Inserted" continues. Any other
                // body, including the same words wrapped in JSON quotes, ends the handler with no
                // message and no report.
                if (result == "Data is Inserted")
                {
                    // Convert.ToInt64 turns a missing (null) Session value into 0, so users
                    // without this counter skip the dispatch step. The role value is stored in
                    // Session before Accept_Data is called.
                    if (Convert.ToInt64(Session["intCountRegDc"]) > 0)
                    {
                        Session["RoleForDC"] = "DIR-IV(R)";
                        DispatchCentreHelper dch = new DispatchCentreHelper();
                        dch.Accept_Data();
                    }
                    // Report generation runs in the same request, right after the save. It is
                    // called with a null sender and null event arguments, which the report handler
                    // does not read.
                    btnReport23ACA_Click(null, null);
                }
            }
        }
        catch (Exception ex)
        {
            this.trError.Visible = true;
            this.lblMessage.Text = "The form could not be saved. Please try again.";
        }
    }


    public void btnReset_Click(System.Object sender, System.EventArgs e)
    {
        // Redirecting to the current URL with endResponse true ends this request, and the browser
        // then issues a fresh GET. IsPostBack is therefore false and Page_Load reruns its
        // first-load fill, while the posted values are discarded.
        Page.Response.Redirect(Page.Request.Url.ToString(), true);
    }
    protected void btnCancel_Click(System.Object sender, EventArgs e)
    {
        // Redirect(string) also ends the response, so nothing after this line runs.
        Page.Response.Redirect("LogsticLandingForm.aspx");
    }
    
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The button caption depends on the intCountRegDc Session counter. This check sits outside
        // the try, so a non-numeric value there throws from Page_Load itself.
        if (Session["intCountRegDc"] != null)
        {
            if (Convert.ToInt64(Session["intCountRegDc"]) > 0)
            {
                btnSave.Text = "Send to DC";
            }
        }
        // The try covers the access check, the API calls and all first-load filling. A failure
        // anywhere inside skips the remaining steps for that request, while the editability block
        // after the catch still runs.
        try
        {
            // ListItem attributes are not kept in view state, so the disabled attribute on the
            // second item is added again on postbacks too. Items[1] throws if the list has fewer
            // than two items.
            ddlWeatherfinancial.Items[1].Attributes.Add("disabled", "disabled");
            // Setting SelectedValue on a list that already has items throws
            // ArgumentOutOfRangeException if no item has the value "OAFS". The catch then skips
            // the rest of the load.
            ddlNatureOfFS.SelectedValue = "OAFS";
            CCommon m_ll = new CCommon();
            CNonTelraliaMOA ll = new CNonTelraliaMOA();
            DataSet ds = new DataSet();
            string[] _arrValues = new string[2];
            m_ll.GetUserDetails(ref _arrValues);

            string COMPANY_ID = Session["strCompanyId"].ToString();
            CVALDATE obj_date = new CVALDATE();
            DateTime dtRevisedOn = Convert.ToDateTime(dtRevisedOn_1);


            GetDate obgetdt = new GetDate();
            String strForm = "", strFY = "", strMsg = "";
            Boolean intvalue1 = false, intvalue2 = false, intvalue3 = false;

            // formCodeName_GET_XML is read from Session before the first-load block sets it, so it
            // must already be in Session on the first request. A missing key throws
            // NullReferenceException and skips everything up to the catch.
            ll.pstrFormCode = Session["formCodeName_GET_XML"].ToString();
            obgetdt.GetMCADate(Convert.ToInt32(Session["strCompanyId"].ToString()), ll.pstrFormCode, out strForm, out strFY, out strMsg, out intvalue1, out intvalue2, out intvalue3);

            // DIR-12 flag
            if (Session["EncryptedUserName"].ToString() != null)
            {
                // The DIR-12 endpoint receives the encrypted user name as {"UserId":...}. The date
                // of birth and names that follow come from dsdata running USP_GET_USER_DIR54 for
                // the same user.
                string url = Convert.ToString(localhostIPaddress.LH) + "/api/test/GetDir12Api";
                var httpWebRequestDIR = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequestDIR.ContentType = "application/json";
                httpWebRequestDIR.Method = "POST";
                using (var streamWriter = new StreamWriter(httpWebRequestDIR.GetRequestStream()))
                {
                    string json = "{\"UserId\":\"" + Session["EncryptedUserName"] + "\"}";
                    streamWriter.Write(json);
                }
                var httpResponseDIR = (HttpWebResponse)httpWebRequestDIR.GetResponse();
                using (var streamReader = new StreamReader(httpResponseDIR.GetResponseStream()))
                {
                    var DsDIR = dsdata("USP_GET_USER_DIR54", new string[] { "UserId," + Session["EncryptedUserName"].ToString() });
                    // Each value falls back to an empty string when the procedure returns no row,
                    // and all three are then stored in Session under the Dir54 keys.
                    string DobData = DsDIR.Tables[0].Rows.Count > 0 ? DsDIR.Tables[0].Rows[0]["DATE_OF_BIRTH"].ToString() : "";
                    string FirstName = DsDIR.Tables[0].Rows.Count > 0 ? DsDIR.Tables[0].Rows[0]["FIRST_NAME"].ToString() : "";
                    string LastName = DsDIR.Tables[0].Rows.Count > 0 ? DsDIR.Tables[0].Rows[0]["LAST_NAME"].ToString() : "";
                    Session["Dir54FirstName"]  = FirstName ;
                    Session["Dir54LastName"] = LastName;
                    Session["txtDit54DOB"] = DobData;

                    // A known date of birth fills txtdateofAGM and locks it. Without one, the box
                    // gets a single space rather than an empty string and stays editable; a later
                    // Trim()=="" test would still see it as blank.
                    if (DobData != "")
                    {
                        txtdateofAGM.Text = DobData;
                        txtdateofAGM.Enabled = false;
                    }
                    else
                    {
                        txtdateofAGM.Text = " ";
                        txtdateofAGM.Enabled = true;
                    }
                }
            }



            // Only the first GET runs the block below. On postbacks, the controls keep their
            // posted and view-state values instead of being refilled.
            if ((Page != null) && !Page.IsPostBack)
            {
                hfRecordId.Value = "1500472";
                // Setting the form code here makes it available to the Session read near the top
                // of Page_Load on later postbacks.
                Session["formCodeName_GET_XML"] = "FormAOC-4";

                loaddefaultdata();

                // User_Form_Access reports through m_ll.p_ErrStatus, and any value above 0
                // redirects to the access-denied page. Response.Redirect ends the request with
                // ThreadAbortException. The catch below intercepts it, but the runtime raises it
                // again at the end of the catch, so the rest of this page does not run.
                DataSet _dsTemp = m_ll.User_Form_Access(Session["strCompanyId"].ToString(), Session["UserName"].ToString(), "FormAOC-4");
                int _intErrorStatus = Convert.ToInt32(m_ll.p_ErrStatus);
                Convert.ToInt32(m_ll.p_authcoundir);
                Convert.ToInt32(m_ll.p_authCountCS);

                if (_intErrorStatus > 0)
                {

                    Response.Redirect("/Forms/UserAccessDenied.aspx");
                }

                if (ds.Tables.Count > 27 && ds.Tables[27].Rows.Count > 0)
                {
                    if (Convert.ToInt32(ds.Tables[27].Rows[0]["Is_ExpiredDIN"]) > 0)
                    {
                        if (ds.Tables[27].Rows[0]["NOC_BY"].ToString() == "0")
                        {
                            btnSave.Enabled = false;
                            btnReport23ACA.Visible = false;
                            lblMessage.Text = "Office Address should be appeared in MCA portal for unattached DIN holder's..";
                        }
                    }
                }

                // DIR-12 BenPos flag
                if (Session["EncryptedUserName"].ToString() != null)
                {
                    // The BenPos endpoint's response body ends up in the chkBenposPan hidden
                    // field. Both branches store the raw body, so "0" and any other value pass
                    // through unchanged.
                    string url = Convert.ToString(localhostIPaddress.LH) + "/api/test/GetBenPosApi";
                    var httpWebRequestBenPos = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequestBenPos.ContentType = "application/json";
                    httpWebRequestBenPos.Method = "POST";
                    using (var streamWriter = new StreamWriter(httpWebRequestBenPos.GetRequestStream()))
                    {
                        string json = "{\"UserId\":\"" + Session["EncryptedUserName"] + "\"}";
                        streamWriter.Write(json);
                    }
                    var httpResponseBenPos = (HttpWebResponse)httpWebRequestBenPos.GetResponse();
                    using (var streamReader = new StreamReader(httpResponseBenPos.GetResponseStream()))
                    {

                        var result = streamReader.ReadToEnd();
                        if (result != "0")
                        {
                            chkBenposPan.Value = result;

                        }
                        else
                        {
                            chkBenposPan.Value = "0";
                        }
                    }

                }
                ds = m_ll.usp_get_auth_sign_dir_cs1(Session["strCompanyId"].ToString());
                // A Session CategoryOfCompany of "LTD" selects UPS_GET_COMPANYAUTHORIZEDPERSON;
                // any other value uses usp_GET_COMPANY_AUTH_PERSON. A missing key throws
                // NullReferenceException at Equals.
                if (Session["CategoryOfCompany"].Equals("LTD"))//LTD
                {
                    ds = m_ll.UPS_GET_COMPANYAUTHORIZEDPERSON(Session["strCompanyId"].ToString());
                }
                else//PVT
                {
                    ds = m_ll.usp_GET_COMPANY_AUTH_PERSON(Session["strCompanyId"].ToString());
                }
                //// For Form saved previously And TO fill those data in Form
                if (ds.Tables.Count > 0)
                {
                    if ((ds.Tables[0].Rows.Count > 0))
                    {
                        // Only the first row is used: its CA_REGID, PROPRIETORNAME and CA_ID go
                        // into the hidden fields and the proprietor box.
                        this.hfCaID.Value = ds.Tables[0].Rows[0]["CA_REGID"].ToString();
                        this.txtProprietorName.Text = ds.Tables[0].Rows[0]["PROPRIETORNAME"].ToString();
                        this.hfCertifyIdCA.Value = ds.Tables[0].Rows[0]["CA_ID"].ToString();
                    }
                }
                // An empty CA registration id, whether from no row or from a blank column, shows a
                // message but does not stop loading.
                if (this.hfCaID.Value == "")
                {
                    this.trError.Visible = true;
                    this.lblMessage.Text = "Please ask your Chartered Accountant to register to this portal";
                }

                // Fills the form with saved data when redirected from the AOC landing form
                String strurl = "";
                // A non-empty urlstatus triggers three things: the promoter fetch below, the
                // optional modify-mode fill, and the authorized-person lookups at the end of this
                // block. A missing key throws at ToString().
                if (Session["urlstatus"].ToString() != "")
                {
                    // The CharFetcher endpoint is called with the company id. Only a non-empty
                    // response body matters here; the promoter data itself is read from
                    // sp_getBalance_Sheet_Attachment through dsdata.
                    var httpWebRequestchar = (HttpWebRequest)WebRequest.Create(Convert.ToString(localhostIPaddress.LH) + "/api/test/CharFetcher");
                    httpWebRequestchar.ContentType = "application/json";
                    httpWebRequestchar.Method = "POST";
                    using (var streamWriter = new StreamWriter(httpWebRequestchar.GetRequestStream()))
                    {
                        string json = "{\"COMPANY_ID\":\"" + Session["strCompanyId"] + "\"}";
                        streamWriter.Write(json);
                    }
                    var httpResponsechar = (HttpWebResponse)httpWebRequestchar.GetResponse();
                    using (var streamReader = new StreamReader(httpResponsechar.GetResponseStream()))
                    {

                        var result = streamReader.ReadToEnd();
                        if (result != "")
                        {

                            DataSet Dschar = new DataSet();
                            Dschar = dsdata("sp_getBalance_Sheet_Attachment", new string[] { "p_Company_Id," + Session["strCompanyId"] });
                            if (Dschar.Tables[0].Rows.Count > 0)
                            {
                                // A CharFetcherFlag of "0" copies each promoter column of the
                                // first row into its Session key. Any other flag sets those keys
                                // to a single space.
                                string CharFlage = Dschar.Tables[0].Rows[0]["CharFetcherFlag"].ToString();
                                if (CharFlage == "0")
                                {
                                    Session["txtpromotername"] = Dschar.Tables[0].Rows[0]["PROMOTER_FIRST_NAME"].ToString();
                                    Session["txtpromotertitle"] = Dschar.Tables[0].Rows[0]["PROMOTER_TITLE"].ToString();
                                    Session["txtpromoterlastname"] = Dschar.Tables[0].Rows[0]["PROMOTER_LAST_NAME"].ToString();
                                    Session["txtpromotermidname"] = Dschar.Tables[0].Rows[0]["PROMOTER_MIDDLE_NAME"].ToString();
                                    Session["txtpromotergender"] = Dschar.Tables[0].Rows[0]["PROMOTER_GENDER"].ToString();
                                    Session["txtpromoterdob"] = Dschar.Tables[0].Rows[0]["PROMOTER_DOB"].ToString();
                                    Session["txtpromotermo"] = Dschar.Tables[0].Rows[0]["PROMOTER_MO"].ToString();
                                    Session["txtpromoterfo"] = Dschar.Tables[0].Rows[0]["PROMOTER_FO"].ToString();
                                    Session["txtpromoteremail"] = Dschar.Tables[0].Rows[0]["PROMOTER_EMAIL"].ToString();
                                    Session["txtpromoterfather"] = Dschar.Tables[0].Rows[0]["PROMOTER_FATHER_NAME"].ToString();
                                    Session["txtpromotermother"] = Dschar.Tables[0].Rows[0]["PROMOTER_MOTHER_NAME"].ToString();
                                    Session["txtpromotermarital"] = Dschar.Tables[0].Rows[0]["PROMOTER_MARITAL_STATUS"].ToString();
                                    Session["txtpan"] = Dschar.Tables[0].Rows[0]["PROMOTER_PAN"].ToString();
                                    Session["txtpromoterbenpospan"] = Dschar.Tables[0].Rows[0]["PROMOTER_BENPOS_PAN"].ToString();
                                    Session["txtpromoterusername"] = Dschar.Tables[0].Rows[0]["PROMOTER_USERNAME"].ToString();
                                    Session["txtpromotermobile"] = Dschar.Tables[0].Rows[0]["PROMOTER_MOBILE"].ToString();
                                    Session["txtpromotercast"] = Dschar.Tables[0].Rows[0]["PROMOTER_CASTE"].ToString();
                                    Session["txtpromoteroccupation"] = Dschar.Tables[0].Rows[0]["PROMOTER_OCCUPATION"].ToString();
                                    Session["txtpromoterqualification"] = Dschar.Tables[0].Rows[0]["PROMOTER_QUALIFICTION"].ToString();
                                    Session["txtpromoterallocation"] = Dschar.Tables[0].Rows[0]["PROMOTER_ALLOCATION"].ToString();
                                    Session["txtpromotertransfer"] = Dschar.Tables[0].Rows[0]["PROMOTER_TRANSER"].ToString();
                                    Session["txtpromoterblockshares"] = Dschar.Tables[0].Rows[0]["PROMOTER_BOLOCK_SHARES"].ToString();
                                    Session["txtpromoterblockreason"] = Dschar.Tables[0].Rows[0]["PROMOTER_BOLOCK_REASON"].ToString();
                                    Session["Txtpromoterbirthplace"] = Dschar.Tables[0].Rows[0]["PROMOTER_BIRTH_PLACE"].ToString();
                                    Session["txtpromoternationality"] = Dschar.Tables[0].Rows[0]["PROMOTER_NATIONALTY"].ToString();
                                    Session["txtpromotergatecode"] = Dschar.Tables[0].Rows[0]["PROMOTER_GATE_CODE"].ToString();
                                    Session["dtisnertdate"] = Dschar.Tables[0].Rows[0]["PROMOTER_DATE"].ToString();
                                    Session["txtpromoterboid"] = Dschar.Tables[0].Rows[0]["PROMOTER_BOID"].ToString();
                                    Session["txtpromotercheckwetherpanmatched"] = Dschar.Tables[0].Rows[0]["PROMOTER_WATHER_PAN_IS_MATCH"].ToString();
                                    Session["IsEditPromtor"] = Dschar.Tables[0].Rows[0]["ISEditPromtor"].ToString();
                                    Session["txtpromoterDintype_boid"] = Dschar.Tables[0].Rows[0]["DINType"].ToString();
                                }
                                else
                                {
                                    // A single space is stored rather than an empty string, so
                                    // string.IsNullOrEmpty on these Session values returns false.
                                    Session["txtpromotername"] = " ";
                                    Session["txtpromotertitle"] = " ";
                                    Session["txtpromoterlastname"] = " ";
                                    Session["txtpromotermidname"] = " ";
                                    Session["txtpromotergender"] = " ";
                                    Session["txtpromoterdob"] = " ";
                                    Session["txtpromotermo"] = " ";
                                    Session["txtpromoterfo"] = " ";
                                    Session["txtpromoteremail"] = " ";
                                    Session["txtpromoterfather"] = " ";
                                    Session["txtpromotermother"] = " ";
                                    Session["txtpromotermarital"] = " ";
                                    Session["txtpan"] = " ";
                                    Session["txtpromoterbenpospan"] = " ";
                                    Session["txtpromoterusername"] = " ";
                                    Session["txtpromotermobile"] = " ";
                                    Session["txtpromotercast"] = " ";
                                    Session["txtpromoteroccupation"] = " ";
                                    Session["txtpromoterqualification"] = " ";
                                    Session["txtpromoterallocation"] = " ";
                                    Session["txtpromotertransfer"] = " ";
                                    Session["txtpromoterblockshares"] = " ";
                                    Session["txtpromoterblockreason"] = " ";
                                    Session["Txtpromoterbirthplace"] = " ";
                                    Session["txtpromoternationality"] = " ";
                                    Session["txtpromotergatecode"] = " ";
                                    Session["dtisnertdate"] = " ";
                                    Session["txtpromoterboid"] = " ";
                                    Session["txtpromotercheckwetherpanmatched"] = " ";
                                    Session["IsEditPromtor"] = " ";
                                    Session["txtpromoterDintype_boid"] = " ";
                                }


                                // These three BenPos keys are set whenever the attachment query
                                // returns a row, whatever the flag was. chkbenpospan is fixed to
                                // "1".
                                Session["chkbenpospan"] = "1";
                                Session["txtbenposboid"] = Dschar.Tables[0].Rows[0]["BENPOS_BOID"].ToString();
                                Session["txtbenposstockexchange"] = Dschar.Tables[0].Rows[0]["BENPOS_STOCK_EXCHANGE"].ToString();

                            }

                        }

                    }

                    strurl = Session["urlstatus"].ToString();
                    // Modify mode needs urlstatus "FAOC-4" and ConfirmFlag "F". Because &&
                    // short-circuits, ConfirmFlag is read only when the first test passes, and a
                    // missing ConfirmFlag key then throws.
                    if ((strurl=="FAOC-4") && Session["ConfirmFlag"].ToString() == "F")
                    {
                        
                        // The saved record id replaces the default hfRecordId set above, and the
                        // save button caption changes to Modify.
                        this.hfRecordId.Value = Session["RecordIdAOC"].ToString();
                        btnSave.Text = "Modify";
                        AdoDbInstruction _adoCommand = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);
                        _dsTemp = m_ll.GetSavedAoc4Values(Session["strCompanyId"].ToString());
                        // Only row 0 of table 0 is used. A result with no tables throws at
                        // Tables[0]; with no rows, the form keeps the defaults from
                        // loaddefaultdata.
                        if (_dsTemp.Tables[0].Rows.Count > 0)
                        {
                            this.txtAadhaarNo.Text = _dsTemp.Tables[0].Rows[0]["Aadhaarnumber"].ToString();
                            this.txtFullName.Text = _dsTemp.Tables[0].Rows[0]["Personname"].ToString();
                            this.txtTelephoneNo.Text = _dsTemp.Tables[0].Rows[0]["Telephone"].ToString();
                            this.txtEmailId.Text = _dsTemp.Tables[0].Rows[0]["EmailId"].ToString();
                            this.txtRegOffiAdd1.Text = _dsTemp.Tables[0].Rows[0]["Addr1"].ToString();
                            this.txtRegOffiAdd2.Text = _dsTemp.Tables[0].Rows[0]["Addr2"].ToString();
                            this.txtRegOffiAdd3.Text = _dsTemp.Tables[0].Rows[0]["Addr3"].ToString();
                            // Assigning a SelectedValue that is not in an already populated list
                            // throws ArgumentOutOfRangeException. The catch then skips the
                            // remaining fields, the type-of-company call and the authorized-person
                            // lookups.
                            ddlRegOffiCountry.SelectedValue = _dsTemp.Tables[0].Rows[0]["Addrcountry"].ToString();
                            ddlRegOffiState.SelectedValue = _dsTemp.Tables[0].Rows[0]["Addrstate"].ToString();
                            ddlRegOffiDistrict.SelectedValue = _dsTemp.Tables[0].Rows[0]["Addrdistrict"].ToString();
                            this.txtRegOffiPIN.Text = _dsTemp.Tables[0].Rows[0]["Addrpincode"].ToString();
                            this.txtFullName2.Text = _dsTemp.Tables[0].Rows[0]["Personname_AS"].ToString();
                            this.txtSonOf.Text = _dsTemp.Tables[0].Rows[0]["Fathersname_AS"].ToString();
                            this.hfSelDes.Value = _dsTemp.Tables[0].Rows[0]["Designation_AS"].ToString();
                            this.txtDateofBirth2.Text = _dsTemp.Tables[0].Rows[0]["Dateofbirth_AS"].ToString();
                            this.txtTelephoneNo2.Text = _dsTemp.Tables[0].Rows[0]["Telephone_AS"].ToString();
                            this.chkStatutoryAuditorByCompany.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Auditedbystatutoryauditor_AS"].ToString());
                            this.chkStatutoryAuditorByGovernment.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Cgindiaifgovtcompany_AS"].ToString());
                            this.txtOfficeAddress1.Text = _dsTemp.Tables[0].Rows[0]["Addr1_AS"].ToString();
                            this.txtOfficeAddress2.Text = _dsTemp.Tables[0].Rows[0]["Addr2_AS"].ToString();
                            this.txtRegisteredOfficeAddress3.Text = _dsTemp.Tables[0].Rows[0]["Addr3_AS"].ToString();
                            ddlOfficeCountry.SelectedValue = _dsTemp.Tables[0].Rows[0]["Addrcountry_AS"].ToString();
                            ddlOfficeState.SelectedValue = _dsTemp.Tables[0].Rows[0]["Addrstate_AS"].ToString();
                            ddlOfficeDistrict.SelectedValue = _dsTemp.Tables[0].Rows[0]["Addrdistrict_AS"].ToString();
                            this.txtOfficePIN.Text = _dsTemp.Tables[0].Rows[0]["Addrpincode_AS"].ToString();
                            // The DataRow indexer returns DBNull.Value for a database NULL, not
                            // null, so this test passes for NULL columns too. ToString() then
                            // yields an empty string, which rbtnYesNochk maps to unchecked.
                            if (_dsTemp.Tables[0].Rows[0]["Whetherintended_AS"] != null)
                            {
                                this.chbwhatherintended.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Whetherintended_AS"].ToString());
                            }
                            this.txtAuthorisedSharecapital.Text = _dsTemp.Tables[0].Rows[0]["Authorisedcapital_AS"].ToString();
                            this.txtSubscribedSharecapital.Text = _dsTemp.Tables[0].Rows[0]["Subscribedcapital_AS"].ToString();
                            // This column is decoded with chkCompanyOnlyAOC4check, which accepts
                            // "True" or "Y"; the yes/no columns use rbtnYesNochk, which accepts
                            // "1" or "Y". A bit column read through ToString() gives "True" or
                            // "False".
                            this.chkCompanyOnlyAOC4.Checked = this.chkCompanyOnlyAOC4check(_dsTemp.Tables[0].Rows[0]["CompFinSecRetwithROC"].ToString());
                            ddlCategory.SelectedValue = _dsTemp.Tables[0].Rows[0]["Category_AS"].ToString();
                            ddlNatureOfBusiness.SelectedValue = _dsTemp.Tables[0].Rows[0]["NatureofBusiness_Code_AS"].ToString();
                            ddlStockExchange1.SelectedValue = _dsTemp.Tables[0].Rows[0]["Stockexchange1Name_AS"].ToString();
                            ddlStockExchange2.SelectedValue = _dsTemp.Tables[0].Rows[0]["Stockexchange2Name_AS"].ToString();
                            this.txtTangibleassets.Text = _dsTemp.Tables[0].Rows[0]["Tangibleassets"].ToString();
                            this.Txtntangible.Text = _dsTemp.Tables[0].Rows[0]["Intangibleassets"].ToString();
                            this.Chkdormant.Checked = this.chkCompanyOnlyAOC4check(_dsTemp.Tables[0].Rows[0]["Whetheritisadormantcompany_AS"].ToString());
                            this.chkPauseProvisional.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Whethercompanyhasprovisionalns_AS"].ToString());
                            this.chkAuditedFnStmnts.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Whethercompanyrequiredtoprepare_AS"].ToString());
                            this.txtMeeting5Date.Text = _dsTemp.Tables[0].Rows[0]["Dateofadjournedmeeting_AS"].ToString();
                            this.chkCompanyLaunch.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Whethercompanyhaslaunchedipo_AS"].ToString());
                            this.txtIPOdate.Text = _dsTemp.Tables[0].Rows[0]["DateofIPOlaunch_AS"].ToString();
                            this.chkNbfcFstQr.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Numofshdbfrmfiftytoonethousndnow_AS"].ToString());
                            this.chkLowaDtAloan.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Whethercompanyisnbfcbelowtenlacs_AS"].ToString());
                            this.txtAoc1.Text = _dsTemp.Tables[0].Rows[0]["SRN_Inc_AS"].ToString();
                            this.chkOaudited.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["CompanyAudited_Aoc1"].ToString());
                            if (_dsTemp.Tables[0].Rows[0]["DateofOrder_AS"] != null)
                            {
                                this.dtOrderCompetentAuthority.Text = _dsTemp.Tables[0].Rows[0]["DateofOrder_AS"].ToString();
                            }
                            if (_dsTemp.Tables[0].Rows[0]["DateAnnualGenralMeeting_AS"] != null)
                            {
                                this.dtdateofAGM.Text = _dsTemp.Tables[0].Rows[0]["DateAnnualGenralMeeting_AS"].ToString();
                            }

                            if(_dsTemp.Tables[0].Rows[0]["DateOfAGM_AS"] != null)
                            {
                                this.dtdueAGM.Text = _dsTemp.Tables[0].Rows[0]["DateOfAGM_AS"].ToString();
                            }
                            this.ddlCompanyRequiredExtension.SelectedValue = _dsTemp.Tables[0].Rows[0]["CompanyAppliedforExtension_AS"].ToString();
                            this.txtSrnIncorpOrder.Text = _dsTemp.Tables[0].Rows[0]["SRN_AS"].ToString();
                            if (_dsTemp.Tables[0].Rows[0]["DueDateofAGM_After_GrantOfExtension_AS"] != null)
                            {
                                this.dtdueAGM1.Text = _dsTemp.Tables[0].Rows[0]["DueDateofAGM_After_GrantOfExtension_AS"].ToString();
                            }
                            this.ddlscheduleapplicable.SelectedValue = _dsTemp.Tables[0].Rows[0]["ScheduleVIInd_AS"].ToString();
                            this.ddlconsolidatedannualaccount.SelectedValue = _dsTemp.Tables[0].Rows[0]["Consolidatefinancialstatements_AS"].ToString();
                            // When the saved consolidated value is "BOTH", the disabled attribute
                            // added at the start of Page_Load is given an empty value instead.
                            if (_dsTemp.Tables[0].Rows[0]["Consolidatefinancialstatements_AS"].ToString() == "BOTH")
                            {
                                ddlWeatherfinancial.Items[1].Attributes.Add("disabled", "");
                            }
                            // The type-of-company endpoint receives the user name and company id.
                            // Only the exact body "CSp" leads to the promoter lookup.
                            var httpWebRequestCSp = (HttpWebRequest)WebRequest.Create(Convert.ToString(localhostIPaddress.LH) + "/api/test/GetTypeOfCompany");
                            httpWebRequestCSp.ContentType = "application/json";
                            httpWebRequestCSp.Method = "POST";
                            using (var streamWriter = new StreamWriter(httpWebRequestCSp.GetRequestStream()))
                            {
                                string json = "{\"User_Id\":\"" + Session["UserName"] + "\",\"COMPANY_ID\":\"" + Session["strCompanyId"] + "\"}";
                                streamWriter.Write(json);
                            }
                            var httpResponseCSp = (HttpWebResponse)httpWebRequestCSp.GetResponse();
                            using (var streamReader = new StreamReader(httpResponseCSp.GetResponseStream()))
                            {
                                var resultCSpp = streamReader.ReadToEnd();
                                if (resultCSpp == "CSp")
                                {
                                    var httpWebRequestCA = (HttpWebRequest)WebRequest.Create(Convert.ToString(localhostIPaddress.LH) + "/api/test/GetPromotorData");
                                    httpWebRequestCA.ContentType = "application/json";
                                    httpWebRequestCA.Method = "POST";
                                    using (var streamWriter = new StreamWriter(httpWebRequestCA.GetRequestStream()))
                                    {
                                        string json = "{\"COMPANY_ID\":\"" + Session["strCompanyId"] + "\"}";
                                        streamWriter.Write(json);
                                    }
                                    var httpResponseCA = (HttpWebResponse)httpWebRequestCA.GetResponse();
                                    using (var streamReaderCA = new StreamReader(httpResponseCA.GetResponseStream()))
                                    {

                                        var resultCA = streamReaderCA.ReadToEnd();
                                        // Any body other than "0" is passed to
                                        // get_certified_ca_data_by_id, and the promoter Session
                                        // keys are then overwritten. Name, email and PAN come from
                                        // the loaded object, as do the father's first and last
                                        // names joined by a space. IsEditPromtor becomes "1" and
                                        // the rest become string.Empty, replacing any values the
                                        // CharFetcher step stored earlier in this request.
                                        if (resultCA != "0")
                                        {
                                            ll.get_certified_ca_data_by_id(resultCA);
                                            Session["txtpromotername"] = ll.Full_Name;
                                            Session["txtpromotertitle"] = string.Empty;
                                            Session["txtpromoterlastname"] = string.Empty;
                                            Session["txtpromotermidname"] = string.Empty;
                                            Session["txtpromotergender"] = string.Empty;
                                            Session["txtpromoterdob"] = string.Empty;
                                            Session["txtpromotermo"] = string.Empty;
                                            Session["txtpromoterfo"] = string.Empty;
                                            Session["txtpromoteremail"] = ll.Email;
                                            Session["txtpromoterfather"] = ll.FATHER_FIRST_NAME + " " + ll.FATHER_LAST_NAME;
                                            Session["txtpromotermother"] = string.Empty;
                                            Session["txtpromotermarital"] = string.Empty;
                                            Session["txtpan"] = ll.PANCARD;
                                            Session["txtpromoterbenpospan"] = string.Empty;
                                            Session["txtpromoterusername"] = string.Empty;
                                            Session["txtpromotermobile"] = string.Empty;
                                            Session["txtpromotercast"] = string.Empty;
                                            Session["txtpromoteroccupation"] = string.Empty;
                                            Session["txtpromoterqualification"] = string.Empty;
                                            Session["txtpromoterallocation"] = string.Empty;
                                            Session["txtpromotertransfer"] = string.Empty;
                                            Session["txtpromoterblockshares"] = string.Empty;
                                            Session["txtpromoterblockreason"] = string.Empty;
                                            Session["Txtpromoterbirthplace"] = string.Empty;
                                            Session["txtpromoternationality"] = string.Empty;
                                            Session["txtpromotergatecode"] = string.Empty;
                                            Session["dtisnertdate"] = string.Empty;
                                            Session["txtpromoterboid"] = string.Empty;
                                            Session["txtpromotercheckwetherpanmatched"] = string.Empty;
                                            Session["IsEditPromtor"] = "1";
                                            Session["txtpromoterDintype_boid"] = string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // These lookups run whenever urlstatus is non-empty, whether or not the page
                    // is in modify mode. The first one fills the company-secretary PIN, membership
                    // and certificate boxes.
                    getAuthUserAssRegisterData();
                    getAuthUserData(); //fills RR or A Type Of User


                }
            }
        }
        catch (Exception ex)
        {
            // The exception is discarded. The error row shows a fixed message, and the rest of the
            // first-load fill is skipped.
            this.trError.Visible = true;
            this.lblMessage.Text = "The form could not be loaded completely. Please try again.";
        }
        // Editable text boxes by department and user level
        if (Session["EncryptedUserName"] != null)
        {
            // This block sits after the catch, so it runs on postbacks and after a failed load as
            // well. An exception here, such as a failed HTTP call or a result without tables, is
            // not caught in this method.
            string url = Convert.ToString(localhostIPaddress.LH) + "/api/test/GetDir12Api";
            var httpWebRequestDIR = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequestDIR.ContentType = "application/json";
            httpWebRequestDIR.Method = "POST";
            using (var streamWriter = new StreamWriter(httpWebRequestDIR.GetRequestStream()))
            {
                string json = "{\"UserId\":\"" + Session["EncryptedUserName"] + "\"}";
                streamWriter.Write(json);
            }
            var httpResponseDIR = (HttpWebResponse)httpWebRequestDIR.GetResponse();
            using (var streamReader = new StreamReader(httpResponseDIR.GetResponseStream()))
            {
                // The editability rules use the rows of USP_GET_USER_DIR54 fetched through dsdata
                // for the same encrypted user name.
                var DsDIR = dsdata("USP_GET_USER_DIR54", new string[] { "UserId," + Session["EncryptedUserName"].ToString() });
                if (DsDIR.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in DsDIR.Tables[0].Rows)
                    {

                        // Each row re-decides all four boxes, so the last row wins. Department 1
                        // or 5 at level 0, departments 0, 1, 3 or 5 at level 1, and department 4
                        // at level 2 enable them; anything else disables them. Example: rows (1,
                        // level 0) then (2, level 0) leave the boxes disabled.
                        if ((dr["DepartmentId"].ToString() == "1" || dr["DepartmentId"].ToString() == "5") && dr["UserLevelMapping"].ToString() == "0")
                        {
                            // Allow To Edit Start
                            txtFullName.Enabled = true;
                            txtFullName2.Enabled = true;
                            txtDateofBirth2.Enabled = true;
                            txtAadhaarNo.Enabled = true;
                            // Allow To Edit End
                        }
                        else if ((dr["DepartmentId"].ToString() == "3" || dr["DepartmentId"].ToString() == "0" || dr["DepartmentId"].ToString() == "1" || dr["DepartmentId"].ToString() == "5") && dr["UserLevelMapping"].ToString() == "1")
                        {
                            // Allow To Edit Start
                            txtFullName.Enabled = true;
                            txtFullName2.Enabled = true;
                            txtDateofBirth2.Enabled = true;
                            txtAadhaarNo.Enabled = true;
                            // Allow To Edit End
                        }
                        else if (dr["DepartmentId"].ToString() == "4" && dr["UserLevelMapping"].ToString() == "2")
                        {
                            // Allow To Edit Start
                            txtFullName.Enabled = true;
                            txtFullName2.Enabled = true;
                            txtDateofBirth2.Enabled = true;
                            txtAadhaarNo.Enabled = true;
                            // Allow To Edit End
                        }
                        else
                        {
                            txtFullName.Enabled = false;
                            txtFullName2.Enabled = false;
                            txtDateofBirth2.Enabled = false;
                            txtAadhaarNo.Enabled = false;
                        }
                    }
                }
                else
                {
                    // When the user has no rows, the four boxes are disabled. This runs after
                    // loaddefaultdata on the first load, so it overrides the Enabled values set
                    // there.
                    txtFullName.Enabled = false;
                    txtFullName2.Enabled = false;
                    txtDateofBirth2.Enabled = false;
                    txtAadhaarNo.Enabled = false;
                }
            }
        }
    }


    private void loaddefaultdata()
    {
        // Called from Page_Load on the first load only. It locks the sub-category list and fills
        // the name, email and Aadhaar boxes from the company or director lookup chosen by Session
        // CategoryOfCompany.
        this.ddlSubcategory.Enabled = false;


        CCommon m_ll = new CCommon();
        DataSet ds = new DataSet();

        m_ll.GetUserDetails();
        if (Session["CategoryOfCompany"].Equals("LTD"))
        {
            // LTD companies are looked up by the Session user name. Row 0's NAME and EMAIL are
            // shown in locked boxes, while the Aadhaar box stays editable.
            ds = m_ll.UPS_GET_COMPANYDETAIL_V1(Session["UserName"].ToString());
            this.txtAadhaarNo.Enabled = true;

            // Tables[0] on a DataSet with no tables throws IndexOutOfRangeException rather than
            // returning null, and that reaches the catch in Page_Load.
            if (ds.Tables[0] != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.txtFullName.Enabled = false;
                    this.txtFullName.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                    this.txtEmailId.Enabled = false;
                    this.txtEmailId.Text = ds.Tables[0].Rows[0]["EMAIL"].ToString();
                }
            }
        }
        else//PVT
        {
            // Non-LTD companies use USP_FILLDATA_DALSANEX_AOC4_V1, called with no arguments. The
            // email box is locked whatever the lookup returns.
            ds = m_ll.USP_FILLDATA_DALSANEX_AOC4_V1();
            this.txtEmailId.Enabled = false;
            this.txtAadhaarNo.Enabled = true;

            if (ds.Tables[0] != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.txtFullName.Enabled = false;
                    this.txtFullName.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                    // Only a 12-character value is shown: "123412341234" is copied in, while "1234
                    // 1234 1234" (14 characters) or an empty value clears the box. Both branches
                    // leave the box editable.
                    if (ds.Tables[0].Rows[0]["Aadhaar_Card_No"].ToString().Length == 12)
                    {
                        this.txtAadhaarNo.Text = ds.Tables[0].Rows[0]["Aadhaar_Card_No"].ToString();
                        this.txtAadhaarNo.Enabled = true;
                    }
                    else
                    {
                        this.txtAadhaarNo.Text = "";
                        this.txtAadhaarNo.Enabled = true;
                    }
                    // DIRECTOR_EMAIL_ID is preferred. A database NULL there falls back to the
                    // EMAIL column, but an empty string is used as is.
                    if (ds.Tables[0].Rows[0]["DIRECTOR_EMAIL_ID"] != DBNull.Value)
                    {
                        this.txtEmailId.Text = ds.Tables[0].Rows[0]["DIRECTOR_EMAIL_ID"].ToString();
                    }
                    else
                    {
                        this.txtEmailId.Text = ds.Tables[0].Rows[0]["EMAIL"].ToString();
                    }
                }
            }
        }
        // An empty CommodityBoardTypeCompany value locks the consolidated-accounts, sectoral-audit
        // and financial lists. A missing Session key throws NullReferenceException at ToString().
        if (string.IsNullOrEmpty(Session["CommodityBoardTypeCompany"].ToString()))
        {
            this.ddlconsolidatedannualaccount.Enabled = false;
            this.ddlSectoralAuditWhtherApplicable.Enabled = false;
            this.ddlWeatherfinancial.Enabled = false;
        }
    }

    private string constructXml()  //Getting Xml
    {
        string xmlToView = "";

        return xmlToView;
    }

    private void getAuthUserAssRegisterData()
    {

        // Uses the same LTD versus other split as Page_Load. With no table or no row, the PIN,
        // membership and certificate boxes keep their current text, which is what lets the LTD
        // check in btnReport23ACA_Click stop on a blank PIN.
        CCommon m_ll = new CCommon();
        DataSet _dsTemp = new DataSet();
        if (Session["CategoryOfCompany"].Equals("LTD"))//LTD
        {
            _dsTemp = m_ll.UPS_GET_COMPANYAUTHORIZEDPERSON(Session["strCompanyId"].ToString());
        }
        else//PVT
        {
            _dsTemp = m_ll.usp_GET_COMPANY_AUTH_PERSON(Session["strCompanyId"].ToString());
        }
        if (_dsTemp.Tables.Count > 0)
        {
            if ((_dsTemp.Tables[0].Rows.Count > 0))
            {
                this.txtCompPin.Text = _dsTemp.Tables[0].Rows[0]["PIN"].ToString();
                this.txtCompMemNo.Text = _dsTemp.Tables[0].Rows[0]["MembershipNumber"].ToString();
                this.txtCompCertNo.Text = _dsTemp.Tables[0].Rows[0]["Certificate_Number_CS"].ToString();
            }
        }
    }

    private bool mfblnValidatePage()  //for Validation Of Page
    {

        //Address Blank Checked
        if (this.txtRegOffiAdd1.Text.Trim() == "")
        {
            return false;
        }
        if (this.txtRegOffiAdd3.Text.Trim() == "")
        {
            return false;
        }
        if (this.ddlSectoralAuditWhtherApplicable.SelectedValue.Trim() == "BLNK")
        {
            return false;
        }
        return true;
    }

    //DRN
    private bool getDRN(string frmid, string flag, string companyid)
    {
        try
        {
            string txtDRN = "";
            string txtABA = "";
            CCommon m_ll = new CCommon();
            {
                // A row in table 0 stores its DRN in m_strDRN and returns true. With no row, the
                // method shows "DRN NOT Allotted" and returns false; the ABA column is read into a
                // local only.
                DataSet ds = m_ll.getDRN(frmid, flag, companyid);
                
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtDRN = ds.Tables[0].Rows[0]["DRN"].ToString();
                    txtABA = ds.Tables[0].Rows[0]["ABA"].ToString();
                    m_strDRN = txtDRN;
                    return true;
                }
                else
                {
                    this.lblMessage.Text = "DRN NOT Allotted";
                    return false;
                }
            }
        }
        catch (Exception e)
        {

        }
        return true;
    }
    private bool rbtnYesNochk(string _strCheckValue)
    {
        // Uses an exact, case-sensitive match. "1" or "Y" gives true; "2", "N" and anything else,
        // such as "y", "Yes", "" or " ", give false.
        bool _blnResult;

        if ((_strCheckValue == "1") || (_strCheckValue == "Y"))
        {
            _blnResult = true;
        }
        else if ((_strCheckValue == "2") || (_strCheckValue == "N"))
        {
            _blnResult = false;
        }
        else
        {
            _blnResult = false;
        }

        return _blnResult;
    }
    private bool chkCompanyOnlyAOC4check(string _strCheckValue)
    {
        // Matches "True" or "Y" exactly, so "true", "1" and an empty value give false.
        // bool.ToString() produces "True", so a bit column read through ToString() is recognised.
        bool _blnResult;

        if ((_strCheckValue == "True") || (_strCheckValue == "Y"))
        {
            _blnResult = true;
        }
        else if ((_strCheckValue == "False") || (_strCheckValue == "N"))
        {
            _blnResult = false;
        }
        else
        {
            _blnResult = false;
        }

        return _blnResult;
    }

    private string getAuthUserData()
    {
        // Returns USER_TYPE from the first row of usp_findDirector_Dir3_Kyc for the Session
        // company. No table, no row or any exception, including a missing Session key, yields "",
        // which the report handler treats as not "BOTH".
        string _strData = "";

        try
        {
            CCommon m_ll = new CCommon();
            DataSet ds = new DataSet();

            ds = m_ll.usp_findDirector_Dir3_Kyc(Session["strCompanyId"].ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    _strData = ds.Tables[0].Rows[0]["USER_TYPE"].ToString();
                }
            }
        }
        catch (Exception ex)
        {
        }
        return _strData;
    }

    private string fnGetDesignation(string strValue)
    {
        return strValue;
    }


    /// Form Handlers and Events Module Ends

    protected void chkSelect_CheckedChanged(object sender, EventArgs e)
    {
        GridViewRow grdr = (GridViewRow)((CheckBox)sender).NamingContainer; //Casting the sender object to checkbox and to get the gridviewrow object
        CheckBox chkBox = ((CheckBox)(grdr.Cells[6].FindControl("chkSelect")));
    }

    protected void chkAddNew_CheckedChanged(object sender, EventArgs e)
    {
        GridViewRow grdr = (GridViewRow)((CheckBox)sender).NamingContainer; //Casting the sender object to checkbox and to get the gridviewrow object
    }



    protected void ddlSubcategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedIndex 1 hides the two extra controls server-side and registers HideText(). Every
        // other index, including 0 and -1, shows them and registers ShowText(). EmptyText() is
        // registered in both cases after the show/hide script, and startup scripts run in
        // registration order.
        int intSelectedIndex = ddlSubcategory.SelectedIndex;
        if (intSelectedIndex == 1 )
        {
            ScriptManager.RegisterStartupScript(this, typeof(Page), "Call", "HideText()", true);
            OthAtDirRep.Visible = false;
            Comment.Visible = false;
            ScriptManager.RegisterStartupScript(this, typeof(Page), "EmptyText", "EmptyText()", true);
        }
        else
        {

            ScriptManager.RegisterStartupScript(this, typeof(Page), "Call", "ShowText()", true);
            OthAtDirRep.Visible = true;
            Comment.Visible = true;
            ScriptManager.RegisterStartupScript(this, typeof(Page), "EmptyText", "EmptyText()", true);
        }
    }
}
