/*
 * Lists validation errors for a client's Profit and Loss or Balance Sheet report and, on request,
 * starts generating an XBRL instance document for it. Page_Load checks the session and the CIN
 * lock and filing limit, then binds the error repeater for the report chosen by the Id query
 * string. btnGenReport_Click re-runs those checks, may record the CIN through spCIN, works out
 * whether a complete document is allowed, builds an ID exclusion filter, and hands off to
 * CreateXMLPLSY or CreateXMLBSSY. The CreateI20xx helpers write one instant context each and use
 * the IsWriteI flags so that each context appears at most once. Most steps share the field hst,
 * which is cleared before each stored-procedure call.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page
{
    DataTable dtDimension;
    DataTable dtFootNoteNew;

    /// <summary>
    /// Each flag is set by the CreateI method of the same year once it has written its context, and
    /// later calls then return at once. A new page object is built per request, so every flag
    /// starts false on each postback.
    /// </summary>
    private bool IsWriteI2010;
    private bool IsWriteI2011;
    private bool IsWriteI2012;
    private bool IsWriteI2013;
    private bool IsWriteI2014;
    private bool IsWriteI2015;
    private bool IsWriteI2016;
    private bool IsWriteI2017;
    private bool IsWriteI2018;
    private bool IsWriteI2019;
    private bool IsWriteI2020;
    private bool IsWriteI2021;
    private bool IsWriteI2022;
    private bool IsWriteI2023;
    private bool IsWriteI2024;

    protected global::System.Web.UI.WebControls.Literal Literal1;
    /// <summary>
    /// Stays hidden until CheckFilingOver finds the filing limit reached; it then shows the limit
    /// message that CheckFilingOver puts in Literal1.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.WebControls.Label lblHeading;
    protected global::System.Web.UI.WebControls.Button btntxterror;
    protected global::System.Web.UI.WebControls.Button btnGenReport;
    protected global::System.Web.UI.WebControls.HiddenField hdConfirmValue;
    protected global::System.Web.UI.WebControls.Label ltMessage;
    protected global::System.Web.UI.WebControls.Label Label5;
    protected global::System.Web.UI.WebControls.CheckBox chkcalculation;
    protected global::System.Web.UI.WebControls.CheckBox chkcalculation1;
    /// <summary>
    /// Filled by BindGrid with the validation error rows for the selected report.
    /// </summary>
    protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;

    /// <summary>
    /// Maps an XBRL axis name to its domain name. Several pairs of axis spellings share one domain.
    /// For example, "BanksAxis" and "DetailsOfBalancesWithBanksAxis" both give "BanksDomain".
    /// Matching is exact and case-sensitive, so "banksaxis" falls through to the default.
    /// </summary>
    protected string GetDomain(string Tag)
    {
        switch (Tag)
        {
            case "GeographicalDisclosureOfRevenueFromCustomersBasedOnCustomerLocationAxis":
            case "GeographicalAreasBasedOnCustomerLocationAxis":
                return "GeographicalAreasBasedOnCustomerLocationDomain";

            case "GeographicalDisclosureOfDetailsOnAssetsBasedOnLocationOfAssetsAxis":
            case "GeographicalAreasBasedOnLocationOfAssetsAxis":
                return "GeographicalAreasBasedOnLocationOfAssetsDomain";

            case "DisclosureOfDiscontinuedOperationsAxis":
            case "DiscontinuingOperationsAxis":
                return "DiscontinuingOperationsDomain";

            case "AmalgamationsAxis":
                return "AmalgamationsDomain";

            case "SubsidiariesAxis":
                return "SubsidiariesDomain";

            case "CategoriesOfEmployeeStockOptionSchemeAxis":
            case "EmployeeStockOptionSchemeAxis":
                return "EmployeeStockOptionSchemeDomain";

            case "EmployeeStockPurchaseSchemeAxis":
            case "CategoriesOfEmployeeStockPurchaseSchemeAxis":
                return "EmployeeStockPurchaseSchemeDomain";

            case "CategoriesOfRelatedPartiesAxis":
            case "RelatedPartiesAxis":
                return "RelatedPartiesDomain";

            case "MicroSmallMediumEnterprisesAxis":
                return "MicroSmallMediumEnterprisesDomain";

            case "DetailsOfBondsOrDebenturesAxis":
                return "DetailsOfBondsOrDebenturesDomain";

            case "ClassificationOfNoncurrentInvestmentsAxis":
                return "ClassificationOfNoncurrentInvestmentsDomain";

            case "AcquisitionAndDisposalOfInvestmentsAxis":
                return "AcquisitionAndDisposalOfInvestmentsDomain";

            case "ClassificationOfCurrentInvestmentsAxis":
                return "ClassificationOfCurrentInvestmentsDomain";

            case "InvestmentsInAssociatesAxis":
                return "InvestmentsInAssociatesDomain";

            case "InterestsInSignificantJointVenturesAxis":
                return "InterestsInSignificantJointVenturesDomain";

            case "RangesOfExercisePricesForOutstandingStockOptionsAxis":
                return "RangesOfExercisePricesForOutstandingStockOptionsDomain";

            case "TypesOfEmployeeSharebasedPaymentArrangementsAxis":
            case "EmployeeSharebasedPaymentArrangementsAxis":
                return "EmployeeSharebasedPaymentArrangementsDomain";

            case "KeyManagerialPersonnelsAndDirectorsAxis":
                return "KeyManagerialPersonnelsAndDirectorsDomain";

            case "AuditorsAxis":
                return "AuditorsDomain";

            case "DirectorsSigningFinancialStatementsAxis":
                return "DirectorsSigningFinancialStatementsDomain";

            case "ManagerSigningFinancialStatementsAxis":
            case "ManagersSigningFinancialStatementsAxis":
                return "ManagersSigningFinancialStatementsDomain";

            case "DirectorsSigningBoardReportAxis":
                return "DirectorsSigningBoardReportDomain";

            case "DetailsOfBalancesWithBanksAxis":
            case "BanksAxis":
                return "BanksDomain";

            case "DetailsOfBalancesWithForeignBanksAxis":
            case "ForeignBanksAxis":
                return "ForeignBanksDomain";

            case "TypesOfPrincipalProductOrServicesAxis":
            case "PrincipalProductOrPrincipalServicesAxis":
                return "PrincipalProductOrPrincipalServicesDomain";

            case "ClassificationOfCSRSpendingAxis":
                return "ClassificationOfCSRSpendingDomain";

            case "ContractsArrangementsTransactionsNotAtArmsLengthBasisAxis":
                return "ContractsArrangementsTransactionsNotAtArmsLengthBasisDomain";

            case "MaterialContractsArrangementsTransactionsAtArmsLengthBasisAxis":
                return "MaterialContractsArrangementsTransactionsAtArmsLengthBasisDomain";

            case "ParticularsOfCompaniesAxis":
                return "ParticularsOfCompaniesDomain";

            case "PromotersAxis":
                return "PromotersDomain";

            case "DirectorsAndKeyManagerialPersonnelAxis":
                return "DirectorsAndKeyManagerialPersonnelDomain";

            case "OffenderAxis":
                return "OffenderDomain";

            case "AuditorsQualificationsReservationsAdverseRemarksInAuditorsReportAxis":
                return "AuditorsQualificationsReservationsAdverseRemarksInAuditorsReportDomain";

            case "CompanySecretaryQualificationOrObservationOrOtherRemarksInSecretarialAuditReportAxis":
                return "CompanySecretaryQualificationOrObservationOrOtherRemarksInSecretarialAuditReportDomain";

            case "ManagerialPersonnelsRemunerationAxis":
                return "ManagerialPersonnelsRemunerationDomain";

            case "SignatoriesOfSecretarialAuditReportAxis":
                return "SignatoriesOfSecretarialAuditReportDomain";

            case "SubsidiariesWhichAreYetToCommenceOperationsAxis":
                return "SubsidiariesWhichAreYetToCommenceOperationsDomain";

            case "SubsidiariesLiquidatedOrSoldDuringYearAxis":
                return "SubsidiariesLiquidatedOrSoldDuringYearDomain";

            case "JointVenturesWhichAreYetToCommenceOperationsAxis":
                return "JointVenturesWhichAreYetToCommenceOperationsDomain";

            case "JointVenturesLiquidatedOrSoldDuringYearAxis":
                return "JointVenturesLiquidatedOrSoldDuringYearDomain";

            case "EntitiesConsolidatedAxis":
                return "EntitiesConsolidatedDomain";

            case "AssociatesLiquidatedOrSoldDuringYearAxis":
                return "AssociatesLiquidatedOrSoldDuringYearDomain";

            case "AssociatesWhichAreYetToCommenceOperationsAxis":
                return "AssociatesWhichAreYetToCommenceOperationsDomain";

            case "DefinedBenefitPlansCategoriesAxis":
                return "DefinedBenefitPlansCategoriesDomain";

            // Any unmapped tag comes back unchanged: "FooAxis" returns "FooAxis". A null Tag
            // matches no case and comes back as null.
            default:
                return Tag;
        }
    }

    #region pageLoad
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Write only adds a script that sends the parent frame to the start page with a
        // session flag. It does not end the request, so the return is needed to stop the rest of
        // Page_Load running without session keys.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }     
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // The lock and limit checks and the grid binding run only on the first GET. On postbacks
        // the repeater and labels rely on view state.
        if (!IsPostBack)
        {
            // A CIN lock takes priority. CheckFilingOver runs only when the CIN is not locked, so
            // its limit message can only appear for an unlocked CIN. Either branch registers the
            // same client call, setcinLocked().
            if (CheckCINLock())
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(),"","setcinLocked();",true);
            }
            else if (CheckFilingOver())
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
            }
            // The Id value picks the report. Only the exact string "PL" gives Profit and Loss; any
            // other value, such as "BS" or "pl", is treated as Balance Sheet. With no Id, nothing
            // is bound and the generate button stays hidden.
            if (Request.QueryString["Id"] != null)
            {
                sXml = Request.QueryString["Id"].ToString();
                BindGrid(sXml);
                btnGenReport.Visible = true;
                if (sXml == "PL")
                {
                    lblHeading.Text = "Profit and Loss Report";
                }
                else
                {
                    lblHeading.Text = "Balance Sheet Report";
                }
            }
            else
            {
                btnGenReport.Visible = false;
            }
        }
    }
    #endregion
    #region btnGenReport_Click
    /// <summary>
    /// Repeats the lock and limit checks at click time instead of trusting what Page_Load saw. A
    /// CIN that became locked, or a limit reached, in between is then reflected here.
    /// </summary>
    protected void btnGenReport_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Id"] != null)
        {          
            bool lockcinLocked = false;
            bool lockfilingover = false;
            bool can_complete_ins_doc=false;
            lockcinLocked = CheckCINLock();
            lockfilingover = CheckFilingOver();              
            // The spCIN "Set" call runs only when the CIN is neither locked nor over the limit. A
            // locked CIN or an exhausted quota therefore skips this write and goes straight to
            // report generation.
            if (!lockcinLocked && !lockfilingover)
            {
                //CIN/CED Updation
                hst.Clear();
                hst.Add("Action", "Set");
                hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("sFinYear", Session["FinYear"].ToString());
                hst.Add("InsertUserId", Session["UserId"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
            }
            sXml = Request.QueryString["Id"].ToString();
            // The starting rule works like this: locked gives true whatever the limit says;
            // unlocked and over the limit gives false; unlocked and under the limit gives true.
            // The licence checks below can only turn true into false.
            if (lockcinLocked)
            {
                can_complete_ins_doc = true;
            }
            else
            {
                if (lockfilingover)
                {
                    can_complete_ins_doc = false;
                }
                else
                {
                    can_complete_ins_doc = true;
                }
            }
            // In the SD workflow, any plan status other than ACTIVE, compared case-insensitively
            // through ToUpper, blocks a complete document. Otherwise an "Unregister" registration
            // version does the same.
            if (clsIMS2SD.isSDWorkFlow)
            {
                if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() != "ACTIVE")
                {
                    can_complete_ins_doc = false;
                }
            }
            else
            {
                if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                {
                    can_complete_ins_doc = false;
                }
            }
            // Clears hst again, because the "Set" call above may have left its keys in it. This
            // call uses the key names CompID, ClientId and FinYear rather than the uCompID,
            // nClientId and sFinYear names used with spCIN.
            hst.Clear();
            hst.Add("Action", "Report");
            hst.Add("CompID", new Guid(Session["CompID"].ToString()));
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            DataTable dtTags = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, hst);
            // Only the first column of the first row is read. With no rows, ParentChildList keeps
            // the value it already had.
            if (dtTags.Rows.Count > 0)
            {
                ParentChildList = dtTags.Rows[0][0].ToString();
            }
            if (ParentChildList != "")
            {
                // Wraps the list into a SQL fragment for later queries. For example, "12,15"
                // becomes " and  a.nID not in(12,15) ", which excludes those IDs.
                ParentChildList = " and  a.nID not in(" + ParentChildList + ") ";
            }
            // Same exact "PL" test as Page_Load, so the generated document matches the heading
            // shown.
            if (sXml == "PL")
            {
                CreateXMLPLSY(can_complete_ins_doc);
            }
            else
            {
                CreateXMLBSSY(can_complete_ins_doc);
            }
        }

    }
    #endregion
    #region imgEdit_Click
    /// <summary>
    /// CommandArgument holds a six-character form id, and the button's ControlId attribute is
    /// passed on as TagId. Substring(5, 1) throws ArgumentOutOfRangeException if the id has fewer
    /// than six characters.
    /// </summary>
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        string nCompId = ((ImageButton)sender).CommandArgument.ToString();
        string controlId = ((ImageButton)sender).Attributes["ControlId"];
        string Message = ((ImageButton)sender).Attributes["Message"].ToLower();
        // A sixth character other than "0" marks a child form, whose parent id is then passed as
        // PfrmId. For example, "300705" opens the generic page with PfrmId "300700", made from the
        // first five characters plus "0".
        if (nCompId.Substring(5, 1) != "0")
        {
            // This id has its own page, and its parent id keeps only four characters plus "00", so
            // "400417" gives PfrmId "400400".
            if (nCompId == "400417")
            {
                Response.Redirect("frmSYNew400400_DirectorsSigningBoardReport.aspx?frmId=" + nCompId + "&PfrmId=" + nCompId.Substring(0, 4) + "00&TagId=" + controlId);
            }
            else
            {
                // This id opens a dedicated page; its parent follows the five-character rule, so
                // "300701" gives PfrmId "300700".
                if (nCompId == "300701")
                {
                    Response.Redirect("frmSYnew300700_RemunerationToDirectors.aspx?frmId=" + nCompId + "&PfrmId=" + nCompId.Substring(0, 5) + "0&TagId=" + controlId);
                }
                else
                {
                    Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + nCompId + "&PfrmId=" + nCompId.Substring(0, 5) + "0&TagId=" + controlId);
                }
            }
        }
        else
        {
            // Ids ending in "0", such as "300700", are top-level forms. They open the generic page
            // with no PfrmId.
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + nCompId + "&TagId=" + controlId);
        }
    }
    #endregion
    #region BindGrid
    /// <summary>
    /// Passes the session's company, client, financial year and consolidation flag, plus the report
    /// type, to objCheckValidation. Whatever that returns becomes the repeater's data source.
    /// </summary>
    protected void BindGrid(string sXml)
    {
        rptOscarNominees.DataSource = objCheckValidation.GeSYtBLoginError1516(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), sXml);
        rptOscarNominees.DataBind();
    }
    #endregion

    /// <summary>
    /// Returns true when no more filings are allowed. As a side effect, it can make trMessage
    /// visible with a limit message, so calling it also changes the page's UI.
    /// </summary>
    protected bool CheckFilingOver()
    {
        // In the SD workflow the result comes from ims2sd. The message is shown only for an ACTIVE
        // plan, but FilingOver is returned either way.
        if (clsIMS2SD.isSDWorkFlow)
        {
            clsIMS2SD.getReturnCountResult result = ims2sd.SDCheckFilingOver();
            bool filingover = result.FilingOver;
            int maxreturns = result.MaxAllowedReturns;
            int noofreturns = result.NoOfFiledReturns;
            if(filingover && ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
            {
                trMessage.Visible = true;
                // The number in the message is the count of returns already filed. With one filed
                // return it reads "1 instance document"; otherwise it uses the plural.
                Literal1.Text = "You cannot create more than " + noofreturns + " " + (noofreturns == 1 ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product.<br/>";
            }
            return filingover;
        }
        //To check whether the Max allowed filings are over
        short noofReturnFiled = 0;

        hst.Clear();
        hst.Add("Action", "GetCount");
        hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet dsCINCount = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        // This expects spCIN "GetCount" to return at least one row; an empty table throws
        // IndexOutOfRangeException. Convert.ToInt16 throws on a non-numeric value or on one above
        // 32767.
        noofReturnFiled = Convert.ToInt16(dsCINCount.Tables[0].Rows[0][0].ToString());
        // The limit is reached when the filed count is equal to or greater than the registered
        // total. For example, 5 filed against a total of 5 gives true.
        if (noofReturnFiled >= clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
        {
            // Unregistered installs get no message, but the method still returns true for them.
            // The click handler treats them as blocked anyway.
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) != "Unregister")
            {
                trMessage.Visible = true;
                Literal1.Text = "You cannot create more than " + noofReturnFiled + " " + (noofReturnFiled == 1 ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product.<br/>";
            }
            return true;
        }
        else
        {
            return false;
        }


    }
    /// <summary>
    /// Counts the CIN as locked when spCIN "Get" returns at least one row in its first table. It
    /// builds its own Hashtable instead of using the shared hst, so calling it never clears or
    /// replaces hst's entries.
    /// </summary>
    protected bool CheckCINLock()
    {
        Hashtable hst1 = new Hashtable();
        hst1.Clear();
        hst1.Add("Action", "Get");
        hst1.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst1.Add("nClientId", Session["ClientId"].ToString());
        hst1.Add("sFinYear", Session["FinYear"].ToString());
        hst1.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet dsCIN = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst1);
        if (dsCIN.Tables[0].Rows.Count > 0)
        {
            return true;
        }
        return false;
    }


    #region "XML Creation"#1416#

    #region "XBRL Starting context"#1416#
    /// <summary>
    /// Writes the I2016 instant context. It chooses the date by exact match on the session FinYear:
    /// the matching year pair uses endDatePre; the following pair uses the day before startDatePre;
    /// anything else uses endDate. Because the match is exact, a FinYear such as "2016-2017" does
    /// not match "20162017" and falls to endDate.
    /// </summary>
    protected void CreateI2016(ref XmlTextWriter writer)
    {
        if (IsWriteI2016)
            return;

        // Opens context, then entity, then identifier. The two WriteEndElement calls below close
        // identifier and then entity, so period is written as a sibling of entity inside context.
        // Changing this order would misnest every later element.
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2016");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20162017")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "2017-2018")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        // The flag is set only after both closing calls, so a second call in the same request
        // writes nothing more.
        IsWriteI2016 = true;
    }

    /// <summary>
    /// Same shape as CreateI2016, with "20182019" selecting endDatePre and "2019-2020" selecting
    /// the day before startDatePre.
    /// </summary>
    protected void CreateI2018(ref XmlTextWriter writer)
    {
        if (IsWriteI2018)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2018");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20182019")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "2019-2020")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2018 = true;
    }

    /// <summary>
    /// I2024 context. "20242025" selects endDatePre and "2025-2026" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2024(ref XmlTextWriter writer)
    {
        if (IsWriteI2024)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2024");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20242025")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "2025-2026")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2024 = true;
    }

    /// <summary>
    /// I2023 context. Here the FinYear "2023-2024" selects endDatePre and "20242025" selects the
    /// day before startDatePre.
    /// </summary>
    protected void CreateI2023(ref XmlTextWriter writer)
    {
        if (IsWriteI2023)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2023");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "2023-2024")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "20242025")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2023 = true;
    }

    /// <summary>
    /// I2022 context. "20222023" selects endDatePre and "2023-2024" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2022(ref XmlTextWriter writer)
    {
        if (IsWriteI2022)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2022");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20222023")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "2023-2024")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2022 = true;
    }

    /// <summary>
    /// I2021 context. "2021-2022" selects endDatePre and "20222023" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2021(ref XmlTextWriter writer)
    {
        if (IsWriteI2021)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2021");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "2021-2022")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "20222023")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2021 = true;
    }

    /// <summary>
    /// I2020 context. "20202021" selects endDatePre and "2021-2022" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2020(ref XmlTextWriter writer)
    {
        if (IsWriteI2020)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2020");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20202021")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "2021-2022")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2020 = true;
    }

    /// <summary>
    /// I2019 context. "2019-2020" selects endDatePre and "20202021" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2019(ref XmlTextWriter writer)
    {
        if (IsWriteI2019)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2019");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "2019-2020")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "20202021")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2019 = true;
    }

    /// <summary>
    /// I2017 context. "2017-2018" selects endDatePre and "20182019" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2017(ref XmlTextWriter writer)
    {
        if (IsWriteI2017)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2017");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "2017-2018")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "20182019")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2017 = true;
    }

    /// <summary>
    /// I2015 context. "2015-2016" selects endDatePre and "20162017" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2015(ref XmlTextWriter writer)
    {
        if (IsWriteI2015)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2015");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "2015-2016")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "20162017")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2015 = true;
    }

    /// <summary>
    /// I2014 context. "20142015" selects endDatePre and "2015-2016" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2014(ref XmlTextWriter writer)
    {
        if (IsWriteI2014)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2014");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20142015")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "2015-2016")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2014 = true;
    }

    /// <summary>
    /// I2013 context. This one tests the later FinYear first: "20142015" selects the day before
    /// startDatePre and "2013-2014" selects endDatePre. The two strings cannot both match, so the
    /// order does not change the result.
    /// </summary>
    protected void CreateI2013(ref XmlTextWriter writer)
    {
        if (IsWriteI2013)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2013");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20142015")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else if (Session["FinYear"].ToString() == "2013-2014")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2013 = true;
    }

    /// <summary>
    /// I2012 context. "20122013" selects endDatePre and "2013-2014" selects the day before
    /// startDatePre.
    /// </summary>
    protected void CreateI2012(ref XmlTextWriter writer)
    {
        if (IsWriteI2012)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2012");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20122013")
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        else if (Session["FinYear"].ToString() == "2013-2014")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));

        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2012 = true;
    }

    /// <summary>
    /// I2011 context, with only two outcomes. "20122013" selects the day before startDatePre, and
    /// every other FinYear selects endDatePre; endDate is never used here.
    /// </summary>
    protected void CreateI2011(ref XmlTextWriter writer)
    {
        if (IsWriteI2011)
            return;

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2011");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        if (Session["FinYear"].ToString() == "20122013")
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString((Convert.ToDateTime(startDatePre)).AddDays(-1))));
        else
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2011 = true;
    }

    #endregion

    #endregion
}
