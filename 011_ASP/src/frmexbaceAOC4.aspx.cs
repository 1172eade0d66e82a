/*
 * Runs an AOC-4 filing page whose save goes through a stored procedure and whose report call
 * receives generated XML. Page_Load adds two script references, checks form access and loads the
 * CA and authorized-person data. In modify mode it also fills the controls from saved AOC-4
 * values. Once page validation passes, btnSave_Click runs mfblnUpdateRecords and, on success,
 * btnReport23ACA_Click, which checks company category and signatory before passing constructXml's
 * output and txtAoc1 to getIEPDFWithXMLReport. constructXml obtains a DRN through getDRN into
 * m_strDRN and, when the lookup succeeds, copies it into txtAoc1 for the report call that follows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Security;


using OfcGenLib;
using OfcSecurityLib;
using OfcDataLib;
using iTextSharp.text;

using System.Web.Services;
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
    /// <summary>
    /// m_strDRN is written by getDRN after a successful lookup, and constructXml reads it into the
    /// DRN it passes on.
    /// </summary>
    public string strFormIdentifier, m_strDRN;

    /// <summary>
    /// Declaration Module
    /// ESTABLISHMENT PRECONDITIONS BEGIN
    /// CLASS LEVEL GENERIC FUNCTION OBJECT POINTERS
    /// </summary>
    OfcCmnBaseClass lclsBaseObj = new OfcCmnBaseClass();
    OfcStandardFunction lclsObjStandardFun = new OfcStandardFunction();


    /// <summary>
    /// Methods and Functions Module
    /// </summary>
    //Verifies whether initializations are properly made for the correct company.
    private bool mfblnVerifyInitializations()
    {
        return false;
    }

    private bool mfblnUpdateRecords()
    {
        bool blnIsInserted = false;
        // Instantiate AdoDbInstruction _Sqlcommand object
        AdoDbInstruction _Sqlcommand = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);

        // Reads the CONNECT connection string, gives AdoDbInstruction a new SqlConnection and
        // executes the command text below. A missing connection string (null before ToString()) or
        // any failure in Execute returns false without a message.
        try
        {
            //Variable declaration instatiating the connection

            string _SqlConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["CONNECT"].ToString();
            _Sqlcommand.IfxCon = new System.Data.SqlClient.SqlConnection(_SqlConnectionString);

            // Assign respective properties to the AdoDbInstruction object
            _Sqlcommand.CommandStatement = "usp_ins_dalsanexForm<!--_dbDrupal_aoc.dbo-->.tblaoc4";
            _Sqlcommand.Execute();
            // True means only that Execute returned without throwing. Each report branch and
            // btnSave_Click go on only when this is true.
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
        // One outer catch handles every failure with a fixed message. Only blank asset boxes are
        // rewritten to "0" here; other text is left as entered.
        try
        {
            OfcReportFunction obReport = new OfcReportFunction();


            if (this.txtTangibleassets.Text.Trim() == "")
            {
                txtTangibleassets.Text = "0";
            }
            if (this.Txtntangible.Text.Trim() == "")
            {
                Txtntangible.Text = "0";
            }

            string fileName = "AOC4.pdf";
            string str = "";

            DataSet _dsTemp = new DataSet();
            // checkCompanyCategory supplies COMPANY_CATEGORY in row 0 of table 0, which picks the
            // path, and a signatory row in table 1. A result with fewer than two tables throws at
            // Tables[1] into the catch.
            _dsTemp = checkCompanyCategory();

            if (_dsTemp.Tables.Count > 0)
            {
                if (_dsTemp.Tables[0].Rows.Count > 0)
                {
                    // A NULL category skips the authorization checks and goes straight to record
                    // update, XML and report.
                    if (_dsTemp.Tables[0].Rows[0]["COMPANY_CATEGORY"] == DBNull.Value)
                    {
                        if (mfblnUpdateRecords())     //Inserting And Reporting FyiForm - N
                        {
                            // constructXml runs before the report call and may set txtAoc1 to a
                            // newly allotted DRN, so the report call on the next line reads the
                            // updated box.
                            str = constructXml();

                            obReport.getIEPDFWithXMLReport(this.txtAoc1.Text, fileName, str, "WebApp/RePOSTReportsAOC");
                            // The hash and piped string produced by the report call are copied
                            // into hidden fields so they are posted back with the next request.
                            // Each branch that reaches the report does the same.
                            valHash.Value = obReport.S_hashvalueMysql;
                            valpipedstring.Value = obReport.S_pipedstring;

                        }
                    }
                    else
                    {
                        //checkCompanyCategory
                        if (_dsTemp.Tables[0].Rows[0]["COMPANY_CATEGORY"].ToString() == "LTD")
                        {
                            // For LTD, the authorized person's PIN is loaded first. The following
                            // check depends on it because it tests txtCompPin.
                            getAuthUserAssRegisterData();
                        }

                        if (_dsTemp.Tables[0].Rows[0]["COMPANY_CATEGORY"].ToString() == "LTD" && this.txtCompPin.Text.Trim() == "")
                        {
                            this.trError.Visible = true;
                            this.lblMessage.Text = "Your Authorized User is not Valid. Please Ask Your Administrator to Take A Action";
                            return;
                        }

                        string str1 = "";
                        // An empty signatory table allows only a getAuthUserData result of "BOTH",
                        // and then only when Session DIN matches the trimmed DIN box.
                        if (_dsTemp.Tables[1].Rows.Count <= 0)
                        {
                            str1 = getAuthUserData();
                            if ((!str1.Equals("")) && (str1.Equals("BOTH")))
                            {
                                if (Session["DIN"].ToString() != this.txtDin.Text.Trim())
                                {
                                    this.lblMessage.Text = "The User Not Auathorised to Digitally Sign the Form as Director";
                                    return;
                                }


                                if (mfblnUpdateRecords())     //Inserting And Reporting FyiForm - N
                                {
                                    str = constructXml();

                                    obReport.getIEPDFWithXMLReport(this.txtAoc1.Text, fileName, str, "WebApp/RePOSTReportsAOC");
                                    valHash.Value = obReport.S_hashvalueMysql;
                                    valpipedstring.Value = obReport.S_pipedstring;

                                }
                            }
                            else
                            {
                                this.lblMessage.Text = "Only Directors are Authorized to Generate Reports";
                                return;

                            }
                        }
                        else
                        {
                            if (_dsTemp.Tables[1].Rows.Count > 0)
                            {
                                // A blank USER_CS_Auth_Sign picks the director wording and a
                                // filled one the company-secretary wording. Both compare
                                // this.T(this.txtCPNO) with Session CPNumber before saving and
                                // reporting.
                                if (_dsTemp.Tables[1].Rows[0]["USER_CS_Auth_Sign"].ToString().Trim() == "" || _dsTemp.Tables[1].Rows[0]["USER_CS_Auth_Sign"].ToString().Trim() == null)
                                {
                                    if (this.T(this.txtCPNO) != Session["CPNumber"].ToString())
                                    {
                                        this.lblMessage.Text = "The User Not Authorised to Digitally Sign the Form as Director";
                                        return;
                                    }
                                    if (mfblnUpdateRecords())     //Inserting And Reporting FyiForm - N
                                    {
                                        str = constructXml();

                                        obReport.getIEPDFWithXMLReport(this.txtAoc1.Text, fileName, str, "WebApp/RePOSTReportsAOC");
                                        valHash.Value = obReport.S_hashvalueMysql;
                                        valpipedstring.Value = obReport.S_pipedstring;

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

                                        obReport.getIEPDFWithXMLReport(this.txtAoc1.Text, fileName, str, "WebApp/RePOSTReportsAOC");
                                        valHash.Value = obReport.S_hashvalueMysql;
                                        valpipedstring.Value = obReport.S_pipedstring;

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
            this.trError.Visible = true;
            this.lblMessage.Text = "The report could not be generated. Please try again.";
        }
    }

    protected void btnSave_Click(System.Object sender, System.EventArgs e)
    { // Instantiate AdoDbInstruction _Sqlcommand object

        AdoDbInstruction _Sqlcommand = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);
        AdoDbInstruction _Query = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);


        OfcReportFunction obReport = new OfcReportFunction();


        try
        {
            // Page.IsValid reflects the validators run for this postback. If the clicked control
            // did not trigger validation, reading it throws HttpException, which lands in the
            // catch below.
            if ((Page != null) && Page.IsValid)
            {

                // Blank asset boxes are set to "0" before the save, so the procedure call and the
                // report see a number.
                if (this.txtTangibleassets.Text.Trim() == "")
                {
                    txtTangibleassets.Text = "0";
                }
                if (this.Txtntangible.Text.Trim() == "")
                {
                    Txtntangible.Text = "0";
                }


                int _blnIsInserted = 0;
                // The report runs in the same request, and only after the update succeeds. A
                // failed update ends silently, since mfblnUpdateRecords signals failure only
                // through its return value.
                if (mfblnUpdateRecords()) 
                {
                    _blnIsInserted = 1;
                }
                if (_blnIsInserted == 1)
                {
                    btnReport23ACA_Click(null,null);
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
        // Reloading the current URL as a fresh GET ends this request and reruns the first-load
        // fill, discarding the posted values.
        Page.Response.Redirect(Page.Request.Url.ToString(), true);
    }
    protected void btnCancel_Click(System.Object sender, EventArgs e)
    {
        Page.Response.Redirect("LogsticLandingForm.aspx");
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {



        try
        {


            // Both script references use a fixed absolute URL and are added on postbacks as well
            // as first loads; ScriptManager1 renders a script tag for each.
            ScriptReference scrt = new System.Web.UI.ScriptReference("https://203.0.113.10/Files/common.js");
            ScriptReference scrt1 = new System.Web.UI.ScriptReference("https://203.0.113.10/Files/jquery-latest.min.js");
            
            this.ScriptManager1.Scripts.Add(scrt);
            this.ScriptManager1.Scripts.Add(scrt1);



            // ListItem attributes are not saved in view state, so the second financial-statement
            // item is marked disabled again on postbacks. Items[1] throws if the list has fewer
            // than two items.
            ddlWeatherfinancial.Items[1].Attributes.Add("disabled", "disabled");
            CCommon m_ll = new CCommon();
            DataSet ds = new DataSet();
            string[] _arrValues = new string[2];
            m_ll.GetUserDetails(ref _arrValues);

            if ((Page != null) && !Page.IsPostBack)
            {

                ds = m_ll.Getdata(Session["UserName"].ToString(), Session["strCompanyId"].ToString());

                this.loaddefaultdata();

                // Any p_ErrStatus above 0 redirects to the access-denied page. Response.Redirect
                // ends the request with ThreadAbortException, which the catch below sees but which
                // is raised again after it.
                DataSet _dsTemp = m_ll.User_Form_Access(Session["strCompanyId"].ToString(), Session["UserName"].ToString(), "FormAOC-4");
                int _intErrorStatus = Convert.ToInt32(m_ll.p_ErrStatus);
                Convert.ToInt32(m_ll.p_authcoundir);
                Convert.ToInt32(m_ll.p_authCountCS);

                if (_intErrorStatus > 0)
                {

                    Response.Redirect("/Forms/UserAccessDenied.aspx");
                }

                String strCodeDir1 = "";
                String strCodeCS1 = "";

                ds = m_ll.usp_get_auth_sign_dir_cs1(Session["strCompanyId"].ToString());
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        strCodeDir1 = ds.Tables[0].Rows[0]["USER_DIR_AUTH_SIGN"].ToString();
                        strCodeCS1 = ds.Tables[0].Rows[0]["USER_CS_AUTH_SIGN"].ToString();
                    }
                }
                // LTD uses UPS_GET_COMPANYAUTHORIZEDPERSON and any other category uses
                // usp_GET_COMPANY_AUTH_PERSON. Row 0 of the result supplies the CA ids and the
                // proprietor name.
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
                        this.hfCaID.Value = ds.Tables[0].Rows[0]["CA_REGID"].ToString();
                        this.txtProprietorName.Text = ds.Tables[0].Rows[0]["PROPRIETORNAME"].ToString();
                        this.hfCertifyIdCA.Value = ds.Tables[0].Rows[0]["CA_ID"].ToString();
                    }
                }
                // With no CA registration id, a message is shown but loading continues.
                if (this.hfCaID.Value == "")
                {
                    this.trError.Visible = true;
                    this.lblMessage.Text = "Please ask your Chartered Accountant to register to this portal";
                }

                // Fills the form with saved data when redirected from the AOC landing form
                String strurl = "";
                if (Session["urlstatus"].ToString() != "")
                {
                    strurl = Session["urlstatus"].ToString();
                    // Modify mode needs urlstatus "FAOC-4" and ConfirmFlag "F". The saved record
                    // id then replaces hfRecordId, and the save button reads Modify.
                    if ((strurl=="FAOC-4") && Session["ConfirmFlag"].ToString() == "F")
                    {
                        
                        this.hfRecordId.Value = Session["RecordIdAOC"].ToString();
                        btnSave.Text = "Modify";
                        AdoDbInstruction _adoCommand = new AdoDbInstruction(OfcConstants.DATASOURCE_ADO);
                        _dsTemp = m_ll.GetSavedAoc4Values(Session["strCompanyId"].ToString());
                        // Only row 0 is used. A missing column throws ArgumentException, and a
                        // SelectedValue absent from a populated list throws
                        // ArgumentOutOfRangeException; either one skips the remaining fields and
                        // the lookups after this block.
                        if (_dsTemp.Tables[0].Rows.Count > 0)
                        {
                            this.txtAadhaarNo.Text = _dsTemp.Tables[0].Rows[0]["Aadhaarnumber"].ToString();
                            this.txtFullName.Text = _dsTemp.Tables[0].Rows[0]["Personname"].ToString();
                            this.txtTelephoneNo.Text = _dsTemp.Tables[0].Rows[0]["Telephone"].ToString();
                            this.txtEmailId.Text = _dsTemp.Tables[0].Rows[0]["EmailId"].ToString();
                            this.txtRegOffiAdd1.Text = _dsTemp.Tables[0].Rows[0]["Addr1"].ToString();
                            this.txtRegOffiAdd2.Text = _dsTemp.Tables[0].Rows[0]["Addr2"].ToString();
                            this.txtRegOffiAdd3.Text = _dsTemp.Tables[0].Rows[0]["Addr3"].ToString();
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
                            if (_dsTemp.Tables[0].Rows[0]["Whetherintended_AS"] != null)
                            {
                                this.chbwhatherintended.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["Whetherintended_AS"].ToString());
                            }
                            this.txtAuthorisedSharecapital.Text = _dsTemp.Tables[0].Rows[0]["Authorisedcapital_AS"].ToString();
                            this.txtSubscribedSharecapital.Text = _dsTemp.Tables[0].Rows[0]["Subscribedcapital_AS"].ToString();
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
                            this.chkOaudited.Checked = this.rbtnYesNochk(_dsTemp.Tables[0].Rows[0]["CompanyAudited"].ToString());
                            // A NULL column arrives as DBNull.Value, which passes this null test
                            // and is written into the box as an empty string.
                            if (_dsTemp.Tables[0].Rows[0]["DateofOrder"] != null)
                            {
                                this.dtOrderCompetentAuthority.Text = _dsTemp.Tables[0].Rows[0]["DateofOrder"].ToString();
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
                            // A saved "BOTH" gives the disabled attribute on the second financial
                            // item an empty value.
                            if (_dsTemp.Tables[0].Rows[0]["Consolidatefinancialstatements_AS"].ToString() == "BOTH")
                            {
                                ddlWeatherfinancial.Items[1].Attributes.Add("disabled", "");
                            }
                        }
                    }

                    // Runs whenever urlstatus is non-empty, whether or not the page is in modify
                    // mode, and fills the company-secretary boxes.
                    getAuthUserAssRegisterData();
                    getAuthUserData(); //fills RR or A Type Of User


                }
            }
        }
        catch (Exception ex)
        {
            // The exception is discarded, and the rest of the first-load fill is skipped.
            this.trError.Visible = true;
            this.lblMessage.Text = "The form could not be loaded completely. Please try again.";
        }
    }


    private void loaddefaultdata()
    {
        // Runs on the first load only. It locks the sub-category list and fills the name, email
        // and Aadhaar boxes from the LTD or non-LTD lookup.
        this.ddlSubcategory.Enabled = false;


        CCommon m_ll = new CCommon();
        DataSet ds = new DataSet();

        m_ll.GetUserDetails();
        if (Session["CategoryOfCompany"].Equals("LTD"))
        {
            // LTD details are looked up by Session user name. Row 0's NAME and EMAIL fill locked
            // boxes, and the Aadhaar box stays editable.
            ds = m_ll.UPS_GET_COMPANYDETAIL_V1(Session["UserName"].ToString());
            this.txtAadhaarNo.Enabled = true;

            // Tables[0] throws IndexOutOfRangeException on a DataSet without tables, and
            // Page_Load's catch handles it.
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
            ds = m_ll.USP_FILLDATA_DALSANEX_AOC4_V1();
            this.txtEmailId.Enabled = false;

            if (ds.Tables[0] != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.txtFullName.Enabled = false;
                    this.txtFullName.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                    // A 12-character Aadhaar value such as "123412341234" is shown and locked.
                    // Anything else, such as "1234 1234 1234", is cleared and left editable.
                    if (ds.Tables[0].Rows[0]["Aadhaar_Card_No"].ToString().Length == 12)
                    {
                        this.txtAadhaarNo.Text = ds.Tables[0].Rows[0]["Aadhaar_Card_No"].ToString();
                        this.txtAadhaarNo.Enabled = false;
                    }
                    else
                    {
                        this.txtAadhaarNo.Text = "";
                        this.txtAadhaarNo.Enabled = true;
                    }
                    // DIRECTOR_EMAIL_ID is used unless it is a database NULL, in which case EMAIL
                    // is shown.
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
        // An empty CommodityBoardTypeCompany value locks the three related lists. A missing
        // Session key throws at ToString().
        if (string.IsNullOrEmpty(Session["CommodityBoardTypeCompany"].ToString()))
        {
            this.ddlconsolidatedannualaccount.Enabled = false;
            this.ddlSectoralAuditWhtherApplicable.Enabled = false;
            this.ddlWeatherfinancial.Enabled = false;
        }
    }

    private string constructXml()  //Getting Xml
    {

        DataTable dip = new DataTable();

        string xmlToView = "";
        string str1 = "";
        // Nothing is built unless xmlFormula2 returns exactly "BOTH". Any other result makes this
        // method return an empty string, which the report call then receives.
        str1 = xmlFormula2();

        //1-DIR;3-CS;2-CA
        if (str1.Equals("BOTH"))
        {
            getAuthUserData();

            CCommon m_ll = new CCommon();
            
            String strCompanyPan = "";
            if (Session["CategoryOfCompany"].ToString() == "CA")
            {
                strCompanyPan = getAuthUserData();
                m_ll.PAN_CARD_NO = getAuthUserData();

            }
            else
            {
                // Outside the CA category, the first row's Pancard from this query becomes
                // PAN_CARD_NO. A null table falls back to the CA id in hfCaID, while an empty
                // table leaves PAN_CARD_NO as it was. The same table is later passed by ref to
                // AddPartiGenInsertXML.
                dip = m_ll.USP_FILLDATA_DALSANEX_AOC4_V2(m_ll.DataBase, "usp_GET_USER_DETAIL");

                if (dip != null)
                {
                    if (dip.Rows.Count > 0)
                    {
                        m_ll.PAN_CARD_NO = dip.Rows[0]["Pancard"].ToString();
                    }
                }
                else
                {
                    m_ll.PAN_CARD_NO = this.hfCaID.Value;
                }
                
            }
            // Form code, company id, drafting user name and company name are set on m_ll before
            // the XML call, which receives m_ll by ref.
            m_ll.pstrFormCode = "FormAOC-4";
            m_ll.COMPANY_ID = Session["strCompanyId"].ToString();
            m_ll.DRAFTING_USER_NAME = this.txtFullName.Text.Trim();
            m_ll.COMPANY_NAME = m_ll.Fill_COMPANY_NAME(Session["strCompanyId"].ToString());

            if (!getDRN(m_ll.pstrFormCode, "INS", m_ll.COMPANY_ID))
            {
                m_ll.DRN = this.m_strDRN;
            }
            else
            {
                getDRN(m_ll.pstrFormCode, "INS", m_ll.COMPANY_ID);
                m_ll.DRN = this.m_strDRN;
                // The allotted DRN is copied into txtAoc1, which btnReport23ACA_Click reads for
                // the report call right after this method returns.
                this.txtAoc1.Text = m_ll.DRN;
            }

            // DataBase and FormId are set after the user-detail lookup, so that lookup used
            // whatever value m_ll.DataBase held before this line.
            m_ll.DataBase = "dbForm<!--_ITDForm-->";

            m_ll.FormId = "30";

            // Both dip and m_ll are passed by ref, so the XML builder may replace or change them.
            // Its string result is what this method returns.
            xmlToView = CallXmlMethods.AddPartiGenInsertXML("325", ref dip, ref m_ll);
        }


        return xmlToView;
    }

    private void getAuthUserAssRegisterData()
    {

        // Uses the same LTD versus other split as Page_Load. With no table or no row, the PIN,
        // membership and certificate boxes keep their text, so the LTD check in
        // btnReport23ACA_Click stops on a blank PIN.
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
                // method shows "DRN NOT Allotted" and returns false.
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
        bool _blnResult;

        // Uses an exact, case-sensitive match: "1" or "Y" is true, and "2", "N", "y", "" or
        // anything else is false.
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
        bool _blnResult;

        // Matches "True" or "Y" exactly. bool.ToString() yields "True", so a bit column read
        // through ToString() is recognised, while "true" or "1" is not.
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
        string _strData = "";

        try
        {
            CCommon m_ll = new CCommon();
            DataSet ds = new DataSet();

            // Returns the first row's USER_TYPE for the Session company. No table, no row or any
            // exception yields "", which the report handler treats as not "BOTH".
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
        // SelectedIndex 1 hides the two controls and registers HideText(); any other index,
        // including 0 and -1, shows them with ShowText(). EmptyText() is registered after either
        // one, so it runs second in the browser.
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
