/*
 * Builds an XBRL instance file for a balance-sheet or profit-and-loss report of the session's
 * company, client, year and mode, and offers it for download. The generate handler checks the lock
 * and the licence count, then calls one of two builders. Each builder reads the
 * general-information rows, writes duration contexts and units, and runs the listed forms through
 * the plain-form and tuple writers, which add dimensional contexts and pass each fact to
 * incaPrint. Shared fields carry period dates, rounding level, written context ids, pending
 * footnotes and current axis members between these calls. They must be set before facts are
 * written, and the footnote link comes last.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;



public partial class Forms_frmSYReportTest : System.Web.UI.Page
{
    /// <summary>
    /// Every SQL statement and stored-procedure call on the page goes through this one helper. The
    /// GetDataSet overload that takes a CommandType and a Hashtable runs a procedure, while the
    /// one-argument overload runs the SQL text it is given.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Shared parameter table for stored-procedure calls. Each caller clears it before adding keys,
    /// because Hashtable.Add throws on a key that is already present, and several methods refill it
    /// in turn while one document is built.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Used here only to get the previous year for the unhyphenated years "20122013" and "20142015"
    /// when the two-year SQL filter is built.
    /// </summary>
    clsGeneralInfo genInfo = new clsGeneralInfo();
    /// <summary>
    /// Supplies the validation-error list that BindGrid binds to the repeater.
    /// </summary>
    clsCheckValidation objCheckValidation = new clsCheckValidation();

    /// <summary>
    /// Report type taken from the "Id" query string. "PL" selects the profit-and-loss builder and
    /// any other value selects the balance-sheet builder. Page fields are recreated on every
    /// request, so the click handler reads it again.
    /// </summary>
    string sXml = "";

    /// <summary>
    /// Rounding level read from the current-year general-information row of each document.
    /// incaPrint uses it to choose the decimals attribute and to scale stored monetary amounts up
    /// to whole rupees.
    /// </summary>
    string LevelOfRounding = "";
    /// <summary>
    /// SQL exclusion fragment for form-detail ids. It stays "" unless the click handler gets a list
    /// from the stored procedure, and then holds a NOT IN clause on the alias "a.", which the tuple
    /// writer strips before use.
    /// </summary>
    string ParentChildList = "";

    /// <summary>
    /// Ids of the dimensional contexts already written in the current document. AddRowDimension
    /// adds to it and reports whether an id was new, so a row context that goes through it is
    /// written at most once per document. SetDimensionTable replaces it at the start of each
    /// document.
    /// </summary>
    DataTable dtDimension;

    /// <summary>
    /// Footnotes that wait to be written, one row per fact. "href" holds the fact's numeric id and
    /// "Defail" holds the note text. Rows are added while facts are written, and the whole table is
    /// emitted at the end of the document.
    /// </summary>
    DataTable dtFootNoteNew;

    /// <summary>
    /// Every footnote for the company, client, year and mode. It is loaded once per document and
    /// filtered in memory by SetfootnoteTable for each fact.
    /// </summary>
    DataSet dsFootNote = new DataSet();
    /// <summary>
    /// Entity identifier used by the contexts that are written outside the builders. It is assigned
    /// right after the duration contexts, before any fact can trigger a lazily written instant
    /// context or a tuple context.
    /// </summary>
    string CIN = "";

    /// <summary>
    /// Current period bounds copied from the first general-information row. Tuple contexts use them
    /// when the row's year equals the session year: instant contexts use only endDate, and duration
    /// contexts use both.
    /// </summary>
    string startDate = "";
    string endDate = "";
    /// <summary>
    /// Previous period bounds copied from the second general-information row. They stay "" for a
    /// new company. The opening-date contexts parse startDatePre, so those contexts depend on a
    /// previous-year row having been read.
    /// </summary>
    string startDatePre = "";
    string endDatePre = "";
    /// <summary>
    /// Comma-joined axis names and member names of the record row last passed to MakeContext, for
    /// example
    /// "ClassesOfTangibleAssetsAxis,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis,".
    /// CheckNotAll reads them, so they decide which fixed-asset facts are suppressed.
    /// </summary>
    string AxisList = "";
    string MemberList = "";
    /// <summary>
    /// Form number of the tuple form being written. CheckNotAll applies its rules only when this is
    /// exactly "201001" or "201101".
    /// </summary>
    string FormNameList = "";

    /// <summary>
    /// One flag per shared instant context. Each Create method writes its context only while its
    /// flag is false and sets it afterwards, so the context id appears once however many facts
    /// refer to it.
    /// </summary>
    bool IsWriteI2012 = false;
    bool IsWriteI2011 = false;
    bool IsWriteI2010 = false;
    bool IsWriteI2013 = false;
    bool IsWriteI2014 = false;
    bool IsWriteI2015 = false;

    /// <summary>
    /// Maps an axis name to the domain element used in typed-member contexts. Several axis names
    /// share one domain, and an unknown name is returned unchanged.
    /// </summary>
    protected string GetDomain(string Tag)
    {
        switch (Tag)
        {
            case "GeographicalDisclosureOfRevenueFromCustomersBasedOnCustomerLocationAxis": return "GeographicalAreasBasedOnCustomerLocationDomain";
            case "GeographicalAreasBasedOnCustomerLocationAxis": return "GeographicalAreasBasedOnCustomerLocationDomain";
            case "GeographicalDisclosureOfDetailsOnAssetsBasedOnLocationOfAssetsAxis": return "GeographicalAreasBasedOnLocationOfAssetsDomain";
            case "GeographicalAreasBasedOnLocationOfAssetsAxis": return "GeographicalAreasBasedOnLocationOfAssetsDomain";
            case "DisclosureOfDiscontinuedOperationsAxis": return "DiscontinuingOperationsDomain";
            case "DiscontinuingOperationsAxis": return "DiscontinuingOperationsDomain";
            case "AmalgamationsAxis": return "AmalgamationsDomain";
            case "SubsidiariesAxis": return "SubsidiariesDomain";
            case "CategoriesOfEmployeeStockOptionSchemeAxis": return "EmployeeStockOptionSchemeDomain";
            case "EmployeeStockOptionSchemeAxis": return "EmployeeStockOptionSchemeDomain";
            case "EmployeeStockPurchaseSchemeAxis": return "EmployeeStockPurchaseSchemeDomain";
            case "CategoriesOfEmployeeStockPurchaseSchemeAxis": return "EmployeeStockPurchaseSchemeDomain";
            case "CategoriesOfRelatedPartiesAxis": return "RelatedPartiesDomain";
            case "RelatedPartiesAxis": return "RelatedPartiesDomain";
            case "MicroSmallMediumEnterprisesAxis": return "MicroSmallMediumEnterprisesDomain";
            case "DetailsOfBondsOrDebenturesAxis": return "DetailsOfBondsOrDebenturesDomain";
            case "ClassificationOfNoncurrentInvestmentsAxis": return "ClassificationOfNoncurrentInvestmentsDomain";
            case "AcquisitionAndDisposalOfInvestmentsAxis": return "AcquisitionAndDisposalOfInvestmentsDomain";
            case "ClassificationOfCurrentInvestmentsAxis": return "ClassificationOfCurrentInvestmentsDomain";
            case "InvestmentsInAssociatesAxis": return "InvestmentsInAssociatesDomain";
            case "InterestsInSignificantJointVenturesAxis": return "InterestsInSignificantJointVenturesDomain";
            case "RangesOfExercisePricesForOutstandingStockOptionsAxis": return "RangesOfExercisePricesForOutstandingStockOptionsDomain";
            case "TypesOfEmployeeSharebasedPaymentArrangementsAxis": return "EmployeeSharebasedPaymentArrangementsDomain";
            case "EmployeeSharebasedPaymentArrangementsAxis": return "EmployeeSharebasedPaymentArrangementsDomain";
            case "DirectorsAxis": return "DirectorsDomain";
            case "AuditorsAxis": return "AuditorsDomain";
            case "DirectorsSigningBalanceSheetAxis": return "DirectorsSigningBalanceSheetDomain";
            case "ManagersSigningBalanceSheetAxis": return "ManagersSigningBalanceSheetDomain";
            case "ManagerSigningBalanceSheetAxis": return "ManagersSigningBalanceSheetDomain";
            case "DirectorsSigningBoardReportAxis": return "DirectorsSigningBoardReportDomain";
            case "DetailsOfBalancesWithBanksAxis": return "BanksDomain";
            case "BanksAxis": return "BanksDomain";
            case "DetailsOfBalancesWithForeignBanksAxis": return "ForeignBanksDomain";
            case "ForeignBanksAxis": return "ForeignBanksDomain";
            case "TypesOfPrincipalProductOrServicesAxis": return "PrincipalProductOrPrincipalServicesDomain";
            case "PrincipalProductOrPrincipalServicesAxis": return "PrincipalProductOrPrincipalServicesDomain";
            // An unlisted axis comes back unchanged. Its typed-member element and the domain part
            // of its context id then use the axis name itself.
            default: return Tag;
        }
    }

    /// <summary>
    /// Runs on every request. The session must hold a company and a client before anything else
    /// happens. On first load the page shows the lock or limit state, binds the error list and sets
    /// the heading for the requested report.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Without a company in session, the whole frameset is sent back to the login page rather
        // than only this frame.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        // Every query on this page needs a selected client.
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        // The lock and limit checks, the grid binding and the heading run only on first load. A
        // postback skips them and goes on to the event handler that raised it.
        if (!IsPostBack)
        {
            // A locked identification number or an exhausted licence count hides the generate
            // option through client script. Both cases call the same function.
            if (CheckCINLock())
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "", "setcinLocked();", true);

            }
            else if (CheckFilingOver())
            {
                // CheckFilingOver is reached only for a client that is not locked, so its
                // over-limit message panel can appear only in that case.
                ScriptManager.RegisterStartupScript(this, GetType(), "", "setcinLocked();", true);

            }
            // Without an "Id" the page cannot tell which report to build, so the generate button
            // is hidden and no report can be started.
            if (Request.QueryString["Id"] != null)
            {
                sXml = Request.QueryString["Id"].ToString();
                // The report type is passed to the error lookup together with the session's
                // company, client, year and mode.
                BindGrid(sXml);
                btnGenReport.Visible = true;

                // Any id other than "PL" is labelled as a balance sheet and is later built by the
                // balance-sheet builder.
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
                // A page opened without an id only shows the error list and has no generate
                // option.
                btnGenReport.Visible = false;
            }
        }
    }

    /// <summary>
    /// Records the identification number only when the client is neither locked nor over the
    /// licence limit, so a locked client never uses up another filing.
    /// </summary>
    protected void btnGenReport_Click(object sender, EventArgs e)
    {
        bool Lock = false;
        bool bFilingreturnsover = false;
        bool Valid = false;
        // Nothing is generated when the query string has no "Id". This matches the hidden button
        // in Page_Load.
        if (Request.QueryString["Id"] != null)
        {
            Lock = CheckCINLock();
            bFilingreturnsover = CheckFilingOver();

            // The Set call is made only when both checks have passed. Both checks ran before it,
            // so Lock and bFilingreturnsover describe the state before this generation.
            if (!Lock && !bFilingreturnsover)
            {
                // The field table may still hold keys from CheckFilingOver, so it is cleared
                // before the Set call's keys are added. Otherwise Add would throw on "Action".
                hst.Clear();
                hst.Add("Action", "Set");
                hst.Add("uCompID", new System.Guid(Session["CompID"].ToString()));
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("sFinYear", Session["FinYear"].ToString());
                hst.Add("InsertUserId", Session["UserId"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                // The result of this call is not read; the call is made only for its effect in the
                // stored procedure.
                objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);

            }

            // Read again here because sXml set during Page_Load does not survive to the postback.
            // Each request gets a new page instance.
            sXml = Request.QueryString["Id"].ToString();
            // A locked client may always regenerate in full. Otherwise the full document needs
            // remaining licence capacity, and an unregistered product always gets the reduced one.
            if (Lock)
            {
                Valid = true;
            }
            else
            {
                Valid = !bFilingreturnsover;
            }
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
            {
                Valid = false;
            }
            // Cleared again so that the Report call gets only its own five keys.
            hst.Clear();
            hst.Add("Action", "Report");
            hst.Add("CompID", new System.Guid(Session["CompID"].ToString()));
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            // The procedure is asked for the form-detail ids that are kept out of this report for
            // the company, client, year and mode.
            DataTable dtListFormList = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, hst);

            // Only the first cell of the first row is read. An empty result leaves ParentChildList
            // as "", so no exclusion is added to later queries.
            if (dtListFormList.Rows.Count > 0)
            {
                ParentChildList = dtListFormList.Rows[0][0].ToString();
            }

            if (ParentChildList != "")
            {
                // The stored procedure returns a comma-separated list of form-detail ids, which
                // becomes a NOT IN filter on the alias "a.".
                ParentChildList = " and  a.nID not in(" + ParentChildList + ") ";
            }

            // Both builders take Valid, which decides between the full document and a document
            // with general information only.
            if (sXml == "PL")
            {
                CreateXMLPLSY(Valid);
            }
            else
            {
                CreateXMLBSSY(Valid);
            }

        }

    }

    /// <summary>
    /// A sixth character of "0" marks a parent form. For a child form, the parent id is its first
    /// five characters followed by "0". For example, "200101" opens with parent "200100".
    /// </summary>
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        // The button's CommandArgument carries the form id that the edit page opens.
        string CommandArgument = ((ImageButton)(sender)).CommandArgument.ToString();
        // ControlId is passed on unchanged as the TagId query value.
        string ControlId = ((ImageButton)(sender)).Attributes["ControlId"];
        string Message = ((ImageButton)(sender)).Attributes["Message"].ToLower();

        // The id must have at least six characters. A shorter argument makes Substring throw
        // ArgumentOutOfRangeException before any redirect.
        if (CommandArgument.Substring(5, 1) == "0")
        {
            Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + CommandArgument + "&TagId=" + ControlId);
        }
        else
        {
            Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + CommandArgument + "&PfrmId=" + CommandArgument.Substring(0, 5) + "0&TagId=" + ControlId);
        }
    }

    /// <summary>
    /// Fills the error repeater for the given report type. Page_Load calls it once on first load.
    /// </summary>
    protected void BindGrid(string sXml)
    {
        // The session's company, client, year and mode are passed as strings together with the
        // report type.
        rptOscarNominees.DataSource = objCheckValidation.GeSYtBLoginError(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), sXml);
        rptOscarNominees.DataBind();
    }

    /// <summary>
    /// True when the filing count for this client and year has reached the licence total. The
    /// over-limit message is shown only to registered products.
    /// </summary>
    protected Boolean CheckFilingOver()
    {
        // The count is held in an Int16, so a stored count above 32767 or a non-numeric value
        // makes Convert.ToInt16 throw.
        Int16 FC = 0;
        hst.Clear();
        hst.Add("Action", "GetCount");
        hst.Add("uCompID", new System.Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet dsFilingCount = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        // The count is the first cell of the first table. The procedure must return at least one
        // row, or the row index throws.
        FC = Convert.ToInt16(dsFilingCount.Tables[0].Rows[0][0].ToString());

        // The comparison is "greater or equal", so reaching the total already counts as over. For
        // example, with a total of 5 and a count of 5 this returns true, and the next generation
        // gets the reduced document.
        if (FC >= clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) != "Unregister")
            {
                trMessage.Visible = true;
                // The message shows the current count and uses "instance document" in the singular
                // only when the count is 1.
                Literal1.Text = "You cannot create more than " + FC + " " + ((FC == 1) ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product.<br/>";
            }
            // An unregistered product also returns true here, without the message. The click
            // handler treats an unregistered product as not valid in any case.
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Any row returned for this company, client, year and mode counts as a lock.
    /// </summary>
    protected Boolean CheckCINLock()
    {
        // A separate Hashtable keeps this check from clearing the shared field table that a caller
        // may still be filling.
        Hashtable hts = new Hashtable();
        hts.Clear();
        hts.Add("Action", "Get");
        hts.Add("uCompID", new System.Guid(Session["CompID"].ToString()));
        hts.Add("nClientId", Session["ClientId"].ToString());
        hts.Add("sFinYear", Session["FinYear"].ToString());
        hts.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet dsCIN = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hts);

        // Only the number of rows matters; the columns of the returned row are not read.
        if (dsCIN.Tables[0].Rows.Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }   


    /// <summary>
    /// Writes the shared I2015 instant context once, dated at the current year's end. CIN and
    /// endDate must already be set.
    /// </summary>
    protected void CreateI2015(ref XmlTextWriter writer)
    {
        // Second and later calls return at once, so the context is written once per document.
        if (IsWriteI2015)
        {
            return;
        }
        // The context is written at the writer's current level. It lands at top level because
        // incaPrint calls this method before it opens the fact element.
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2015");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        // XmlDate parses endDate and gives the yyyy-MM-dd form. An empty endDate writes an empty
        // instant.
        writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        writer.WriteEndElement();
        writer.WriteEndElement();
        // The flag is set only after the whole context element is written.
        IsWriteI2015 = true;


    }

    /// <summary>
    /// Writes the shared instant context "I2014" once per document. incaPrint asks for it when it
    /// builds contextRef "I2014" from an Instant period and a year ending 2014. With FinYear
    /// "20142015" that year is the previous year "20132014", which is why the previous year's end
    /// is used there.
    /// </summary>
    protected void CreateI2014(ref XmlTextWriter writer)
    {
        if (IsWriteI2014)
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2014");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");

        // For 2014-15 filings, I2014 is the previous year's end. For other years, it is the
        // current year's end.
        if (Session["FinYear"].ToString() == "20142015")
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2014 = true;


    }

    /// <summary>
    /// Writes the shared instant context "I2013" once per document. With FinYear "20142015" it is
    /// reached by previous-year "P" values re-dated to "2012-2013", which is why it carries the
    /// opening date there.
    /// </summary>
    protected void CreateI2013(ref XmlTextWriter writer)
    {
        if (IsWriteI2013)
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2013");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");

        // For 2014-15, I2013 is the opening date, one day before the previous year starts. For
        // 2013-2014 it is the previous year's end. Otherwise it is the current year's end.
        if (Session["FinYear"].ToString() == "20142015")
        {
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
        }
        else if (Session["FinYear"].ToString() == "2013-2014")
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2013 = true;


    }

    /// <summary>
    /// Writes the shared instant context "I2012" once per document. For FinYear "2013-2014" it
    /// parses startDatePre, so the previous-year row must have been read before the first fact
    /// refers to it.
    /// </summary>
    protected void CreateI2012(ref XmlTextWriter writer)
    {
        if (IsWriteI2012)
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2012");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");

        // For 2012-13, I2012 is the previous year's end. For 2013-2014 it is the opening date.
        // Otherwise it is the current year's end.
        if (Session["FinYear"].ToString() == "20122013")
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else if (Session["FinYear"].ToString() == "2013-2014")
        {
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2012 = true;


    }

    /// <summary>
    /// Writes the shared instant context "I2011" once per document. For example, with FinYear
    /// "2011-2012" an Instant fact for the previous year "2010-2011" gets contextRef "I2011", and
    /// this context carries the previous year's end.
    /// </summary>
    protected void CreateI2011(ref XmlTextWriter writer)
    {
        if (IsWriteI2011)
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2011");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");

        // For 2012-13, I2011 is the opening date. Otherwise it is the previous year's end.
        if (Session["FinYear"].ToString() == "20122013")
        {
            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2011 = true;


    }

    /// <summary>
    /// Writes the shared instant context "I2010" once per document. With FinYear "2011-2012",
    /// re-dated "P" values for "2009-2010" get contextRef "I2010", which lies one day before the
    /// previous year starts.
    /// </summary>
    protected void CreateI2010(ref XmlTextWriter writer)
    {
        if (IsWriteI2010)
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2010");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        // I2010 is always the opening date, one day before the previous year starts, so
        // startDatePre must already be set.
        writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2010 = true;
    }

    /// <summary>
    /// Builds the balance-sheet document. It stops without a file when no general-information row
    /// exists for the year. Otherwise it decides whether the company is new, widens the year filter
    /// to two years for an existing company, and writes contexts, units and general facts. When
    /// ISRegistered is true it then writes each listed form and its grid tuples, and it ends with
    /// the footnotes and the download.
    /// </summary>
    protected void CreateXMLBSSY(Boolean ISRegistered)
    {
        string ClientId = Session["ClientId"].ToString();
        string uCompId = Session["CompID"].ToString();
        // True when the incorporation date equals the start of the reporting period. It switches
        // off the previous-year steps that test it below.
        Boolean New_Company = false;

        // The context flags are cleared so that each document declares its own instant contexts.
        IsWriteI2011 = false;
        IsWriteI2012 = false;
        IsWriteI2010 = false;
        IsWriteI2013 = false;
        IsWriteI2014 = false;

        // The year filter is pasted into SQL text. At first it matches only the selected year.
        string strYear = " (sFinYear='" + Session["FinYear"].ToString() + "')";

        //Read GeneralInfo Record
        DataSet dsRecord = objMain.GetDataSet("select * from  dbo.tblSY400100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompId + "' and " + strYear + "");
        // No general-information row for the selected year leaves nothing to report, so no file is
        // created.
        if (dsRecord.Tables[0].Rows.Count == 0)
        {
            return;
        }

        // To Check New Entry Company Or Not
        string sStartDate = dsRecord.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();
        // Starts an empty context-id table for this document before any context is written.
        SetDimensionTable();

        //Read all client records        
        dsRecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSY400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompId + "'  and " + strYear + " ORDER BY sFinYear desc ");

        // The join returns no row when the client is absent from the view, and the method then
        // stops before a file is opened.
        if (dsRecord.Tables[0].Rows.Count == 0)
        {
            return;
        }
        // Both dates are compared as the strings the data layer returns, so they must be formatted
        // alike to count as equal.
        string sDateofIncorporation = dsRecord.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
        // A company whose incorporation date equals the start of the reporting period has no
        // previous year, so only current-year contexts and facts are written.
        if (sDateofIncorporation == sStartDate)
        {
            New_Company = true;
        }

        if (!New_Company)
        {
            // FinYear comes in two formats. "20122013" and "20142015" ask genInfo for the previous
            // year, while hyphenated years step both halves back. For example, "2013-2014" becomes
            // "2012-2013".
            if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "20142015")
            {
                // The resulting filter must match exactly one of the strings that
                // DataWriteFromTupleTableSY compares against, such as " (sFinYear='20112012' or
                // sFinYear='20122013')". Otherwise the tuple forms are read in one pass over both
                // years.
                strYear = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            }
            else
            {
                // FinYear must be hyphenated here. A value without a hyphen leaves Split with one
                // part, and index [1] throws.
                strYear = " (sFinYear='" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1) + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            }
            dsRecord = objMain.GetDataSet("select * from  dbo.tblSY400100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompId + "' and " + strYear + "");

            // Replace changes the previous year "2012-2013" to "20122013" in this query only, so
            // for FinYear "2013-2014" the second row carries the unhyphenated year. strYear itself
            // keeps the hyphen for the form queries.
            dsRecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSY400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompId + "'  and " + strYear.Replace("2012-2013", "20122013") + " ORDER BY sFinYear desc ");
        }
        // Loads the year's footnotes and creates the empty pending list. It must run before the
        // first incaPrint, which adds to that list.
        GetFootNoteDetailFromDatabase(Session["CompID"].ToString(), Session["ClientId"].ToString());



        // Taken from the first row of the descending year sort, which holds the current year.
        LevelOfRounding = dsRecord.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        // The identification number appears in the temporary file name, in the download name and
        // in every context.
        string sCIN = dsRecord.Tables[0].Rows[0]["sCIN"].ToString();
        string sYear = "";
        // sYear is the closing year. "20122013" gives "2013" at offset 4, and "2013-2014" gives
        // "2014" at offset 5. It names the file and the "D" context ids.
        if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "20142015")
        {
            sYear = dsRecord.Tables[0].Rows[0]["sFinYear"].ToString().Substring(4, 4);
        }
        else
        {
            sYear = dsRecord.Tables[0].Rows[0]["sFinYear"].ToString().Substring(5, 4);
        }

        string sYearS = "";
        // Read from the current-year row. It decides which of the two cash-flow forms is written
        // below.
        string TypeofCashFlowStatement = dsRecord.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();


        // The attachments folder is created on first use so that the writer can create its file
        // there.
        string sDestinationPath = Server.MapPath("~");
        if (!System.IO.Directory.Exists(sDestinationPath + "/attachments"))
        {
            System.IO.Directory.CreateDirectory(sDestinationPath + "/attachments");
        }

        // The session id in the temporary file name keeps concurrent users from overwriting each
        // other's output.
        string sPath = Server.MapPath("../attachments/BS_" + sYear + "_" + sCIN + Session.SessionID + ".xml");
        // The writer is created inside a try, so a failure to open the file sends the user to the
        // message page instead of ending in an unhandled error.
        XmlTextWriter writer;
        try
        {
            writer = new XmlTextWriter(sPath, System.Text.Encoding.UTF8);
        }
        catch (Exception ex)
        {
            // Response.Redirect ends the response by default. The return is needed anyway, because
            // writer would otherwise be used while unassigned.
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }
        // WriteStartDocument writes the XML declaration. The comment after it records the version
        // name returned by clsVersion.
        writer.WriteStartDocument();
        writer.WriteComment("Sample Vendor Co. *dalsaNex - " + clsVersion.GetVersionName());
        writer.WriteStartElement("xbrli:xbrl");

        // Every prefix used by later elements and attributes is declared here on the root, so the
        // contexts, units and facts written deeper need no declarations of their own.
        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
        writer.WriteAttributeString("xsi:schemaLocation", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd");
        writer.WriteAttributeString("xmlns:in-ca", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca");
        writer.WriteAttributeString("xmlns:ref", "http://xbrl.org/2006/ref");
        writer.WriteAttributeString("xmlns:in-ci-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap/in-ci-ent");
        writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        writer.WriteAttributeString("xmlns:in-ca-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca/in-ca-ent");
        writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        writer.WriteAttributeString("xmlns:in-ca-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-roles");
        writer.WriteAttributeString("xmlns:in-ca-types", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-types");
        writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        writer.WriteAttributeString("xmlns:in-gaap", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap");
        writer.WriteAttributeString("xmlns:in-gaap-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
        writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        writer.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");

        // The schemaRef is written first inside the root, ahead of contexts and units, as XBRL
        // instance documents require.
        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CnI/in-ci-ent-2012-03-31.xsd");
        writer.WriteEndElement(); //link:ScheamRef
        //Add years into file
        if (dsRecord.Tables[0].Rows.Count > 1)
        {
            // For "2013-2014" the second row's year is "20122013" after the Replace above, so its
            // closing year sits at offset 4 and gives "2013". For "2011-2012" the second row is
            // "2010-2011", and offset 5 gives "2011".
            if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "20142015" || Session["FinYear"].ToString() == "2013-2014")
            {
                sYearS = dsRecord.Tables[0].Rows[1]["sFinYear"].ToString().Substring(4, 4);
            }
            else
            {
                sYearS = dsRecord.Tables[0].Rows[1]["sFinYear"].ToString().Substring(5, 4);
            }
        }
        if (New_Company)
        {
            (Convert.ToInt32(sYear) - 1).ToString();
        }
        else
        {
            (Convert.ToInt32(sYear) - 2).ToString();
        }


        // The previous year's duration context and dates come from the second row, which the
        // descending year sort places there. These dates are also used later for instant contexts
        // and opening balances.
        if (!New_Company)
        {
            // The previous-year duration context gets its id from sYearS. For FinYear "2013-2014"
            // this gives "D2013" beside the current "D2014".
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "D" + sYearS);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            writer.WriteElementString("xbrli:startDate", XmlDate(dsRecord.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
            writer.WriteElementString("xbrli:endDate", XmlDate(dsRecord.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Stored here because CreateI2010 to CreateI2014 and the tuple contexts read them
            // later for previous-year and opening dates.
            startDatePre = dsRecord.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString();
            endDatePre = dsRecord.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString();
        }

        writer.WriteStartElement("xbrli:context");
        // The current-year duration context, for example "D2014" for FinYear "2013-2014", is
        // written for every document that reaches this point.
        writer.WriteAttributeString("id", "D" + sYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(sCIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(dsRecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(dsRecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();
        // These must be set before the first incaPrint, because the lazily written instant
        // contexts read endDate and CIN.
        startDate = dsRecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate = dsRecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
        CIN = sCIN;

        //unit when reporting currency is Indian Rupee
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "INR");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();

        //check if reporting currency for subsidiaries is not Indian Rupee then create unit

        DataSet dsUnit = objMain.GetDataSet("select DISTINCT ReportingCurrencyOfSubsidiary from dbo.tblSY202801 WHERE nIsConsolidate ='" + Session["IsConsolidated"].ToString() + "' and nClientId=" + Session["ClientId"].ToString() + " AND uCompID='" + Session["CompId"].ToString() + "' And " + strYear + " And UPPER(LTRIM(RTRIM(ReportingCurrencyOfSubsidiary))) != 'INR' ");

        foreach (DataRow drUnit in dsUnit.Tables[0].Rows)
        {

            writer.WriteStartElement("xbrli:unit");
            // The unit id is the currency text itself, so a stored value with spaces would produce
            // an id with spaces.
            writer.WriteAttributeString("id", drUnit["ReportingCurrencyOfSubsidiary"].ToString());
            writer.WriteElementString("xbrli:measure", ("iso4217:" + drUnit["ReportingCurrencyOfSubsidiary"].ToString()));
            writer.WriteEndElement();

        }
        //unit for per share
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "INRPerShare");
        writer.WriteStartElement("xbrli:divide");
        writer.WriteStartElement("xbrli:unitNumerator");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:unitDenominator");
        writer.WriteElementString("xbrli:measure", "xbrli:shares");
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();

        // Shares, Pure and DecimalQty are the unit ids that incaPrint gives to share counts,
        // ratios and decimal quantities.
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "Shares");
        writer.WriteElementString("xbrli:measure", "xbrli:shares");
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "Pure");
        writer.WriteElementString("xbrli:measure", "xbrli:pure");
        writer.WriteEndElement();



        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalINR");
        writer.WriteElementString("xbrli:measure", "num:INR");
        writer.WriteEndElement();


        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalNo");
        writer.WriteElementString("xbrli:measure", "num:No.");
        writer.WriteEndElement();


        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalQty");
        writer.WriteElementString("xbrli:measure", "num:Qty");
        writer.WriteEndElement();



        #region Write Data To XML

        // The id counter runs across the whole document, so every fact id is unique.
        long id = 0;
        // These general facts use the five-argument incaPrint. It writes the "in-ca" prefix
        // without a unit or decimals and queues a footnote only when the tag also exists on form
        // 400100.
        incaPrint("NameOfCompany", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["sCompanyName"].ToString(), ref writer);
        incaPrint("CorporateIdentityNumber", ref id, "D" + sYear, sCIN, ref writer);
        incaPrint("PermanentAccountNumberOfEntity", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref writer);
        incaPrint("AddressOfRegisteredOfficeOfCompany", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["FullAddress"].ToString(), ref writer);
        incaPrint("TypeOfIndustry", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref writer);
        incaPrint("PeriodCoveredByFinancialStatements", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
        incaPrint("DateOfStartOfReportingPeriod", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
        incaPrint("DateOfEndOfReportingPeriod", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        // "0" is written as "Standalone"; any other stored value is reported as "Consolidated".
        incaPrint("NatureOfReportStandaloneConsolidated", ref id, "D" + sYear, (Session["IsConsolidated"].ToString() == "0" ? "Standalone" : "Consolidated"), ref writer);
        // The content type is fixed text for this builder. CreateXMLPLSY writes its own text.
        incaPrint("ContentOfReport", ref id, "D" + sYear, "Balance Sheet", ref writer);
        incaPrint("DescriptionOfPresentationCurrency", ref id, "D" + sYear, "INR", ref writer);

        incaPrint("LevelOfRoundingUsedInFinancialStatements", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref writer);
        incaPrint("TypeOfCashFlowStatement", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["TypeOfCashFlowStatement"].ToString(), ref writer);

        if (dsRecord.Tables[0].Rows.Count > 1)
        {
            // Previous-year general facts need the second row. They refer to "D" + sYearS, which
            // is written above only for an existing company.
            incaPrint("PeriodCoveredByFinancialStatements", ref id, "D" + sYearS, dsRecord.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
            incaPrint("DateOfStartOfReportingPeriod", ref id, "D" + sYearS, XmlDate(dsRecord.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
            incaPrint("DateOfEndOfReportingPeriod", ref id, "D" + sYearS, XmlDate(dsRecord.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        }

        // Board-meeting and register-of-members dates are written only for standalone reports.
        if (Session["IsConsolidated"].ToString() == "0")
        {
            // XmlDate turns a blank date into "", and incaPrint then drops the fact.
            incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer);
            incaPrint("SRNOfForm66", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["SRNOfForm66"].ToString(), ref writer);

            incaPrint("DateFromWhichRegisterOfMembersRemainedClosed", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateFromWhichRegisterOfMembersRemainedClosed"].ToString()), ref writer);
            incaPrint("DateTillWhichRegisterOfMembersRemainedClosed", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateTillWhichRegisterOfMembersRemainedClosed"].ToString()), ref writer);
        }

        // When the product is unregistered or the limit is reached, only the general information
        // is written, followed by a notice comment.
        if (!ISRegistered)
        {
            // In a reduced document this comment is all that follows the general facts, apart from
            // the footnote link for facts already written.
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product." +
                "To register please contact your vendor ***");
        }
        else
        {

            // The local table shadows the field hst, so this call's parameters stay apart from the
            // field table that the form writers clear and refill.
            Hashtable hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetSYFormListCustom");
            hst.Add("ReportType", "BS");
            hst.Add("CompId", new System.Guid(Session["CompID"].ToString()));
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            // Each returned row names one form by TableName and FormID. The order of the rows sets
            // the order of the forms' facts in the file.
            DataSet dtTableList = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, hst);

            if (dtTableList.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= dtTableList.Tables[0].Rows.Count - 1; i++)
                {
                    // The general-information tables are written above, so they are skipped here.
                    if ((dtTableList.Tables[0].Rows[i]["TableName"].ToString() != "tblSY400100") && (dtTableList.Tables[0].Rows[i]["TableName"].ToString() != "tblSY400101"))
                    {

                        // Form 202600 is written only for consolidated reports, and the other
                        // listed forms are written only for standalone ones.
                        if (((dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "202600" || Session["IsConsolidated"].ToString() != "0")) && ((dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "400400" && dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "202800" && dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "300700" && dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "400300" && dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "202300" && dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "202400" && dtTableList.Tables[0].Rows[i]["FormID"].ToString() != "202500") || Session["IsConsolidated"].ToString() != "1"))
                        {

                            //Check CashFlow Statement Type
                            if (dtTableList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" || dtTableList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010")
                            {
                                // Only the cash-flow table that fits the method is written: 300010
                                // for "Direct Method", and 300000 for any other value, including a
                                // blank one.
                                if (dtTableList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010" && TypeofCashFlowStatement == "Direct Method")
                                {
                                    DataWriteFromTable("tblMCA300010", "300010", ClientId, uCompId, ref id, ref writer, strYear);
                                }
                                else if (dtTableList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" && TypeofCashFlowStatement != "Direct Method")
                                {
                                    DataWriteFromTable("tblMCA300000", "300000", ClientId, uCompId, ref id, ref writer, strYear);
                                }
                            }
                            else
                            {
                                // Every other listed table is written from its current-year row
                                // and, when one exists, its previous-year row.
                                DataWriteFromTable(dtTableList.Tables[0].Rows[i]["TableName"].ToString(), dtTableList.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompId, ref id, ref writer, strYear);

                            }
                            //Write Tuple
                            DataSet dsTableList = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from " +
                                        "(SELECT *  FROM [dbo].[tblSYFormDetail] where formnameid='" + dtTableList.Tables[0].Rows[i]["FormID"].ToString() + "' and elementtype='GridTable')FD " +
                                        "left join tblSYFormMaster FM on FD.FieldName=FM.FormNumber");
                            for (int x = 0; x <= dsTableList.Tables[0].Rows.Count - 1; x++)
                            {
                                // A blank display name sends the child through the overload that
                                // reads its table directly. Otherwise the named view is read
                                // instead.
                                if (dsTableList.Tables[0].Rows[x][2].ToString() == "")
                                {
                                    DataWriteFromTupleTableSY(dsTableList.Tables[0].Rows[x][0].ToString(), dsTableList.Tables[0].Rows[x][1].ToString(), ClientId, uCompId, ref id, ref writer, strYear);
                                }
                                else
                                {
                                    DataWriteFromTupleTableSY(dsTableList.Tables[0].Rows[x][0].ToString(), dsTableList.Tables[0].Rows[x][2].ToString(), dsTableList.Tables[0].Rows[x][1].ToString(), ClientId, uCompId, ref id, ref writer, strYear);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Footnotes are collected while facts are written, so the link is written last.
        DataWriteFromFootNoteTable(ref writer);
        // WriteEndDocument closes every element that is still open, including the root.
        writer.WriteEndDocument();
        // Close flushes the file and releases it before the download helper reads it by name.
        writer.Close();

        // The file is served under a stable name that shows the year, the mode (STD or CON) and
        // the identification number, instead of the temporary name.
        objMain.DownloadTemplate("BS_" + sYear + "_" + sCIN + Session.SessionID + ".xml", ("BS_" + sYear + "_" + (Session["IsConsolidated"].ToString() == "0" ? "STD" : "CON") + "_" + sCIN + ".xml"));

        #endregion
    }

    /// <summary>
    /// Builds the profit-and-loss document with the same steps as CreateXMLBSSY. It declares no
    /// subsidiary currency units. For standalone reports it adds the product-category facts and the
    /// 400101 tuple. It chooses the cash-flow form by the lower-case table names tblsy100300 and
    /// tblsy100400, and it has no filter that keeps forms to standalone or consolidated mode.
    /// </summary>
    protected void CreateXMLPLSY(Boolean ISRegistered)
    {
        string ClientId = Session["ClientId"].ToString();
        string uCompId = Session["CompID"].ToString();
        Boolean New_Company = false;

        // Cleared so that each instant context is declared again in this new document.
        IsWriteI2011 = false;
        IsWriteI2012 = false;
        IsWriteI2010 = false;
        IsWriteI2013 = false;
        IsWriteI2014 = false;

        // The filter starts with the selected year alone and is widened to two years below unless
        // the company is new.
        string strYear = " (sFinYear='" + Session["FinYear"].ToString() + "')";
        // The context-id table only has to be reset before the first context is written; here that
        // happens before the first query.
        SetDimensionTable();

        //Read GeneralInfo Records
        DataSet dsRecord = objMain.GetDataSet("select * from  dbo.tblSY400100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompId + "' and " + strYear + "");
        // No general-information row for the year means that no file is created.
        if (dsRecord.Tables[0].Rows.Count == 0)
        {
            return;
        }

        string sStartDate = dsRecord.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        // Same join as in the balance-sheet builder. The first row gives the name, address and
        // identification number.
        dsRecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSY400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompId + "'  and " + strYear + " ORDER BY sFinYear desc ");
        if (dsRecord.Tables[0].Rows.Count == 0)
        {
            return;
        }
        string sDateofIncorporation = dsRecord.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
        // A matching incorporation date marks a company with no previous year, so the single-year
        // filter is kept.
        if (sDateofIncorporation == sStartDate)
        {
            New_Company = true;
        }

        if (!New_Company)
        {
            if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "20142015")
            {
                strYear = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            }
            else
            {
                strYear = " (sFinYear='" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1) + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            }
            dsRecord = objMain.GetDataSet("select * from  dbo.tblSY400100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompId + "' and " + strYear + "");
            dsRecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSY400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompId + "'  and " + strYear.Replace("2012-2013", "20122013") + " ORDER BY sFinYear desc ");

        }
        // Footnotes must be loaded, and the pending list created, before the first fact is
        // written.
        GetFootNoteDetailFromDatabase(Session["CompID"].ToString(), Session["ClientId"].ToString());



        // Shared with incaPrint, which scales monetary values and chooses decimals by this level.
        LevelOfRounding = dsRecord.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        string sCIN = dsRecord.Tables[0].Rows[0]["sCIN"].ToString();
        string sYear = "";
        // The closing year names the file and the current duration context, for example "2014" for
        // "2013-2014".
        if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "20142015")
        {
            sYear = dsRecord.Tables[0].Rows[0]["sFinYear"].ToString().Substring(4, 4);
        }
        else
        {
            sYear = dsRecord.Tables[0].Rows[0]["sFinYear"].ToString().Substring(5, 4);
        }

        string sYearS = "";
        string TypeofCashFlowStatement = dsRecord.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();


        string sDestinationPath = Server.MapPath("~");
        if (!System.IO.Directory.Exists(sDestinationPath + "/attachments"))
        {
            System.IO.Directory.CreateDirectory(sDestinationPath + "/attachments");
        }

        // The "PL_" prefix keeps this file apart from the balance-sheet file of the same year and
        // identification number.
        string sPath = Server.MapPath("../attachments/PL_" + sYear + "_" + sCIN + Session.SessionID + ".xml");
        XmlTextWriter writer;
        try
        {
            writer = new XmlTextWriter(sPath, System.Text.Encoding.UTF8);
        }
        catch (Exception ex)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }
        writer.WriteStartDocument();
        writer.WriteComment("Sample Vendor Co. *dalsaNex - " + clsVersion.GetVersionName());
        writer.WriteStartElement("xbrli:xbrl");

        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
        writer.WriteAttributeString("xsi:schemaLocation", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd");
        writer.WriteAttributeString("xmlns:in-ca", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca");
        writer.WriteAttributeString("xmlns:ref", "http://xbrl.org/2006/ref");
        writer.WriteAttributeString("xmlns:in-ci-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap/in-ci-ent");
        writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        writer.WriteAttributeString("xmlns:in-ca-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca/in-ca-ent");
        writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        writer.WriteAttributeString("xmlns:in-ca-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-roles");
        writer.WriteAttributeString("xmlns:in-ca-types", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-types");
        writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        writer.WriteAttributeString("xmlns:in-gaap", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap");
        writer.WriteAttributeString("xmlns:in-gaap-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
        writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        writer.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");

        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CnI/in-ci-ent-2012-03-31.xsd");
        writer.WriteEndElement(); //link:ScheamRef
        //Add years into file
        if (dsRecord.Tables[0].Rows.Count > 1)
        {
            // Same offsets as in the balance-sheet builder. "2013-2014" is listed because its
            // second row carries "20122013" after the Replace.
            if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "20142015" || Session["FinYear"].ToString() == "2013-2014")
            {
                sYearS = dsRecord.Tables[0].Rows[1]["sFinYear"].ToString().Substring(4, 4);
            }
            else
            {
                sYearS = dsRecord.Tables[0].Rows[1]["sFinYear"].ToString().Substring(5, 4);
            }
        }
        if (New_Company)
        {
            (Convert.ToInt32(sYear) - 1).ToString();
        }
        else
        {
            (Convert.ToInt32(sYear) - 2).ToString();
        }


        if (!New_Company)
        {
            // The previous-year duration context is written only when a previous year exists.
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "D" + sYearS);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            writer.WriteElementString("xbrli:startDate", XmlDate(dsRecord.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
            writer.WriteElementString("xbrli:endDate", XmlDate(dsRecord.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
            writer.WriteEndElement();
            writer.WriteEndElement();
            startDatePre = dsRecord.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString();
            endDatePre = dsRecord.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString();
        }
        // The current-year duration context is written for every document that reaches this point.
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + sYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(sCIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(dsRecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(dsRecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();
        // Needed later by the lazily written instant contexts and the tuple contexts.
        startDate = dsRecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate = dsRecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
        CIN = sCIN;

        //unit when reporting currency is Indian Rupee
        writer.WriteStartElement("xbrli:unit");
        // Monetary facts use "INR" unless a caller passes another unit. No profit-and-loss form
        // here passes another unit.
        writer.WriteAttributeString("id", "INR");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();

        //unit for per share
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "INRPerShare");
        writer.WriteStartElement("xbrli:divide");
        writer.WriteStartElement("xbrli:unitNumerator");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:unitDenominator");
        writer.WriteElementString("xbrli:measure", "xbrli:shares");
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "Shares");
        writer.WriteElementString("xbrli:measure", "xbrli:shares");
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "Pure");
        writer.WriteElementString("xbrli:measure", "xbrli:pure");
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalINR");
        writer.WriteElementString("xbrli:measure", "num:INR");
        writer.WriteEndElement();


        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalNo");
        writer.WriteElementString("xbrli:measure", "num:No.");
        writer.WriteEndElement();


        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalQty");
        writer.WriteElementString("xbrli:measure", "num:Qty");
        writer.WriteEndElement();


        #region Write Data To XML

        long id = 0;
        // The standalone-only facts below differ from the balance sheet. The product-category
        // description and count take the place of the register-of-members dates.
        incaPrint("NameOfCompany", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["sCompanyName"].ToString(), ref writer);
        incaPrint("CorporateIdentityNumber", ref id, "D" + sYear, sCIN, ref writer);
        incaPrint("PermanentAccountNumberOfEntity", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref writer);
        incaPrint("AddressOfRegisteredOfficeOfCompany", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["FullAddress"].ToString(), ref writer);
        incaPrint("TypeOfIndustry", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref writer);
        incaPrint("PeriodCoveredByFinancialStatements", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
        incaPrint("DateOfStartOfReportingPeriod", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
        incaPrint("DateOfEndOfReportingPeriod", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        incaPrint("NatureOfReportStandaloneConsolidated", ref id, "D" + sYear, (Session["IsConsolidated"].ToString() == "0" ? "Standalone" : "Consolidated"), ref writer);
        // Fixed content text for this report.
        incaPrint("ContentOfReport", ref id, "D" + sYear, "Statement of Profit & Loss", ref writer);
        incaPrint("DescriptionOfPresentationCurrency", ref id, "D" + sYear, "INR", ref writer);

        incaPrint("LevelOfRoundingUsedInFinancialStatements", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref writer);
        // Board-meeting date and product-category facts are written only for standalone reports.
        if (Session["IsConsolidated"].ToString() == "0")
        {
            incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref id, "D" + sYear, XmlDate(dsRecord.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer);
            incaPrint("DescriptionOfPrincipalProductOrServicesCategory", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["DescriptionOfPrincipalProductOrServicesCategory"].ToString(), ref writer);
            incaPrint("TotalNumberOfProductOrServiceCategory", ref id, "D" + sYear, dsRecord.Tables[0].Rows[0]["TotalNumberOfProductOrServiceCategory"].ToString(), ref writer);
        }

        // Previous-year general facts are keyed on the second row's closing year through "D" +
        // sYearS.
        if (dsRecord.Tables[0].Rows.Count > 1)
        {
            incaPrint("PeriodCoveredByFinancialStatements", ref id, "D" + sYearS, dsRecord.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
            incaPrint("DateOfStartOfReportingPeriod", ref id, "D" + sYearS, XmlDate(dsRecord.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
            incaPrint("DateOfEndOfReportingPeriod", ref id, "D" + sYearS, XmlDate(dsRecord.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        }





        // Standalone P&L reports also carry the product/service tuple of form 400101.
        if (Session["IsConsolidated"].ToString() == "0")
        {
            // Written before the registration check, so even a reduced document carries the
            // product tuple for standalone reports.
            DataWriteFromTupleTableSY("tblSY400101", "400101", ClientId, uCompId, ref id, ref writer, strYear);
        }
        if (!ISRegistered)
        {
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product." +
                "To register please contact your vendor ***");
        }
        else
        {

            Hashtable hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetSYFormListCustom");
            // "PL" asks the procedure for the profit-and-loss form list.
            hst.Add("ReportType", "PL");
            hst.Add("CompId", new System.Guid(Session["CompID"].ToString()));
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            // Unlike the balance-sheet builder, no form in this list is filtered by standalone or
            // consolidated mode.
            DataSet dtTableList = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, hst);

            if (dtTableList.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= dtTableList.Tables[0].Rows.Count - 1; i++)
                {
                    if ((dtTableList.Tables[0].Rows[i]["TableName"].ToString() != "tblSY400100") && (dtTableList.Tables[0].Rows[i]["TableName"].ToString() != "tblSY400101"))
                    {
                        // Only the cash-flow form that matches the method is written. Names are
                        // compared in lower case.
                        if (dtTableList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100300" || dtTableList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100400")
                        {
                            // "direct method" selects tblsy100300, and any other method, including
                            // a blank one, selects tblsy100400. Both sides are compared in lower
                            // case, so the stored capitalisation does not matter.
                            if (dtTableList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100300" && TypeofCashFlowStatement.ToLower() == "direct method")
                            {
                                DataWriteFromTable(dtTableList.Tables[0].Rows[i]["TableName"].ToString(), dtTableList.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompId, ref id, ref writer, strYear);
                            }
                            else if (dtTableList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100400" && TypeofCashFlowStatement.ToLower() != "direct method")
                            {
                                DataWriteFromTable(dtTableList.Tables[0].Rows[i]["TableName"].ToString(), dtTableList.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompId, ref id, ref writer, strYear);
                            }
                        }
                        else
                        {
                            // Every other form is written in list order.
                            DataWriteFromTable(dtTableList.Tables[0].Rows[i]["TableName"].ToString(), dtTableList.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompId, ref id, ref writer, strYear);
                        }
                        //Write Tuple
                        DataSet dsTableList = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from " +
                                    "(SELECT *  FROM [dbo].[tblSYFormDetail] where formnameid='" + dtTableList.Tables[0].Rows[i]["FormID"].ToString() + "' and elementtype='GridTable')FD " +
                                    "left join tblSYFormMaster FM on FD.FieldName=FM.FormNumber");
                        for (int x = 0; x <= dsTableList.Tables[0].Rows.Count - 1; x++)
                        {
                            // The display name decides between reading the table and reading the
                            // view, as in the balance-sheet builder.
                            if (dsTableList.Tables[0].Rows[x][2].ToString() == "")
                            {
                                DataWriteFromTupleTableSY(dsTableList.Tables[0].Rows[x][0].ToString(), dsTableList.Tables[0].Rows[x][1].ToString(), ClientId, uCompId, ref id, ref writer, strYear);
                            }
                            else
                            {
                                DataWriteFromTupleTableSY(dsTableList.Tables[0].Rows[x][0].ToString(), dsTableList.Tables[0].Rows[x][2].ToString(), dsTableList.Tables[0].Rows[x][1].ToString(), ClientId, uCompId, ref id, ref writer, strYear);
                            }

                        }

                    }
                }
            }
        }
        // Footnotes are written last because they refer to facts already written.
        DataWriteFromFootNoteTable(ref writer);
        // Closes the root and any element still open.
        writer.WriteEndDocument();
        writer.Close();

        //Download file in Attachments
        objMain.DownloadTemplate("PL_" + sYear + "_" + sCIN + Session.SessionID + ".xml", ("PL_" + sYear + "_" + (Session["IsConsolidated"].ToString() == "0" ? "STD" : "CON") + "_" + sCIN + ".xml"));

        #endregion
    }

    /// <summary>
    /// Writes the non-tuple fields of one form, taking values from one row (current year only) or
    /// from two rows (current first, then previous, because of the descending year sort). Three or
    /// more rows write nothing.
    /// </summary>
    protected void DataWriteFromTable(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        // The report is treated as standalone when the session holds no mode.
        string sConsolidated = "0";
        if (Session["IsConsolidated"] != null)
        {
            sConsolidated = Session["IsConsolidated"].ToString();
        }

        // YearShow is the one-year or two-year sFinYear filter built by the caller.
        DataSet dsRecord = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " order by sFinYear desc");

        // No row for either year means that nothing is written for this form.
        if (dsRecord.Tables[0].Rows.Count > 0)
        {
            // Grid tables are excluded here because DataWriteFromTupleTableSY writes them.
            DataSet dtSYFormDetail = objMain.GetDataSet("SELECT * FROM tblsyformdetail WHERE FieldName<>'' and FormNameid='" + FormName + "' and DisplayinReport =1 and ElementType<>'GridTable' order by nID");

            string sValue;
            // One row: only one year matched the filter.
            if (dsRecord.Tables[0].Rows.Count == 1)
            {
                for (int i = 0; i < dtSYFormDetail.Tables[0].Rows.Count; i++)
                {
                    // Each field is written inside its own try, so a bad value in one field does
                    // not stop the rest of the form.
                    try
                    {
                        sValue = "";
                        // Text blocks are stored apart from the form row and are fetched by form
                        // and tag id for the row's year.
                        if (dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                        {
                            hst.Clear();
                            hst.Add("Action", "GetSYTextBlockDetail");

                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                            hst.Add("FormId", FormName);
                            hst.Add("TagId", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            DataSet dsSYtbltextblock = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, hst);
                            if (dsSYtbltextblock.Tables[0].Rows.Count > 0)
                            {
                                sValue = HTMLText(dsSYtbltextblock.Tables[0].Rows[0]["TagValue"].ToString());
                            }
                        }
                        else
                        {
                            // The column named in FieldName is read from the single row. A missing
                            // column throws and lands in the catch below.
                            sValue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                        }
                        // A field named after its tag plus "P" holds a previous-year figure stored
                        // on the current row. It is passed with IsPre 2.
                        if (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() + "P" == dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString())
                        {
                            sValue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                            string pValue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                            if ((sValue != "") || (pValue != ""))
                            {
                                if (sValue == "")
                                {
                                    sValue = "0";
                                }
                                if (pValue == "")
                                {
                                    pValue = "0";
                                }
                            }
                            // year1 names the previous year, so the value goes to that year's end context.
                            string year1 = Convert.ToInt16(dsRecord.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4)) - 1 + "-" + dsRecord.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4);
                            // itemlistid "100" makes the value a boolean, which incaPrint writes
                            // in lower case. IsPre 2 keys the footnote one year on from year1.
                            incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), year1, sValue, ref writer, "0", 2, "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        }
                        else if (sConsolidated == "1")
                        {
                            // When the report is consolidated, the shareholding-percentage tags
                            // are not written.
                            if (!((dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByGovernment") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByOtherBodyCorporates") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByGovernmentCompanies") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByPublicFinancialCompanies") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByNationalisedOrOtherBanks") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByMutualFunds") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByVentureCapital") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByForeignHoldings") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByDirectorsAndRelatedParties") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByMajorShareholders") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByOthers")))
                            {
                                //Write CurrentYear Element
                                incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), sValue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            }
                        }
                        else
                        {
                            //Write CurrentYear Element
                            incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), sValue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        }
                    }
                    catch
                    {
                        // CloseOpenFact ends a half-written fact and queues a browser alert. The
                        // loop then goes on to the next field.
                        CloseOpenFact(writer);
                    }
                }
                // Returning here keeps the two-row block below from running for a single row.
                return;
            }
            // Two rows: row 0 is the current year and row 1 the previous year, because of the
            // descending sort in the query.
            if (dsRecord.Tables[0].Rows.Count == 2)
            {

                for (int i = 0; i < dtSYFormDetail.Tables[0].Rows.Count; i++)
                {
                    // Both values start blank, so a text block that is missing for one year is
                    // dropped by incaPrint for that year only.
                    string Cvalue = ""; string Pvalue = "";
                    if (dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                    {
                        Cvalue = "";
                        Pvalue = "";
                        hst.Clear();
                        hst.Add("Action", "GetSYTextBlockDetail");
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());
                        // The first lookup uses row 0's year for the current text.
                        hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                        hst.Add("FormId", FormName);
                        hst.Add("TagId", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        DataSet dsSYtbltextblock = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, hst);
                        if (dsSYtbltextblock.Tables[0].Rows.Count > 0)
                        {
                            Cvalue = HTMLText(dsSYtbltextblock.Tables[0].Rows[0]["TagValue"].ToString());
                        }
                        hst.Clear();
                        hst.Add("Action", "GetSYTextBlockDetail");
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());
                        // The second lookup uses row 1's year for the previous text.
                        hst.Add("sFinYear", dsRecord.Tables[0].Rows[1]["sFinYear"].ToString());
                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                        hst.Add("FormId", FormName);
                        hst.Add("TagId", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        dsSYtbltextblock = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, hst);
                        if (dsSYtbltextblock.Tables[0].Rows.Count > 0)
                        {
                            Pvalue = HTMLText(dsSYtbltextblock.Tables[0].Rows[0]["TagValue"].ToString());
                        }
                        // The text facts take the default IsPre 0, so each footnote is keyed on
                        // that fact's own year.
                        incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), Cvalue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[1]["sFinYear"].ToString(), Pvalue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                    }
                    else
                    {

                        //Write CurrentYear Element
                        if (dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString() == "Monetary")
                        {
                            // A monetary field blank in both years is skipped. If only one year is
                            // blank, it is written as 0 so that the pair stays comparable.
                            if (dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "" && dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "")
                            {
                                Cvalue = "";
                                Pvalue = "";
                            }
                            else
                            {
                                // For example, a current 500 with a blank previous value gives 500
                                // and 0, so both years are written.
                                Cvalue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                Pvalue = dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                if (Cvalue == "")
                                {
                                    Cvalue = "0";
                                }
                                if (Pvalue == "")
                                {
                                    Pvalue = "0";
                                }
                            }
                        }
                        else
                        {
                            // Non-monetary values pass through as stored, and a blank one is
                            // dropped by incaPrint.
                            Cvalue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                            Pvalue = dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                        }
                        // For such fields only row 1's stored "P" value is written in the two-row
                        // case; row 0's value of the same column is not used.
                        if (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() + "P" == dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString())
                        {
                            string sValue2 = dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();

                            if ((sValue2 != ""))
                            {
                                if (sValue2 == "")
                                {
                                    sValue2 = "0";
                                }
                            }
                            // The previous row's stored "P" value belongs to the year before it.
                            // For example, "20112012" gives "2010-2011", which incaPrint uses with
                            // IsPre 2.
                            string year1 = (Convert.ToInt16(dsRecord.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) - 1).ToString() + "-" + dsRecord.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4);
                            // For example, with FinYear "20142015" row 1 is "20132014", so year1
                            // is "2012-2013". incaPrint builds "I2013", which CreateI2013 dates
                            // one day before the previous year starts.
                            incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), year1, sValue2, ref writer, "0", 2, "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        }
                        else if (sConsolidated == "1")
                        {
                            // Consolidated reports leave out these eleven shareholding-percentage
                            // tags for both years.
                            if (!((dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByGovernment") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByOtherBodyCorporates") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByGovernmentCompanies") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByPublicFinancialCompanies") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByNationalisedOrOtherBanks") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByMutualFunds") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByVentureCapital") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByForeignHoldings") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByDirectorsAndRelatedParties") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByMajorShareholders") ||
                                (dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfEquitySharesHeldUpByOthers")))
                            {
                                //Write CurrentYear Element
                                incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), Cvalue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                                //Write PreviousYear Element
                                if (dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString() == "Monetary")
                                {
                                    if (dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "" && dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "")
                                    {
                                        Cvalue = "";
                                        Pvalue = "";
                                    }
                                    else
                                    {
                                        Cvalue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                        Pvalue = dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                        if (Cvalue == "")
                                        {
                                            Cvalue = "0";
                                        }
                                        if (Pvalue == "")
                                        {
                                            Pvalue = "0";
                                        }
                                    }
                                }
                                else
                                {
                                    Cvalue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                    Pvalue = dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                }
                                // The previous-year fact uses row 1's sFinYear, so its context id
                                // ends in the previous closing year.
                                incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[1]["sFinYear"].ToString(), Pvalue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            }
                        }
                        else
                        {
                            //Write CurrentYear Element
                            incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), Cvalue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            //Write PreviousYear Element
                            if (dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString() == "Monetary")
                            {
                                if (dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "" && dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "")
                                {
                                    Cvalue = "";
                                    Pvalue = "";
                                }
                                else
                                {
                                    Cvalue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                    Pvalue = dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                    if (Cvalue == "")
                                    {
                                        Cvalue = "0";
                                    }
                                    if (Pvalue == "")
                                    {
                                        Pvalue = "0";
                                    }
                                }
                            }
                            else
                            {
                                Cvalue = dsRecord.Tables[0].Rows[0][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                Pvalue = dsRecord.Tables[0].Rows[1][dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                            }
                            // Standalone reports write every field for both years. Row 1's
                            // sFinYear gives the previous-year context, for example "D2013" beside
                            // "D2014" for FinYear "2013-2014".
                            incaPrint(dtSYFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[1]["sFinYear"].ToString(), Pvalue, ref writer, "0", "", dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// This overload reads directly from the table rather than from a display view.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        DataWriteFromTupleTableSY(TableName, "", FormName, ClientId, uCompID, ref id, ref writer, YearShow);
    }

    /// <summary>
    /// This function checks whether the Query returns any non-empty value
    /// </summary>
    /// <param name="Query"></param>
    /// <returns></returns>
    protected bool CheckData(string Query)
    {
        // Runs the query as raw SQL. Callers build it to return one column of one field.
        DataSet dsRecord = objMain.GetDataSet(Query);
        for (int r1 = 0; r1 < dsRecord.Tables[0].Rows.Count; r1++)
        {
            // Only the first column is examined. A DBNull renders as "", so a NULL counts as empty
            // and the loop goes on to the next row.
            if (dsRecord.Tables[0].Rows[r1][0].ToString() != "")
                return true;
        }
        // No rows, or only empty values, gives false.
        return false;

    }
    /// <summary>
    /// Returns true when the current row's member combination makes FieldName inapplicable.
    /// Movements such as depreciation or impairment are suppressed on the gross-amount member, and
    /// additions or revaluations are suppressed on the accumulated member. The check applies only
    /// to forms 201001 and 201101 and depends on AxisList, MemberList and FormNameList.
    /// </summary>
    protected bool CheckNotAll(string FieldName)
    {

        // RemoveEmptyEntries drops the empty part after the trailing comma that MakeContext
        // leaves.
        string[] axisList = AxisList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        string[] memberList = MemberList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

        // Every axis is paired with every member, not by position. A rule matches when its axis
        // and its member both occur anywhere in the row's lists.
        for (int i = 0; i < axisList.Length; i++)
        {
            for (int j = 0; j < memberList.Length; j++)
            {
                // Any form other than the two cases falls through, and the method returns false.
                switch (FormNameList)
                {
                    case "201101":
                        if (axisList[i].ToString() == "CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis")
                        {

                            if (memberList[j].ToString() == "GrossCarryingAmountMember")
                            {
                                switch (FieldName)
                                {
                                    case "AmortizationIntangibleAssets":
                                    case "ImpairmentLossRecognisedInProfitOrLossIntangibleAssets":
                                    case "ReversalOfImpairmentLossRecognisedInProfitOrLossIntangibleAssets":
                                        return true;
                                }
                            }
                            else if (memberList[j].ToString() == "AccumulatedAmortizationAndImpairmentMember")
                            {
                                switch (FieldName)
                                {
                                    case "AdditionsThroughInternalDevelopment":
                                    case "AdditionsOtherThanThroughBusinessCombinationsIntangibleAssets":
                                    case "AcquisitionsThroughBusinessCombinationsIntangibleAssets":
                                    case "AdditionsToIntangibleAssets":
                                    case "RevaluationIncreaseDecreaseIntangibleAssets":
                                    case "IncreaseDecreaseThroughNetExchangeDifferencesIntangibleAssets":
                                        return true;
                                }

                            }
                        }
                        // No rule matched this pair, so the loops go on to the next axis and
                        // member.
                        break;

                    case "201001":
                        if (axisList[i].ToString() == "CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis")
                        {

                            if (memberList[j].ToString() == "GrossCarryingAmountMember")
                            {
                                switch (FieldName)
                                {
                                    case "DepreciationTangibleAssets":
                                    case "ImpairmentLossRecognisedInProfitOrLossTangibleAssets":
                                    case "ReversalOfImpairmentLossRecognisedInProfitOrLossTangibleAssets":
                                        return true;
                                }
                            }
                            else if (memberList[j].ToString() == "AccumulatedDepreciationAndImpairmentMember")
                            {
                                switch (FieldName)
                                {
                                    case "AdditionsOtherThanThroughBusinessCombinationsTangibleAssets":
                                    case "AcquisitionsThroughBusinessCombinationsTangibleAssets":
                                    case "RevaluationIncreaseDecreaseTangibleAssets":
                                    case "IncreaseDecreaseThroughNetExchangeDifferencesTangibleAssets":
                                        return true;
                                }

                            }
                        }
                        break;
                }
            }
        }
        // No rule matched, so the field is written.
        return false;

    }


    /// <summary>
    /// Returns a SQL fragment that excludes parent and total members of a form's main axis, so that
    /// summed figures cover leaf members only. Forms not listed return "" and no filter is added.
    /// </summary>
    protected string getParentList(string FormID)
    {
        switch (FormID)
        {
            case "200101":
                // Each fragment starts with " and ", so it can follow the year condition directly.
                return " and ClassesOfShareCapitalAxis not in('EquitySharesMember','PreferenceSharesMember','ShareCapitalMember') ";


            case "300603":
                return " and CategoriesOfManufacturedAndTradedGoodsAxis not in('ManufacturedGoodsMember','TradedGoodsMember','ManufacturedAndTradedGoodsMember') ";
            case "200201":
                return " and ComponentsOfReservesAxis not in('RevaluationReserveMember','OtherReservesMember','ReservesMember') ";
            case "200301":
                return " and ClassificationOfBorrowingsAxis not in('BondsDebenturesMember','DebenturesMember','TermLoansMember','RupeeTermLoansFromBanksMember','ForeignCurrencyTermLoansFromBanksMember','RupeeTermLoansFromOthersMember','RupeeTermLoansFromOthersMember','OtherExternalCommercialBorrowingsMember','LoansRepayableOnDemandMember','DeferredPaymentForAcquisitionOfFixedAssetsMember','DeferredSalesTaxLoanMember','DeferredPaymentForeignSourcesMember','DeferredPaymentIndianSourcesMember','DepositsMember','LoansTakenForFixedAssetsMember','OtherLoansAndAdvancesOthersMember','LoansAndAdvancesFromRelatedPartiesMember') ";
            case "200604":
                return " and ClassificationOfLoansAndAdvancesAxis not in('LoansAndAdvancesToRelatedPartiesMember','OtherLoansAndAdvancesMember','AdvanceTaxMember') ";
            case "200606":
                return " and ClassificationOfInventoriesAxis not in('WasteMember','OtherInventoriesOthersMember','ScrapMember','CompanyTotalInventoriesMember') ";
            // The two tangible-asset forms share one class list; the two intangible-asset forms
            // below share another.
            case "201001":
            case "201002":
                return " and ClassesOfTangibleAssetsAxis not in('ResidentialBuildingMember','OfficeBuildingMember','FactoryBuildingMember','OtherBuildingMember','FactoryEquipmentsMember','EmissionReductionEquipmentMember','OtherPollutionReductionEquipmentMember','OtherPlantAndEquipmentMember','ShipsVesselsMember','AircraftsHelicoptersMember','MotorVehiclesMember','ComputerEquipmentsMember','OtherEquipmentsMember','OtherTangibleAssetsMember') ";
            case "201101":
            case "201102":
                return " and ClassesOfIntangibleAssetsAxis not in('GoodwillOnConsolidationSubsidiariesMember','GoodwillOnInvestmentsJointVenturesMember','BrandsMember','TradeMarksMember','CopyrightsMember','PatentsMember','OtherIntellectualPropertyRightsMember','ServicesAndOperatingRightsMember','RecipesMember','FormulaeMember','ModelsMember','DesignsMember','PrototypesMember','LicensesMember','ExplorationLicenseMember','FranchiseMember','KnowhowMember','CommercialContractualRightsMember','OtherIntangibleAssetsOthersMember') ";
            case "201301":
                return " and EnterprisesPrimaryReportableSegmentsAxis not in('PrimaryReportableSegmentsMember','MaterialReconcilingItemsForPrimaryReportableSegmentsMember') ";
            case "201302":
                return " and EnterprisesSecondaryReportableSegmentsAxis not in('SecondaryReportableSegmentsMember','MaterialReconcilingItemsForSecondaryReportableSegmentsMember') ";
            case "300606":
                return " and DetailsOfRawMaterialsSparePartsAndComponentsConsumedAxis not in('RawMaterialsConsumed1Member','RawMaterialsConsumed2Member','RawMaterialsConsumed3Member','RawMaterialsConsumed4Member','RawMaterialsConsumed5Member','RawMaterialsConsumed6Member','RawMaterialsConsumed7Member','RawMaterialsConsumed8Member','RawMaterialsConsumed9Member','RawMaterialsConsumed10Member','RawMaterialsConsumed11Member','RawMaterialsConsumed12Member','RawMaterialsConsumed13Member','RawMaterialsConsumed14Member','RawMaterialsConsumed15Member','RawMaterialsConsumed16Member','RawMaterialsConsumed17Member','RawMaterialsConsumed18Member','RawMaterialsConsumed19Member','RawMaterialsConsumed20Member') ";
            // Unlisted forms get no filter, so every member row of theirs is summed.
            default:
                return "";

        }
    }



    /// <summary>
    /// Removes only each form's top total member from the tuple rows that are read, and keeps the
    /// intermediate parents.
    /// </summary>
    protected string RemoveParent(string FormId)
    {
        switch (FormId)
        {
            case "200101":
                // The fragment has no leading space; the caller puts a space before it.
                return "and ClassesOfShareCapitalAxis not in ('ShareCapitalMember') ";
            case "200201":
                return "and ComponentsOfReservesAxis not in ('ReservesMember')";
            case "200606":
                return "and ClassificationOfInventoriesAxis not in ('CompanyTotalInventoriesMember')";
            case "300603":
                return "and CategoriesOfManufacturedAndTradedGoodsAxis not in ('ManufacturedAndTradedGoodsMember')";

        }
        // Other forms keep every row.
        return "";
    }

    /// <summary>
    /// FormName may carry an appended clause, so only its six-digit form number is used. Quotes are
    /// doubled before the values go into the SQL. An empty result tells the caller to fall back to
    /// the axis prefix.
    /// </summary>
    protected string getprefix(string tagName, string FormName)
    {
        // Both values are quoted through SqlLiteral. When a member name appears more than once,
        // the first row in control order gives the prefix.
        DataSet dsprefix = objMain.GetDataSet("select * from tblsyformdetail WHERE formnameid='" + SqlLiteral(FormName.Substring(0, 6)) + "' and name='" + SqlLiteral(tagName) + "' order by controlid");
        if (dsprefix.Tables[0].Rows.Count > 0)
        {
            return dsprefix.Tables[0].Rows[0]["NSPrefix"].ToString();
        }
        // With no row, the caller falls back to the axis's own prefix.
        return "";
    }

    /// <summary>
    /// Prepares a value for a single-quoted SQL literal. null becomes "" and each quote is doubled,
    /// so "a'b" becomes "a''b".
    /// </summary>
    private static string SqlLiteral(string value)
    {
        return (value ?? "").Replace("'", "''");
    }

    private void CloseOpenFact(XmlTextWriter writer)
    {
        // WriteState.Element means a start tag is still open for attributes. Ending it lets the
        // next elements start at the level they expect.
        if (writer.WriteState == WriteState.Element)
        {
            writer.WriteEndElement();
        }
        // The alert is queued for the page, and generation carries on.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Error!!! please contact your Vendor!');", true);
    }

    /// <summary>
    /// Returns extra ORDER BY columns, each starting with a comma, that fix the order of tuple
    /// rows. The row order decides the typed-member sequence numbers. Forms with no keys return "".
    /// </summary>
    protected string getOrderFields(string FormName)
    {
        // Each string starts with a comma so that it can follow "order by sFinYear". The caller
        // appends " desc", which then applies to the last key only, so the rows of keyed forms
        // come in ascending year order.
        if (FormName == "200302")
            return ",WhetherBondsOrDebentures,NatureOfBondOrDebenture,HolderOfBondOrDebenture";
        if (FormName == "201601")
            return ",NameOfRelatedParty";
        if (FormName == "200401")
            return ",TypeOfNoncurrentInvestments,ClassOfNoncurrentInvestments,NameOfBodyCorporateInWhomInvestmentHasBeenMade";
        if (FormName == "200501")
            return ",TypeOfCurrentInvestments,ClassOfCurrentInvestments,NameOfBodyCorporateInWhomInvestmentHasBeenMade";
        if (FormName == "200608")
            return ",NameOfBank";
        if (FormName == "200609")
            return ",NameOfForeignBank";
        if (FormName == "200701")
            return ",NameSupplierBeingMicroSmallMediumEnterprises";
        if (FormName == "200702")
            return ",NatureOfInvestmentPurchasedOrSoldDuringPeriod,TypeOfInvestment";
        // Listed forms that return "" behave like unlisted ones: their rows are ordered by year
        // alone, descending.
        if (FormName == "201303")
            return "";
        if (FormName == "201304")
            return "";
        if (FormName == "202001")
            return ",DescriptionOfDiscontinuedOperations,NatureOfInitialDisclosureEventInCaseOfDiscontinuedOperations";
        if (FormName == "202301")
            return ",NameOfAmalgamatingCompany";
        if (FormName == "202401")
            return ",NameOfAssociate";
        if (FormName == "202501")
            return ",NameOfJointlyControlledEntity,FormOfJointVenture";
        if (FormName == "202601")
            return ",NameOfSubsidiaryConsolidated";
        if (FormName == "202801")
            return ",NameOfSubsidiary";
        if (FormName == "300401")
            return ",DescriptionOfEmployeeSharebasedPaymentArrangement";
        if (FormName == "300403")
            return "";
        if (FormName == "300701")
            return "";
        if (FormName == "400101")
            return "";
        if (FormName == "400202")
            return "";
        if (FormName == "400301")
            return "";
        if (FormName == "400302")
            return "";
        if (FormName == "400401")
            return "";
        if (FormName == "400402")
            return "";
        if (FormName == "400403")
            return "";

        return "";

    }


    /// <summary>
    /// Writes one tuple form for the given year filter. In each year pass it reads the form's rows
    /// and writes one summary fact per field, a sum for numbers and a placeholder text otherwise.
    /// It then writes each row's contexts once and that row's field facts into them. Typed forms
    /// get row-number contexts and the others explicit-member contexts. The fixed-asset forms add a
    /// net pass and a per-member pass.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string ViewName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        // One pass by default; two only for the exact filter strings below.
        int count = 1;
        // Recorded for CheckNotAll, which applies its fixed-asset rules when this is "201001" or
        // "201101".
        FormNameList = FormName;
        // The four exact two-year filter strings built by CreateXMLBSSY and CreateXMLPLSY switch
        // this method to two passes. Pass 0 writes the previous year and pass 1 the current year,
        // with YearShow replaced by a single-year filter. Any other filter gives one pass over it
        // unchanged.
        if (YearShow == " (sFinYear='2010-2011' or sFinYear='2011-2012')" || YearShow == " (sFinYear='20112012' or sFinYear='20122013')" ||
              YearShow == " (sFinYear='2012-2013' or sFinYear='2013-2014')" || YearShow == " (sFinYear='20132014' or sFinYear='20142015')")
        {
            // The two-year string must match one of these exactly, including the leading space and
            // the order of the years.
            count = 2;
        }


        for (int c = 0; c < count; c++)
        {
            // FormName may carry an appended SQL clause from an earlier pass (see cc == 1 and cc
            // == 2 below), so it is cut back to the six-character form number.
            if (FormName.Length > 6)
            {
                FormName = FormName.Substring(0, 6);
            }
            // With two passes, each pass replaces YearShow with a single-year filter chosen by
            // FinYear.
            if (count == 2)
            {
                // Pass 0 is the previous year, so its facts are written before the current year's.
                if (c == 0)
                {
                    if ((Session["FinYear"].ToString() == "20122013"))
                    {
                        YearShow = " (sFinYear='20112012')";
                    }
                    else if ((Session["FinYear"].ToString() == "2013-2014"))
                    {
                        YearShow = " (sFinYear='2012-2013')";
                    }
                    else if ((Session["FinYear"].ToString() == "20142015"))
                    {
                        YearShow = " (sFinYear='20132014')";
                    }
                    else
                    {
                        // Any FinYear other than the three named uses the 2010-2011 and 2011-2012
                        // pair, matching the first string above.
                        YearShow = " (sFinYear='2010-2011')";
                    }
                }
                else
                {
                    // Pass 1 filters on the current year alone.
                    if ((Session["FinYear"].ToString() == "20122013"))
                    {
                        YearShow = " (sFinYear='20122013')";
                    }
                    else if ((Session["FinYear"].ToString() == "2013-2014"))
                    {
                        YearShow = " (sFinYear='2013-2014')";
                    }
                    else if ((Session["FinYear"].ToString() == "20142015"))
                    {
                        YearShow = " (sFinYear='20142015')";
                    }
                    else
                    {
                        YearShow = " (sFinYear='2011-2012')";
                    }
                }
            }
            // RefID stays at -1 so that text-block facts are written without an id attribute.
            long RefID = -1;
            // The report is treated as standalone when the session holds no mode.
            string sConsolidated = "0";
            if (Session["IsConsolidated"] != null)
            {
                sConsolidated = Session["IsConsolidated"].ToString();
            }
            // RemoveParent drops the total member rows for the forms it lists. getOrderFields adds
            // the sort keys that fix the order of tuple rows, and so the sequence numbers used in
            // typed context ids.
            DataSet dsRecord = objMain.GetDataSet("select * from  dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND  " + YearShow + " " + RemoveParent(FormName) + " order by sFinYear" + getOrderFields(FormName) + " desc");
            // Cleared so that CheckNotAll suppresses nothing among the summary facts below.
            // MakeContext fills them again for each row.
            AxisList = "";
            MemberList = "";
            // A year with no rows writes nothing in this pass.
            if (dsRecord.Tables[0].Rows.Count > 0)
            {

                // Only fields with Nillable -1 or -2 take part in the summary. The in-memory
                // Nillable column is then overwritten as a per-field flag.
                DataSet dtSYFormDetail = objMain.GetDataSet("SELECT fieldName,name,PeriodType,NSPrefix,itemlistid,DataType,nID,ElementType,Nillable " +
                    "FROM tblSYFormDetail FD WHERE FD.FormNAmeID ='" + (FormName) + "' " +
                    "and (Nillable=-1 or Nillable=-2) order by  controlid");
                // valuelist is never filled, so the summary query below groups by sFinYear alone.
                string axislist = "", valuelist = "";
                for (int i = 0; i < dtSYFormDetail.Tables[0].Rows.Count; i++)
                {
                    string s = "";

                    // The data type decides how each field is summarised.
                    switch (dtSYFormDetail.Tables[0].Rows[i]["DataType"].ToString())
                    {

                        case "TextBlock":
                            // Each field is probed with CheckData. Fields that have at least one
                            // non-empty value in this year are marked Nillable -1 and included in
                            // the summary select. All others are set to 0 and skipped when
                            // printing.
                            s = "select TagValue from dbo.tblSYTextBlock WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " and TagID=" + dtSYFormDetail.Tables[0].Rows[i]["nID"].ToString() + " ";
                            if (CheckData(s))
                            {
                                // Non-numeric columns cannot be summed, so a literal placeholder
                                // is selected under the field's name instead.
                                axislist = axislist + " '[ As per Member(s) ]' " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ",";
                                // -1 marks the field for the summary print loop below.
                                dtSYFormDetail.Tables[0].Rows[i]["Nillable"] = "-1";
                            }
                            else
                            {
                                dtSYFormDetail.Tables[0].Rows[i]["Nillable"] = "0";
                            }
                            break;
                        // Numeric types are summed per year.
                        case "Monetary":
                        case "Decimal":
                        case "pershare":
                        case "MonetaryNotNegative":
                        case "shares":
                        case "persharenotnegative":
                        case "sharesnotnegative":
                        case "DecimalNotNegative":
                        case "Pure":

                            // Checks whether any row of this year has a value in the field's
                            // column.
                            s = "select " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";

                            if (CheckData(s))
                            {
                                // For the tangible, intangible and producing-property forms, rows
                                // on the accumulated-depreciation, amortisation or depletion
                                // member are negated before summing, so each sum is gross minus
                                // accumulated. For example, gross 1000 and accumulated 300 give
                                // 700.
                                if (FormName == "201001")
                                {
                                    axislist = axislist + "sum(case when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis ='AccumulatedDepreciationAndImpairmentMember' then "
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + "*-1 else " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + " end)"
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ",";
                                }
                                else if (FormName == "201101")
                                {
                                    axislist = axislist + "sum(case when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis ='AccumulatedAmortizationAndImpairmentMember' then "
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + "*-1 else " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + " end)"
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ",";
                                }
                                else if (FormName == "200602")
                                {
                                    axislist = axislist + "sum(case when DetailsOfProducingPropertiesAxis ='DepletionMember' then "
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + "*-1 else " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + " end)"
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ",";
                                }
                                else if (FormName == "200603")
                                {
                                    axislist = axislist + "sum(case when DetailsOfPreproducingPropertiesAxis ='DepletionMember' then "
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + "*-1 else " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + " end)"
                                        + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ",";
                                }
                                else
                                {
                                    // The alias equals the field name, so the print loop can read
                                    // the summed value by FieldName.
                                    axislist = axislist + "sum(" + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ")" + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ",";
                                }
                                // Marked for printing.
                                dtSYFormDetail.Tables[0].Rows[i]["Nillable"] = "-1";
                            }
                            else
                            {
                                dtSYFormDetail.Tables[0].Rows[i]["Nillable"] = "0";
                            }
                            break;
                        default:
                            // Any other type is treated like text, and a placeholder is selected
                            // when some row has a value.
                            s = "select " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";

                            if (CheckData(s))
                            {
                                axislist = axislist + " '[ As per Member(s) ]' " + dtSYFormDetail.Tables[0].Rows[i][0].ToString() + ",";
                                dtSYFormDetail.Tables[0].Rows[i]["Nillable"] = "-1";
                            }
                            else
                            {
                                dtSYFormDetail.Tables[0].Rows[i]["Nillable"] = "0";
                            }
                            break;
                    }
                }

                // An empty axislist means no field had data, so no summary query runs.
                if (axislist != "")
                {
                    // getParentList excludes the parent or total members, so the summed figure
                    // covers only leaf members and parent totals are not counted twice.
                    DataSet dtmemberlist = objMain.GetDataSet("select " + axislist + " sFinYear,min(nId) nID from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " " + getParentList(FormName) + "group by " + valuelist + " sFinYear order by sFinYear desc");
                    // One summary row per year. For example: "select sum(Amount)Amount, '[ As per
                    // Member(s) ]' Name, sFinYear, min(nId) nID ... group by sFinYear".
                    for (int k = 0; k < dtmemberlist.Tables[0].Rows.Count; k++)
                    {
                        for (int j = 0; j < dtSYFormDetail.Tables[0].Rows.Count; j++)
                        {
                            // Fields without data, flagged 0, are skipped.
                            if (dtSYFormDetail.Tables[0].Rows[j]["Nillable"].ToString() == "-1")
                            {
                                // IsPre 1 and a blank context id make incaPrint build a plain year
                                // context such as "D2014". The footnote is keyed on the summary
                                // row's year.
                                incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dtmemberlist.Tables[0].Rows[k]["sFinYear"].ToString(), dtmemberlist.Tables[0].Rows[k][dtSYFormDetail.Tables[0].Rows[j]["FieldName"].ToString()].ToString(), ref writer, "0", 1, "", dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                            }
                        }

                    }

                }
                // The second query lists every reportable non-axis, non-member field for this form
                // and table. The stored-procedure exclusion list is reused after stripping its
                // "a." alias, because this query has no alias.
                dtSYFormDetail = objMain.GetDataSet("SELECT FD.* FROM tblSYFormDetail FD INNER JOIN tblSYFormMAster FM ON FD.FormNAmeID = FM.FormNumber WHERE FD.FormNAmeID='" + FormName + "' and FM.InsertTableName='" + TableName + "' and Datatype<>'Member' and ElementType <>'AxisTyped'  and ElementType <>'Axis' and displayinreport=1 and (ElementType<>'Abstract' AND NOT (Abstract = 1 AND DataType = 'na')) " + ParentChildList.Replace("a.", "") + " ORDER BY nID ASC");

                int passCount = 1;
                // The fixed-asset forms run three passes. Pass 0 writes the detail rows. Pass 1
                // writes the net carrying amount per class and subclass. Pass 2 writes totals per
                // carrying-amount member across all classes.
                if ((FormName == "201001") || (FormName == "201101"))
                {
                    passCount = 3;
                }
                // Pass 0 uses the rows read above. For the fixed-asset forms, passes 1 and 2
                // replace dsRecord with grouped rows.
                for (int cc = 0; cc < passCount; cc++)
                {
                    // Each record row gets its own contexts and facts.
                    for (int dd = 0; dd < dsRecord.Tables[0].Rows.Count; dd++)
                    {

                        // Primary context id for this row.
                        string contextRefM = "";
                        // The two-space start means that no alternate context has been built. Its
                        // first character matches neither "D" nor "I", so every fact of the row
                        // goes to contextRefM unless an alternate context is built.
                        string contextRefM1 = "  ";
                        // Opening-balance context id. It stays "  " until the first previous-year
                        // "P" field of the row builds it.
                        string contextRefM2 = "  ";
                        // These forms use a typed dimension: each row is identified by its
                        // position rather than by a member name.
                        if ((FormName == "200302") || (FormName == "200401") || (FormName == "200501") || (FormName == "200608") || (FormName == "200609") ||
                         (FormName == "200701") || (FormName == "200702") || (FormName == "201303") || (FormName == "201304") || (FormName == "201601") || (FormName == "202001") ||
                         (FormName == "202301") || (FormName == "202401") || (FormName == "202501") || (FormName == "202601") || (FormName == "202801") || (FormName == "300401") ||
                         (FormName == "300403") || (FormName == "300701") || (FormName == "400101") || (FormName == "400202") || (FormName == "400301") || (FormName == "400302") ||
                         (FormName == "400401") || (FormName == "400402") || (FormName == "400403"))
                        {
                            // The typed context id joins the period initial, the row's starting
                            // year, the axis, the domain and a 1-based row number. For example:
                            // "D_2012_DirectorsAxis_DirectorsDomain3".
                            contextRefM = dtSYFormDetail.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4);
                            // The table, axis and typed-axis rows of the form in control order.
                            // The typed axis is expected at index 1.
                            DataTable dtAxisList = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail FD WHERE FD.FormNAmeID='" + (FormName) + "' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                            // Row 0 of the axis list is the table element, so row 1 is taken as
                            // the form's single typed axis.
                            contextRefM = contextRefM + "_" + dtAxisList.Rows[1][0].ToString() + "_" + GetDomain(dtAxisList.Rows[1][0].ToString()) + "" + (dd + 1);
                            // The context is written only when the row has a value of the opposite
                            // period type, and only if the id has not been written before in this
                            // document. IsUsed skips fields whose period initial equals the one
                            // passed in.
                            if (IsUsed(dtSYFormDetail, dsRecord, FormName, ((contextRefM.StartsWith("D")) ? "I" : "D"), dd) && AddRowDimension(contextRefM))
                            {
                                writer.WriteStartElement("xbrli:context");
                                writer.WriteAttributeString("id", contextRefM);
                                writer.WriteStartElement("xbrli:entity");
                                writer.WriteStartElement("xbrli:identifier");
                                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                writer.WriteValue(CIN);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:period");
                                // Instant context: the current year's end when the row belongs to
                                // the session year, otherwise the previous year's end.
                                if ((contextRefM.ToUpper().Substring(0, 1) == "I"))
                                {
                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                    {
                                        writer.WriteElementString("xbrli:instant", XmlDate(endDate));
                                    }
                                    else
                                    {
                                        writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
                                    }


                                }
                                else
                                {

                                    // Duration context: the current or previous period bounds,
                                    // chosen the same way.
                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                    {
                                        writer.WriteElementString("xbrli:startDate", XmlDate(startDate));
                                        writer.WriteElementString("xbrli:endDate", XmlDate(endDate));
                                    }
                                    else
                                    {
                                        writer.WriteElementString("xbrli:startDate", XmlDate(startDatePre));
                                        writer.WriteElementString("xbrli:endDate", XmlDate(endDatePre));
                                    }
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:scenario");
                                writer.WriteStartElement("xbrdi:typedMember");
                                // The dimension is written as "prefix:axis" and the typed element
                                // as "prefix:domain", both from row 1 of the axis list.
                                writer.WriteAttributeString("dimension", dtAxisList.Rows[1][1].ToString() + ":" + dtAxisList.Rows[1][0].ToString());
                                writer.WriteStartElement(dtAxisList.Rows[1][1].ToString() + ":" + GetDomain(dtAxisList.Rows[1][0].ToString()));
                                // The typed member value is the axis name without "Axis" plus the
                                // row number, for example "Directors3".
                                writer.WriteValue(dtAxisList.Rows[1][0].ToString().Replace("Axis", "") + (dd + 1));


                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            }
                            // A second context for the other period type (instant or duration) is
                            // written for the same row. It is written only once, from the first
                            // field that needs it.
                            for (int r = 0; r < dtSYFormDetail.Tables[0].Rows.Count; r++)
                            {
                                // Looks for the first field whose period type differs from that of
                                // the primary context.
                                if (dtSYFormDetail.Tables[0].Rows[r]["PeriodType"].ToString().ToUpper().Substring(0, 1) != contextRefM.ToUpper().Substring(0, 1))
                                {
                                    // Here IsUsed checks fields of the alternate type. If none has
                                    // a value in this row, no alternate context is built.
                                    if (!IsUsed(dtSYFormDetail, dsRecord, FormName, contextRefM, dd))
                                    {
                                        break;
                                    }
                                    // For example, the primary
                                    // "D_2013_DirectorsAxis_DirectorsDomain2" gets the alternate
                                    // "I_2013_DirectorsAxis_DirectorsDomain2".
                                    contextRefM1 = dtSYFormDetail.Tables[0].Rows[r]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4);
                                    dtAxisList = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail FD WHERE FD.FormNAmeID='" + (FormName) + "' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                    contextRefM1 = contextRefM1 + "_" + dtAxisList.Rows[1][0].ToString() + "_" + GetDomain(dtAxisList.Rows[1][0].ToString()) + "" + (dd + 1);
                                    // If the alternate id was written earlier, contextRefM1 still
                                    // holds it for the facts, but the context is not repeated.
                                    if (!AddRowDimension(contextRefM1))
                                    {
                                        break;
                                    }
                                    writer.WriteStartElement("xbrli:context");
                                    writer.WriteAttributeString("id", contextRefM1);
                                    writer.WriteStartElement("xbrli:entity");
                                    writer.WriteStartElement("xbrli:identifier");
                                    writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                    writer.WriteValue(CIN);
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    writer.WriteStartElement("xbrli:period");
                                    if ((contextRefM1.ToUpper().Substring(0, 1) == "I"))
                                    {
                                        if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                        {
                                            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
                                        }
                                        else
                                        {
                                            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
                                        }


                                    }
                                    else
                                    {

                                        if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                        {
                                            writer.WriteElementString("xbrli:startDate", XmlDate(startDate));
                                            writer.WriteElementString("xbrli:endDate", XmlDate(endDate));
                                        }
                                        else
                                        {
                                            writer.WriteElementString("xbrli:startDate", XmlDate(startDatePre));
                                            writer.WriteElementString("xbrli:endDate", XmlDate(endDatePre));
                                        }
                                    }

                                    writer.WriteEndElement();

                                    writer.WriteStartElement("xbrli:scenario");
                                    writer.WriteStartElement("xbrdi:typedMember");
                                    writer.WriteAttributeString("dimension", dtAxisList.Rows[1][1].ToString() + ":" + dtAxisList.Rows[1][0].ToString());
                                    writer.WriteStartElement(dtAxisList.Rows[1][1].ToString() + ":" + GetDomain(dtAxisList.Rows[1][0].ToString()));
                                    writer.WriteValue(dtAxisList.Rows[1][0].ToString().Replace("Axis", "") + (dd + 1));

                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    // The loop stops after the first alternate context; later
                                    // fields of the same type reuse it.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Passes 1 and 2 act only on 201001 and 201101. For other forms these
                            // blocks do nothing and dsRecord is unchanged.
                            if (cc == 1)
                            {
                                if (FormName.Substring(0, 6) == "201001")
                                {
                                    // The appended clause makes the later axis lookup skip the
                                    // carrying-amount axis, so that net rows are identified by
                                    // class and subclass only.
                                    FormName = "201001 and name!='CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis'";

                                    // The inner select groups by class, subclass and
                                    // carrying-amount member; the outer select then drops the
                                    // member.
                                    string innerSelect1 = "(select ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis, ";
                                    for (int i = 0; i < dtSYFormDetail.Tables[0].Rows.Count; i++)
                                    {
                                        string sFieldQuery = "select " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";

                                        // Only fields with a value in some row take part in the
                                        // derived selects.
                                        if (CheckData(sFieldQuery))
                                        {
                                            if ((dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "Monetary" || dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "MonetaryNotNegative"))
                                            {
                                                // The inner query splits each amount into gross
                                                // (suffix 1) and accumulated (suffix 2) per class,
                                                // subclass and member. The outer query subtracts
                                                // them. For example, gross 5000 and accumulated 1200
                                                // give a net of 3800.
                                                mainSelect += "(sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "1)-sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "2))as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";

                                                innerSelect1 += "(case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                + "1, (case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='AccumulatedDepreciationAndImpairmentMember' then  sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                + "2, ";
                                            }
                                            else
                                            {
                                                // Non-monetary fields cannot be summed, so min picks
                                                // one value per group.
                                                mainSelect += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                                innerSelect1 += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                            }
                                        }
                                    }

                                    // The inner query reads tblSY201001 directly, whatever
                                    // ViewName holds.
                                    innerSelect1 += "sFinYear,Min(nID)nID from tblSY201001 WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " group by sFinYear,ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis) Query";
                                    mainSelect += " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis";
                                    // dsRecord now holds one row per year, class and subclass,
                                    // with net amounts.
                                    dsRecord = objMain.GetDataSet(mainSelect);

                                }
                                else if (FormName.Substring(0, 6) == "201101")
                                {
                                    FormName = "201101 and name!='CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis'";

                                    string innerSelect1 = "(select ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis, ";
                                    for (int i = 0; i < dtSYFormDetail.Tables[0].Rows.Count; i++)
                                    {
                                        string sFieldQuery = "select " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";

                                        if (CheckData(sFieldQuery))
                                        {
                                            if ((dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "Monetary" || dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "MonetaryNotNegative"))
                                            {
                                                mainSelect += "(sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "1)-sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "2))as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";

                                                innerSelect1 += "(case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" +
                                                dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                + "1, (case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='AccumulatedAmortizationAndImpairmentMember' then  sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                + "2, ";
                                            }
                                            else
                                            {
                                                mainSelect += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                                innerSelect1 += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                            }
                                        }
                                    }

                                    innerSelect1 += "sFinYear,Min(nID)nID from tblSY201101 WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " group by sFinYear,ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis) Query";
                                    mainSelect += " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis";
                                    // One row per year, class and subclass of intangible assets,
                                    // with net amounts.
                                    dsRecord = objMain.GetDataSet(mainSelect);
                                }

                            }
                            else if (cc == 2)
                            {

                                if (FormName.Substring(0, 6) == "201001")
                                {
                                    // The appended clause drops the class axes, so these rows are
                                    // identified only by the carrying-amount member.
                                    FormName = "201001 and name not in('ClassesOfTangibleAssetsAxis','SubClassesOfTangibleAssetsAxis')";

                                    // Grouped only by the carrying-amount member, so each row is a
                                    // total across all classes.
                                    string innerSelect1 = "(select CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis, ";

                                    for (int i = 0; i < dtSYFormDetail.Tables[0].Rows.Count; i++)
                                    {
                                        // This free-text description has no meaning once rows are
                                        // summed across classes, so it is left out.
                                        if (dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() != "NatureOfOtherTangibleAssets")
                                        {
                                            string sFieldQuery = "select " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";

                                            if (CheckData(sFieldQuery))
                                            {
                                                if ((dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "Monetary" || dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "MonetaryNotNegative"))
                                                {
                                                    // Here the two parts are added rather than
                                                    // subtracted, because each grouped row already holds
                                                    // only one member's sum.
                                                    mainSelect += "(sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "1)+sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "2))as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";

                                                    innerSelect1 += "(case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" +
                                                    dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                    + "1, (case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='AccumulatedDepreciationAndImpairmentMember' then  sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                    + "2, ";
                                                }
                                                else
                                                {
                                                    mainSelect += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                                    innerSelect1 += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                                }
                                            }
                                        }
                                    }

                                    // getParentList removes parent classes, so each leaf class is
                                    // counted once. For example, leaf gross amounts of 800 and 200
                                    // give 1000 on the gross member.
                                    innerSelect1 += "sFinYear,Min(nID)nID from tblSY201001 WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " " + getParentList("201001") + " group by sFinYear,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis) Query";
                                    // Each result row is one member's total for one year.
                                    mainSelect += " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis";
                                    dsRecord = objMain.GetDataSet(mainSelect);

                                }
                                else if (FormName.Substring(0, 6) == "201101")
                                {
                                    FormName = "201101 and name not in('ClassesOfIntangibleAssetsAxis','SubClassesOfIntangibleAssetsAxis')";

                                    string innerSelect1 = "(select CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis, ";
                                    for (int i = 0; i < dtSYFormDetail.Tables[0].Rows.Count; i++)
                                    {
                                        if (dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() != "NatureOfOtherIntangibleAssets")
                                        {
                                            string sFieldQuery = "select " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";

                                            if (CheckData(sFieldQuery))
                                            {
                                                if ((dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "Monetary" || dtSYFormDetail.Tables[0].Rows[i]["Datatype"].ToString() == "MonetaryNotNegative"))
                                                {
                                                    mainSelect += "(sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "1)+sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + "2))as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";

                                                    innerSelect1 += "(case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" +
                                                    dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                    + "1, (case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='AccumulatedAmortizationAndImpairmentMember' then  sum(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ") else 0 end) as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString()
                                                    + "2, ";
                                                }
                                                else
                                                {
                                                    mainSelect += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                                    innerSelect1 += " min(" + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + ")as " + dtSYFormDetail.Tables[0].Rows[i]["FieldName"].ToString() + " ,";
                                                }
                                            }
                                        }
                                    }

                                    innerSelect1 += "sFinYear,Min(nID)nID from tblSY201101 WHERE nIsConsolidate ='" + sConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " " + getParentList("201101") + " group by sFinYear,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis) Query";
                                    mainSelect += " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis";
                                    // dsRecord now holds one row per year and member of intangible
                                    // assets.
                                    dsRecord = objMain.GetDataSet(mainSelect);

                                }

                            }
                            // A derived query with no rows leaves nothing to write for this pass.
                            if (dsRecord.Tables[0].Rows.Count == 0)
                            {
                                continue;
                            }
                            // The prefix comes from the first field's period type. With "Duration"
                            // and the row year "20132014" it starts "D_2013".
                            contextRefM = dtSYFormDetail.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4);


                            // FormName can hold a trailing clause at this point, so it is placed
                            // into the SQL without quotes.
                            DataTable dtAxix = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail FD WHERE FD.FormNAmeID=" + (FormName) + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                            // MakeContext also refreshes AxisList and MemberList for CheckNotAll.
                            contextRefM = contextRefM + "_" + MakeContext(dtAxix, dsRecord, dd);
                            // Written only when the row has a value of the primary type and the id
                            // is new to this document.
                            if (IsUsed(dtSYFormDetail, dsRecord, FormName, ((contextRefM.StartsWith("D")) ? "I" : "D"), dd) && AddRowDimension(contextRefM))
                            {
                                writer.WriteStartElement("xbrli:context");
                                writer.WriteAttributeString("id", contextRefM);
                                writer.WriteStartElement("xbrli:entity");
                                writer.WriteStartElement("xbrli:identifier");
                                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                writer.WriteValue(CIN);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:period");
                                if ((contextRefM.ToUpper().Substring(0, 1) == "I"))
                                {
                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                    {
                                        writer.WriteElementString("xbrli:instant", XmlDate(endDate));
                                    }
                                    else
                                    {
                                        writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
                                    }


                                }
                                else
                                {

                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                    {
                                        writer.WriteElementString("xbrli:startDate", XmlDate(startDate));
                                        writer.WriteElementString("xbrli:endDate", XmlDate(endDate));
                                    }
                                    else
                                    {
                                        writer.WriteElementString("xbrli:startDate", XmlDate(startDatePre));
                                        writer.WriteElementString("xbrli:endDate", XmlDate(endDatePre));
                                    }
                                }
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:scenario");

                                // Row 0 is the table element, so members come from row 1 onward,
                                // one explicitMember per axis.
                                for (int i2 = 1; i2 < dtAxix.Rows.Count; i2++)
                                {
                                    writer.WriteStartElement("xbrdi:explicitMember");
                                    writer.WriteAttributeString("dimension", dtAxix.Rows[i2][1].ToString() + ":" + dtAxix.Rows[i2][0].ToString());
                                    // A member's namespace prefix is taken from its own
                                    // form-detail row when one exists, and otherwise from the axis
                                    // prefix.
                                    string nsPrefix = getprefix(dsRecord.Tables[0].Rows[dd][dtAxix.Rows[i2][0].ToString()].ToString(), FormName);
                                    if (nsPrefix == "")
                                    {
                                        nsPrefix = dtAxix.Rows[i2][1].ToString();
                                    }
                                    // The member is written as "prefix:MemberName". The prefix
                                    // comes from the member's own form-detail row or, failing
                                    // that, from the axis.
                                    writer.WriteValue(nsPrefix + ":" + dsRecord.Tables[0].Rows[dd][dtAxix.Rows[i2][0].ToString()].ToString());
                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            }
                            for (int r = 0; r < dtSYFormDetail.Tables[0].Rows.Count; r++)
                            {
                                if (dtSYFormDetail.Tables[0].Rows[r]["PeriodType"].ToString().ToUpper().Substring(0, 1) != contextRefM.ToUpper().Substring(0, 1))
                                {
                                    // Same test as in the typed branch: no value of the alternate
                                    // type means no alternate context.
                                    if (!IsUsed(dtSYFormDetail, dsRecord, FormName, contextRefM, dd))
                                    {
                                        break;
                                    }
                                    contextRefM1 = dtSYFormDetail.Tables[0].Rows[r]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4);
                                    // The axis list is read again with the same FormName clause,
                                    // so it gives the same axes as the primary context.
                                    dtAxix = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail FD WHERE FD.FormNAmeID=" + (FormName) + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                    contextRefM1 = contextRefM1 + "_" + MakeContext(dtAxix, dsRecord, dd);
                                    if (!AddRowDimension(contextRefM1))
                                    {
                                        break;
                                    }
                                    writer.WriteStartElement("xbrli:context");
                                    writer.WriteAttributeString("id", contextRefM1);
                                    writer.WriteStartElement("xbrli:entity");
                                    writer.WriteStartElement("xbrli:identifier");
                                    writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                    writer.WriteValue(CIN);
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    writer.WriteStartElement("xbrli:period");
                                    if ((contextRefM1.ToUpper().Substring(0, 1) == "I"))
                                    {
                                        if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                        {
                                            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
                                        }
                                        else
                                        {
                                            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
                                        }
                                    }
                                    else
                                    {
                                        if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString())
                                        {
                                            writer.WriteElementString("xbrli:startDate", XmlDate(startDate));
                                            writer.WriteElementString("xbrli:endDate", XmlDate(endDate));
                                        }
                                        else
                                        {
                                            writer.WriteElementString("xbrli:startDate", XmlDate(startDatePre));
                                            writer.WriteElementString("xbrli:endDate", XmlDate(endDatePre));
                                        }
                                    }

                                    writer.WriteEndElement();
                                    writer.WriteStartElement("xbrli:scenario");
                                    for (int i2 = 1; i2 < dtAxix.Rows.Count; i2++)
                                    {
                                        writer.WriteStartElement("xbrdi:explicitMember");
                                        writer.WriteAttributeString("dimension", dtAxix.Rows[i2][1].ToString() + ":" + dtAxix.Rows[i2][0].ToString());
                                        string nsPrefix = getprefix(dsRecord.Tables[0].Rows[dd][dtAxix.Rows[i2][0].ToString()].ToString(), FormName);
                                        if (nsPrefix == "")
                                        {
                                            nsPrefix = dtAxix.Rows[i2][1].ToString();
                                        }
                                        writer.WriteValue(nsPrefix + ":" + dsRecord.Tables[0].Rows[dd][dtAxix.Rows[i2][0].ToString()].ToString());
                                        writer.WriteEndElement();
                                    }
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    // The alternate context is built once per row.
                                    break;
                                }
                            }
                        }
                        // Each field is written for this row into the primary, alternate or
                        // opening context.
                        for (int j = 0; j < dtSYFormDetail.Tables[0].Rows.Count; j++)
                        {
                            // Text blocks are fetched for each row through nPID and are written
                            // without an id, so no footnote anchor is made for them.
                            if (dtSYFormDetail.Tables[0].Rows[j]["Datatype"].ToString().ToLower() == "textblock")
                            {
                                hst.Clear();
                                hst.Add("Action", "GetSYTextBlockDetail");
                                hst.Add("uCompID", Session["CompID"].ToString());
                                hst.Add("nClientId", Session["ClientId"].ToString());
                                // The year comes from row 0, while nPID selects this row's own
                                // text.
                                hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                                hst.Add("FormId", FormName);
                                hst.Add("TagId", dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                hst.Add("nPID", dsRecord.Tables[0].Rows[dd]["nId"].ToString());
                                DataSet dsSYtbltextblock = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, hst);
                                if (dsSYtbltextblock.Tables[0].Rows.Count > 0)
                                {
                                    string sValue1 = HTMLText(dsSYtbltextblock.Tables[0].Rows[0]["TagValue"].ToString());
                                    // Facts whose period initial differs from the alternate
                                    // context's initial use the primary context, and the rest use
                                    // the alternate one. This is the same split used for non-text
                                    // fields below.
                                    if (dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString().ToUpper().Substring(0, 1) != contextRefM1.ToUpper().Substring(0, 1))
                                    {
                                        incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref RefID, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString(), sValue1, ref writer, dsRecord.Tables[0].Rows[dd]["nId"].ToString(), contextRefM, dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                    }
                                    else
                                    {
                                        incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref RefID, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString(), sValue1, ref writer, dsRecord.Tables[0].Rows[dd]["nId"].ToString(), contextRefM1, dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                    }
                                    // Reset so that the next text block also goes without an id.
                                    RefID = -1;
                                }
                            }
                            else if (dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString() + "P" == dtSYFormDetail.Tables[0].Rows[j]["FieldName"].ToString())
                            {
                                // Fields whose name ends in "P" are written only from the previous
                                // year's row. They go into an opening-balance context dated one
                                // day before the previous year starts.
                                if (((dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4) == "2010") && (Session["FinYear"].ToString() == "2011-2012")) ||
                                    ((dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4) == "2011") && (Session["FinYear"].ToString() == "20122013")) ||
                                    ((dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4) == "2012") && (Session["FinYear"].ToString() == "2013-2014")) ||
                                     ((dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4) == "2013") && (Session["FinYear"].ToString() == "20142015")))
                                {
                                    // contextRefM2 is built once for each record row.
                                    if (contextRefM2 == "  ")
                                    {
                                        // For example, an Instant field on the row "20122013"
                                        // builds "I_Op_2012_" followed by the axes and members.
                                        contextRefM2 = dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_Op_" + dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString().Substring(0, 4);
                                        DataTable dtOpAxis = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail FD WHERE FD.FormNAmeID=" + (FormName) + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                        contextRefM2 = contextRefM2 + "_" + MakeContext(dtOpAxis, dsRecord, dd);
                                        // With IsPre true only "P" fields with a value count, so
                                        // an opening context is written only when such a value
                                        // exists.
                                        if (IsUsed(dtSYFormDetail, dsRecord, FormName, ((contextRefM2.StartsWith("D")) ? "I" : "D"), dd, true) && AddRowDimension(contextRefM2))
                                        {
                                            writer.WriteStartElement("xbrli:context");
                                            writer.WriteAttributeString("id", contextRefM2);
                                            writer.WriteStartElement("xbrli:entity");
                                            writer.WriteStartElement("xbrli:identifier");
                                            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                            writer.WriteValue(CIN);
                                            writer.WriteEndElement();
                                            writer.WriteEndElement();
                                            writer.WriteStartElement("xbrli:period");
                                            // The opening date is one day before the previous year
                                            // starts, so startDatePre must be a parseable date
                                            // here.
                                            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
                                            writer.WriteEndElement();
                                            writer.WriteStartElement("xbrli:scenario");
                                            for (int i2 = 1; i2 < dtOpAxis.Rows.Count; i2++)
                                            {
                                                writer.WriteStartElement("xbrdi:explicitMember");
                                                writer.WriteAttributeString("dimension", dtOpAxis.Rows[i2][1].ToString() + ":" + dtOpAxis.Rows[i2][0].ToString());
                                                string nsPrefix = getprefix(dsRecord.Tables[0].Rows[dd][dtOpAxis.Rows[i2][0].ToString()].ToString(), FormName);
                                                if (nsPrefix == "")
                                                {
                                                    nsPrefix = dtOpAxis.Rows[i2][1].ToString();
                                                }
                                                writer.WriteValue(nsPrefix + ":" + dsRecord.Tables[0].Rows[dd][dtOpAxis.Rows[i2][0].ToString()].ToString());
                                                writer.WriteEndElement();
                                            }
                                            writer.WriteEndElement();
                                            writer.WriteEndElement();
                                        }
                                    }
                                    try
                                    {
                                        // The "P" value goes into the opening context, whether
                                        // that context was written just now or already existed.
                                        incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[dd][dtSYFormDetail.Tables[0].Rows[j]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[dd]["nId"].ToString(), contextRefM2, dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                    }
                                    catch
                                    {
                                        CloseOpenFact(writer);
                                    }
                                    // This fact uses the shared counter, so RefID is reset only
                                    // for the text blocks.
                                    RefID = -1;

                                }
                            }
                            else
                            {
                                // Facts of the alternate type go to contextRefM1, and all others
                                // go to contextRefM.
                                if (dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString().ToUpper().Substring(0, 1) != contextRefM1.ToUpper().Substring(0, 1))
                                {
                                    try
                                    {
                                        // Form 202801 facts use the subsidiary's own reporting
                                        // currency as their unit. Those units are declared in
                                        // CreateXMLBSSY.
                                        if (FormName == "202801")
                                        {
                                            // Form 202801 facts use the subsidiary's currency as
                                            // their unit. The call passes IsPre 0, so the footnote
                                            // is keyed on the row's year.
                                            incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[dd][dtSYFormDetail.Tables[0].Rows[j]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[dd]["nId"].ToString(), dsRecord.Tables[0].Rows[dd]["ReportingCurrencyOfSubsidiary"].ToString(), 0, contextRefM, dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                        }
                                        else
                                            incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[dd][dtSYFormDetail.Tables[0].Rows[j]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[dd]["nId"].ToString(), contextRefM, dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                    }
                                    catch
                                    {
                                        CloseOpenFact(writer);
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        if (FormName == "202801")
                                        {
                                            incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[dd][dtSYFormDetail.Tables[0].Rows[j]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[dd]["nId"].ToString(), dsRecord.Tables[0].Rows[dd]["ReportingCurrencyOfSubsidiary"].ToString(), 0, contextRefM1, dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                        }
                                        else
                                            incaPrint(dtSYFormDetail.Tables[0].Rows[j]["NSPrefix"].ToString(), dtSYFormDetail.Tables[0].Rows[j]["Name"].ToString(), ref id, (dtSYFormDetail.Tables[0].Rows[j]["itemlistid"].ToString() == "100" ? "boolean" : dtSYFormDetail.Tables[0].Rows[j]["DataType"].ToString()), dtSYFormDetail.Tables[0].Rows[j]["PeriodType"].ToString(), dsRecord.Tables[0].Rows[dd]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[dd][dtSYFormDetail.Tables[0].Rows[j]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[dd]["nId"].ToString(), contextRefM1, dtSYFormDetail.Tables[0].Rows[j]["nID"].ToString());
                                    }
                                    catch
                                    {
                                        CloseOpenFact(writer);
                                    }
                                }
                                // -1 again for the next text block.
                                RefID = -1;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// to check that a particular Form is used in the Report
    /// </summary>
    /// <param name="dsFromRecord"></param>
    /// <param name="dsRecord"></param>
    /// <param name="FormName"></param>
    /// <param name="SContextType"></param>
    /// <param name="j"></param>
    /// <returns></returns>
    private bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, string FormName, string SContextType, int j)
    {
        // Delegates with IsPre false, so every field counts, not only "P" fields.
        return IsUsed(dsFromRecord, dsRecord, FormName, SContextType, j, false);
    }
    /// <summary>
    /// True when row j has a non-empty value for any field whose period initial differs from
    /// SContextType's initial and which CheckNotAll does not suppress. With IsPre set, only
    /// previous-year "P" fields count. A missing column is ignored.
    /// </summary>
    private bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, string FormName, string SContextType, int j,bool IsPre)
    {
        for (int r = 0; r < dsFromRecord.Tables[0].Rows.Count; r++)
        {
            // Only fields whose period initial differs from SContextType are checked. Callers pass
            // the opposite initial of the context they want to justify.
            if (dsFromRecord.Tables[0].Rows[r]["PeriodType"].ToString().ToUpper().Substring(0, 1) != SContextType.ToUpper().Substring(0, 1))
            {
                // Text blocks are checked through the procedure, not through the record row.
                if (dsFromRecord.Tables[0].Rows[r]["Datatype"].ToString().ToLower() == "textblock")
                {
                    hst.Clear();
                    hst.Add("Action", "GetSYTextBlockDetail");
                    hst.Add("uCompID", Session["CompID"].ToString());
                    hst.Add("nClientId", Session["ClientId"].ToString());
                    // Text blocks are looked up for the first record row's year, not row j's.
                    hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                    hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                    hst.Add("FormId", FormName);
                    hst.Add("TagId", dsFromRecord.Tables[0].Rows[r]["nID"].ToString());
                    DataSet dsSYtbltextblock = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, hst);
                    if (dsSYtbltextblock.Tables[0].Rows.Count > 0)
                    {
                        string sValue1 = HTMLText(dsSYtbltextblock.Tables[0].Rows[0]["TagValue"].ToString());
                        // A suppressed field does not justify a context, even when it has a value.
                        if (!CheckNotAll(dsFromRecord.Tables[0].Rows[r]["FieldName"].ToString()) && sValue1 != "")
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (IsPre)
                    {
                        // With IsPre, a field counts only when its column name is its tag plus
                        // "P".
                        if (dsFromRecord.Tables[0].Rows[r]["FieldName"].ToString() == dsFromRecord.Tables[0].Rows[r]["Name"].ToString() + "P" && !CheckNotAll(dsFromRecord.Tables[0].Rows[r]["FieldName"].ToString()))
                    {
                        try
                        {
                            if (dsRecord.Tables[0].Rows[j][dsFromRecord.Tables[0].Rows[r]["FieldName"].ToString()].ToString() != "")
                            {
                                return true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    }
                    else if (!CheckNotAll(dsFromRecord.Tables[0].Rows[r]["FieldName"].ToString()))
                    {
                        try
                        {
                            if (dsRecord.Tables[0].Rows[j][dsFromRecord.Tables[0].Rows[r]["FieldName"].ToString()].ToString() != "")
                            {
                                return true;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        // No qualifying value, so the context is not needed.
        return false;
    }
    /// <summary>
    /// Ampersands become "and" and line breaks become &lt;br/&gt; before text-block content is
    /// written.
    /// </summary>
    private string HTMLText(string sValue)
    {
        // "&" is replaced first. For example, "R&D\nplan" becomes "RandD<br/>plan".
        sValue = sValue.Replace("&", "and");
        // WriteValue escapes the tag as text, so the file holds "&lt;br/&gt;".
        sValue = sValue.Replace("\n", "<br/>");
        return sValue;
    }

    /// <summary>
    /// Bind Footnote at the end of XML
    /// </summary>
    /// <param name="writer"></param>
    protected void DataWriteFromFootNoteTable(ref XmlTextWriter writer)
    {
        // dtFootNoteNew must have been created by GetFootNoteDetailFromDatabase. With no pending
        // rows, no footnote link is written.
        if (dtFootNoteNew.Rows.Count > 0)
        {
            writer.WriteStartElement("link:footnoteLink");
            writer.WriteAttributeString("xlink:type", "extended");
            writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/link");

            // i numbers the locator, footnote and arc of each pair, so labels stay unique within
            // the link.
            int i = 1;
            foreach (DataRow dr in dtFootNoteNew.Rows)
            {
                writer.WriteStartElement("link:loc");
                writer.WriteAttributeString("xlink:type", "locator");
                // "#TAG" plus the stored id points at the fact whose id attribute incaPrint wrote,
                // for example "#TAG12".
                writer.WriteAttributeString("xlink:href", "#TAG" + dr["href"].ToString());
                writer.WriteAttributeString("xlink:label", "value" + i);
                writer.WriteEndElement();

                writer.WriteStartElement("link:footnote");
                writer.WriteAttributeString("xlink:type", "resource");
                writer.WriteAttributeString("xlink:label", "footnote" + i);
                writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/footnote");
                writer.WriteAttributeString("xml:lang", "en");
                // "Defail" is the column name set up in GetFootNoteDetailFromDatabase.
                writer.WriteValue(dr["Defail"].ToString());
                writer.WriteEndElement();
                // The arc joins locator "value" + i to footnote "footnote" + i.
                writer.WriteStartElement("link:footnoteArc");
                writer.WriteAttributeString("xlink:type", "arc");
                writer.WriteAttributeString("xlink:arcrole", "http://www.xbrl.org/2003/arcrole/fact-footnote");
                writer.WriteAttributeString("xlink:from", "value" + i);
                writer.WriteAttributeString("xlink:to", "footnote" + i);
                writer.WriteAttributeString("order", "1.0");
                writer.WriteEndElement();
                i++;
            }
            // Closes the footnote link after every pair has been written.
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// this method writes the value of a tag in incaPrint(common dataelement)
    /// </summary>
    /// <param name="Tag"></param>
    /// <param name="ID"></param>
    /// <param name="Ref"></param>
    /// <param name="Value"></param>
    /// <param name="writer"></param>
    protected void incaPrint(string Tag, ref long ID, string Ref, string Value, ref XmlTextWriter writer)
    {
        // A blank value writes nothing and leaves the id counter unchanged.
        if (Value == "") return;
        // This overload writes every fact in the "in-ca" namespace, without a unit or decimals.
        writer.WriteStartElement("in-ca:" + Tag);
        // A negative ID suppresses the id attribute, as in the main overload.
        if (ID >= 0)
        {
            ID = ID + 1;
            writer.WriteAttributeString("id", "TAG" + ID);
        }
        writer.WriteAttributeString("contextRef", Ref);
        // The value is written as given; callers format dates beforehand.
        writer.WriteValue(Value);

        // Only tags that also exist on form 400100 can carry footnotes. Their footnote year is
        // worked out from the context id.
        DataTable dtFormDetail = objMain.GetDataTable("SELECT nID FROM tblsyformdetail WHERE FieldName='" + Tag + "' AND FormNameID='400100'");
        if (dtFormDetail.Rows.Count > 0)
        {
            string yr = "";
            // The form-detail nID is the key that footnote rows carry as TagID.
            string TagID = dtFormDetail.Rows[0][0].ToString();
            // Ref has the form "D2012", so characters 1 to 4 give the period's closing year.
            string period = Ref.Substring(1, 4);


            // A context whose year is the first half of the current financial year belongs to the
            // previous year. For example, with FinYear "2011-2012" the context "D2011" is looked
            // up under "2010-2011".
            if ((Session["FinYear"].ToString() == "2011-2012") && (period == "2011"))
            {
                yr = "2010-2011";
            }
            else if ((Session["FinYear"].ToString() == "20122013") && (period == "2012"))
            {
                yr = "20112012";
            }
            else if ((Session["FinYear"].ToString() == "2013-2014") && (period == "2013"))
            {
                yr = "2012-2013";
            }
            else if ((Session["FinYear"].ToString() == "20142015") && (period == "2014"))
            {
                yr = "20132014";
            }
            else
            {
                yr = Session["FinYear"].ToString();
            }

            // Passed with parent id "0" and the fact's current id as href.
            SetfootnoteTable(TagID, ID.ToString(), "0", yr);
        }
        // The fact element is closed after its footnote is queued.
        writer.WriteEndElement();
    }


    /// <summary>
    /// This overload uses the INR unit and lets the caller pass an IsPre value.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, int IsPre, string contextRef, string TagID)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", IsPre, contextRef, TagID);
    }
    /// <summary>
    /// This overload uses the INR unit with IsPre 0, so footnotes are keyed on the given year.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, string contextRef, string TagID)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", 0, contextRef, TagID);
    }
    /// <summary>
    /// Writes one fact. It drops suppressed or blank values and derives the context id when none is
    /// given. It triggers any shared instant context, then writes the id, decimals, contextRef and
    /// unitRef attributes by data type. Finally it formats the value and queues a footnote for
    /// numeric and string types.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, string unitRef, int IsPre, string contextRef, string TagID)
    {
        // CheckNotAll reads AxisList and MemberList, so it depends on MakeContext having run for
        // the current record row before this call.
        if (CheckNotAll(Tag))
        {
            return;
        }
        // A blank director last name is replaced by "." so that the fact is still written, because
        // every other blank value is dropped just below.
        if (Tag.ToLower() == "lastnameofdirector" && Value == "")
        {
            Value = ".";
        }
        // Blank values never become facts, so empty fields leave no trace in the file.
        if (Value == "")
        {
            return;
        }
        // When no context id is supplied, it is built from the period type's initial and the
        // closing year of the financial year. For example, "Duration" with "2011-2012" gives
        // "D2012", and "Instant" with "20122013" gives "I2013". Hyphenated years keep the end year
        // at offset 5, and unhyphenated ones at offset 4.
        if (contextRef == "")
        {
            if (Year.Contains("-"))
            {
                contextRef = PeriodType.Substring(0, 1).ToUpper() + Year.Substring(5, 4);
            }
            else
            {
                contextRef = PeriodType.Substring(0, 1).ToUpper() + Year.Substring(4, 4);
            }
        }
        // The shared instant contexts are written lazily, the first time a fact refers to one.
        // Each Create method checks its own flag, so repeated references emit the context only
        // once per document.
        if (contextRef == "I2012")
        {
            // Each Create call runs before the fact's start tag. Written after it, the context
            // would be nested inside the fact.
            CreateI2012(ref writer);
        }


        if (contextRef == "I2011")
        {
            CreateI2011(ref writer);
        }

        if (contextRef == "I2010")
        {
            CreateI2010(ref writer);
        }
        if (contextRef == "I2013")
        {
            CreateI2013(ref writer);
        }

        if (contextRef == "I2014")
        {
            CreateI2014(ref writer);
        }

        if (contextRef == "I2015")
        {
            CreateI2015(ref writer);
        }

        // Prefix and tag come from the form-detail row of the field.
        writer.WriteStartElement(Prefix + ":" + Tag);
        // An ID of -1 suppresses the id attribute. Callers pass RefID = -1 for facts that need no
        // "TAG" anchor; otherwise the counter is bumped and shared across the whole document, so
        // ids run TAG1, TAG2 and so on in writing order.
        if (ID >= 0)
        {
            ID = ID + 1;
            writer.WriteAttributeString("id", "TAG" + ID);
        }
        // Only monetary types get rounding-based decimals and scaling here; other types are
        // handled below.
        switch (datatype)
        {
            case "Monetary":
            case "MonetaryNotNegative":
                // Debenture nominal value and count are treated as exact figures whatever rounding
                // level the statements use.
                if (Tag.ToLower() == "nominalvalueperdebenture" || Tag.ToLower() == "numberofdebentures")
                {
                    writer.WriteAttributeString("decimals", "INF");
                }
                else
                {
                    // These share-capital amounts keep the rounding-level decimals attribute but
                    // their value is written exactly as stored, without the scaling below.
                    if (Tag.ToLower() == "valueofsharesissued" || Tag.ToLower() == "valueofsharesauthorised" || Tag.ToLower() == "valueofsharessubscribedandfullypaid" ||
                        Tag.ToLower() == "valueofsharessubscribedbutnotfullypaid" || Tag.ToLower() == "valueofsharessubscribed" || Tag.ToLower() == "valueofsharescalled" ||
                        Tag.ToLower() == "valueofsharespaidup" || Tag.ToLower() == "callsunpaidbyothers" || Tag.ToLower() == "callsunpaid" ||
                        Tag.ToLower() == "forfeitedshares" || Tag.ToLower() == "forfeitedsharesreissued" || Tag.ToLower() == "callsunpaidbydirectors" ||
                        Tag.ToLower() == "callsunpaidbyofficers" || Tag.ToLower() == "callsunpaidbydirectorsandofficers")
                    {
                        // If LevelOfRounding matches none of the six names, no decimals attribute
                        // is written for these tags.
                        switch (LevelOfRounding)
                        {
                            case "Actual":
                                writer.WriteAttributeString("decimals", "2");
                                break;
                            case "Thousands":
                                writer.WriteAttributeString("decimals", "-1");
                                break;
                            case "Lakhs":
                                writer.WriteAttributeString("decimals", "-3");
                                break;
                            case "Millions":
                                writer.WriteAttributeString("decimals", "-4");
                                break;
                            case "Crores":
                                writer.WriteAttributeString("decimals", "-5");
                                break;
                            case "Billions":
                                writer.WriteAttributeString("decimals", "-7");
                                break;

                        }
                    }
                    else
                    {
                        switch (LevelOfRounding)
                        {
                            case "Actual":
                                Value = Convert.ToString(Convert.ToDouble(Value) * 1.00);
                                writer.WriteAttributeString("decimals", "2");
                                break;
                            case "Thousands":
                                // With Thousands the stored value is multiplied by 1000. For
                                // example, 12.5 becomes 12500 rupees.
                                Value = Convert.ToString(Convert.ToDecimal(Convert.ToDouble(Value)) * 1000m);
                                writer.WriteAttributeString("decimals", "-1");
                                break;
                            case "Lakhs":
                                // With Lakhs, 1.5 becomes 150000 rupees. Each later case
                                // multiplies by its power of ten: Millions 10^6, Crores 10^7,
                                // Billions 10^9.
                                Value = Convert.ToString(Convert.ToDecimal(Convert.ToDouble(Value)) * 100000m);
                                writer.WriteAttributeString("decimals", "-3");
                                break;
                            case "Millions":
                                Value = Convert.ToString(Convert.ToDecimal(Convert.ToDouble(Value)) * 1000000m);
                                writer.WriteAttributeString("decimals", "-4");
                                break;
                            case "Crores":
                                Value = Convert.ToString(Convert.ToDecimal(Convert.ToDouble(Value)) * 10000000m);
                                writer.WriteAttributeString("decimals", "-5");
                                break;
                            case "Billions":
                                Value = Convert.ToString(Convert.ToDecimal(Convert.ToDouble(Value)) * 1000000000m);
                                writer.WriteAttributeString("decimals", "-7");
                                break;

                        }
                        // Any scaled value that parses as zero is written as a plain "0", so
                        // "0.000" or "00" never reaches the file.
                        if ((Convert.ToDouble(Value)) == 0)
                        {
                            Value = "0";
                        }
                    }
                }
                break;

        }

        // Counts, ratios and per-share values are declared exact with decimals="INF".
        if (datatype.ToLower() == "shares" || datatype.ToLower() == "pure" || datatype.ToLower() == "percent" || datatype.ToLower() == "decimal" ||
            datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "sharesnotnegative"
            )
        {
            writer.WriteAttributeString("decimals", "INF");
        }
        switch (datatype.ToLower())
        {
            case "pershare":
            case "persharenotnegative":
                writer.WriteAttributeString("decimals", "INF");
                break;

        }
        // A form-detail row without a period type cannot yield a context id, so the user is
        // alerted and the fact is not finished.
        if (PeriodType == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Error!!! please contact your Vendor!');", true);
            return;
        }
        if (contextRef == "")
        {
            if (Year.Contains("-"))
            {
                writer.WriteAttributeString("contextRef", PeriodType.Substring(0, 1).ToUpper() + Year.Substring(5, 4));
            }
            else
            {
                writer.WriteAttributeString("contextRef", PeriodType.Substring(0, 1).ToUpper() + Year.Substring(4, 4));
            }
        }
        else
        {
            writer.WriteAttributeString("contextRef", contextRef);
        }
        // Monetary facts use the unit passed in, which is "INR" unless a 202801 fact supplies its
        // currency.
        if (datatype == "Monetary" || datatype == "MonetaryNotNegative")
        {
            writer.WriteAttributeString("unitRef", unitRef);
        }
        else
        {
            // Decimal quantities use the DecimalQty unit. Pure and percent values use Pure, and
            // the per-share and share types use INRPerShare and Shares, all of which are declared
            // in CreateXMLBSSY and CreateXMLPLSY.
            if (datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative")
            {
                // Decimal quantities get DecimalQty. The if and else-if chain after it then tests
                // the other types.
                writer.WriteAttributeString("unitRef", "DecimalQty");
            }
            if (datatype.ToLower() == "pure" || datatype.ToLower() == "percent")
            {
                writer.WriteAttributeString("unitRef", "Pure");
            }
            else if (datatype.ToLower() == "pershare" || datatype.ToLower() == "persharenotnegative")
            {
                writer.WriteAttributeString("unitRef", "INRPerShare");
            }
            else if (datatype.ToLower() == "shares" || datatype.ToLower() == "sharesnotnegative")
            {
                writer.WriteAttributeString("unitRef", "Shares");
            }
        }
        if (datatype == "Date")
        {
            // Date values are reformatted through XmlDate.
            writer.WriteValue(XmlDate(Value));
        }
        else if (datatype.ToLower() == "percent" || datatype == "Pure")
        {
            // Percent and Pure values are stored as whole percentages and written as fractions
            // through XmlPercent.
            writer.WriteValue(XmlPercent(Value));
        }
        else if (datatype.ToLower() == "boolean")
        {
            // XBRL booleans must be lowercase, so "True" is written as "true".
            writer.WriteValue(Value.ToLower());
        }
        else
        {
            // Other types, including strings and already scaled amounts, are written as they
            // stand.
            writer.WriteValue(Value);
        }

        #region set footnote detail

        // Dates, booleans and text blocks get no footnote.
        if (datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative" || datatype.ToLower() == "decimal" ||
            datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "pershare" || datatype.ToLower() == "persharenotnegative" ||
            datatype.ToLower() == "shares" || datatype.ToLower() == "sharesnotnegative" || datatype.ToLower() == "pure" || datatype.ToLower() == "percent" ||
            datatype.ToLower() == "string"
            )
        {
            // Footnotes are looked up for every listed numeric or string type, whatever the parent
            // row id.
            if (sPid == "0" || sPid != "0")
            {
                // IsPre 0 and 1 both key the footnote on the fact's own year.
                if (IsPre == 0)
                {
                    SetfootnoteTable(TagID, ID.ToString(), sPid, Year);
                }
                else if (IsPre == 1)
                {
                    SetfootnoteTable(TagID, ID.ToString(), sPid, Year);
                }
                else if (IsPre == 2)
                {
                    // IsPre 2 marks a value stored against an earlier year. Its footnote is keyed
                    // one year on, so "2010-2011" is looked up as "2011-2012".
                    string pYear = Year.Substring(5, 4) + "-" + (Convert.ToInt16(Year.Substring(5, 4)) + 1).ToString();
                    SetfootnoteTable(TagID, ID.ToString(), sPid, pYear);
                }
            }
        }


        #endregion
        // Closes the fact after its footnote is queued, so the id passed as href belongs to this
        // fact.
        writer.WriteEndElement();
    }
    /// <summary>
    /// this method reads the footnote from database
    /// </summary>
    /// <param name="uCompID"></param>
    /// <param name="ClientId"></param>
    protected void GetFootNoteDetailFromDatabase(string uCompID, string ClientId)
    {
        // A local table keeps this call apart from the shared field hst.
        Hashtable hst = new Hashtable();
        // A new pending list for each document, so no footnote is carried over from another
        // document.
        dtFootNoteNew = new DataTable();
        dtFootNoteNew.Columns.Add("href", typeof(string));
        dtFootNoteNew.Columns.Add("Defail", typeof(string));
        hst.Clear();
        hst.Add("Action", "GetSYAllFootNoteDetail");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientId", ClientId);
        hst.Add("sFinYear", Session["FinYear"].ToString());

        // Standalone "0" is used when the session holds no mode.
        if (Session["IsConsolidated"] != null)
        {
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        }
        else
        {
            hst.Add("nIsConsolidate", "0");
        }
        // The whole result is kept; SetfootnoteTable filters it for each fact.
        dsFootNote = objMain.GetDataSet("spFootNote", CommandType.StoredProcedure, hst);
    }
    /// <summary>
    /// This method sets a row to the DataTable with all the foot note data 
    /// </summary>
    /// <param name="TagName"></param>
    /// <param name="href"></param>
    /// <param name="PId"></param>
    /// <param name="sFinYear"></param>
    protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear)
    {
        // Delegates with isPrevious false.
        SetfootnoteTable(TagName, href, PId, sFinYear, false);
    }

    /// <summary>
    /// Adds a footnote for the fact with id href when a note exists for this tag, parent row and
    /// year. Only the first match is used, and isPrevious is not read.
    /// </summary>
    protected void SetfootnoteTable(string TagID, string href, string PId, string sFinYear, bool isPrevious)
    {
        DataTable dt = dsFootNote.Tables[0];

        // The DataTable filter compares strings, so TagID, parent id and year must match the
        // stored text exactly.
        DataRow[] dr = dt.Select("TagID='" + TagID + "' And nPId='" + PId + "' And sFinYear='" + sFinYear + "'");
        if (dr.Length > 0)
        {
            DataRow drNote = dtFootNoteNew.NewRow();
            drNote["href"] = href;
            // Only the first matching note is taken when several exist.
            drNote["Defail"] = dr[0]["TagValue"].ToString();
            dtFootNoteNew.Rows.Add(drNote);
        }
    }
    /// <summary>
    /// this method converts the dates so that they are in a format(yyyy-mm-dd) required by XML
    /// </summary>
    /// <param name="cDate"></param>
    /// <returns></returns>
    protected string XmlDate(string cDate)
    {
        // Blank input returns "", which incaPrint then drops.
        if (cDate != "")
        {
            // Parsed by Convert.ToDateTime using the current culture and written as yyyy-MM-dd.
            return Convert.ToDateTime(cDate).ToString("yyyy-MM-dd");
        }
        return "";
    }
    /// <summary>
    /// this method converts percentage so that they are in a format(eg: 50 %=) required by XML
    /// </summary>
    /// <param name="cVal"></param>
    /// <returns></returns>
    protected string XmlPercent(string cVal)
    {
        string cPer;
        if (cVal != "")
        {
            try
            {
                // For example, "12.5" gives "0.125". A non-numeric value falls back to "0.00", and
                // so does a blank one.
                cPer = Convert.ToString(Convert.ToDecimal(cVal) / 100);
            }
            catch
            {
                cPer = "0.00";
            }
        }
        else
        {
            return "0.00";
        }
        return cPer;
    }
    /// <summary>
    /// Set Dimension Table
    /// </summary>
    protected void SetDimensionTable()
    {
        Hashtable hst = new Hashtable();
        // A new table for each document empties the set of written context ids.
        dtDimension = new DataTable();
        dtDimension.Columns.Add("Name", typeof(string));
    }
    /// <summary>
    /// Add Dimension Row to datatable
    /// </summary>
    /// <param name="sName"></param>
    protected bool AddRowDimension(string sName)
    {
        // Ids are compared as whole strings.
        DataRow[] drs = dtDimension.Select("Name='" + sName + "'");
        // On first sight the id is stored and true is returned, so the caller writes the context.
        // On later calls false is returned and the context is skipped.
        if (drs.Length == 0)
        {
            DataRow drFootNote = dtDimension.NewRow();
            drFootNote["Name"] = sName;
            dtDimension.Rows.Add(drFootNote);
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Builds the explicit-dimension part of a context id from every axis after row 0 (the table),
    /// for example "ClassesOfTangibleAssetsAxis_BrandsMember". As a side effect it resets AxisList
    /// and MemberList for CheckNotAll.
    /// </summary>
    protected string  MakeContext(DataTable AxisTable, DataSet dsRecord, int j)
    {
        string contextvalue="";
        AxisList = "";
        MemberList = "";
        // Row 0 of the axis table is the table element and is skipped.
        for (int i = 1; i < AxisTable.Rows.Count; i++)
        {
            // Pairs are joined without a separator. For example,
            // "ClassesOfTangibleAssetsAxis_MotorVehiclesMember" followed at once by
            // "CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis_GrossCarryingAmountMember".
            contextvalue=contextvalue+ AxisTable.Rows[i][0].ToString() + "_" + dsRecord.Tables[0].Rows[j][AxisTable.Rows[i][0].ToString()].ToString();
            AxisList = AxisList + AxisTable.Rows[i][0].ToString() + ",";
            // The same loop refills MemberList, which CheckNotAll reads for the facts that follow.
            MemberList = MemberList + dsRecord.Tables[0].Rows[j][AxisTable.Rows[i][0].ToString()].ToString() + ",";
        }
        return contextvalue ;
    }

    /// <summary>
    /// This joins the row's first column to every axis name, not the member of each axis.
    /// </summary>
    protected string MakeContextMember(DataTable AxisTable,DataSet dsRecord, int j)
    {
        string contextid = "";
        for (int i = 1; i < AxisTable.Rows.Count; i++)
        {
            contextid = contextid + AxisTable.Rows[i][0].ToString() + "_" + dsRecord.Tables[0].Rows[j][0].ToString();
        }
        return contextid ;
    }

    #region OnClickImage

    /// <summary>
    /// Sends the user to the error-check page.
    /// </summary>
    protected void btntxterror_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmCheckErrorsWithMCATool.aspx");
    }
    #endregion

}  // class Forms_frmSYReportTest
