using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Xml;

public partial class Forms_FrmReport : System.Web.UI.Page
{
    /// <summary>
    /// Data access helper used for every query, stored procedure call and the final download;
    /// ASP.NET creates a new page instance per request, so none of these fields keep values between
    /// postbacks.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter table shared by CheckFilingOver, DataWriteFromTable and btnGenReport_Click; each
    /// use clears it first, so no caller can rely on its contents after calling into another of
    /// those methods.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsCheckValidation objCheckValidation = new clsCheckValidation();
    /// <summary>
    /// Report type taken from the Id query value; "PL" selects the profit and loss output and any
    /// other value selects the balance sheet.
    /// </summary>
    string sXml = "";
    /// <summary>
    /// Rounding label read from tblMCA610000 by CreateXMLBS or CreateXMLPL and consulted by
    /// incaPrint when scaling Monetary values, so it has to be set before the first fact is
    /// written.
    /// </summary>
    string LevelOfRounding = "";
    /// <summary>
    /// SQL fragment of the form " and  a.nID not in(...) " built in btnGenReport_Click and appended
    /// to the structure queries of the table writers; an empty string excludes no element.
    /// </summary>
    string ParentChildList = "";
    /// <summary>
    /// Footnotes collected while facts are written, one row per fact id (href) with its note text
    /// (Defail); rebuilt by GetFootNoteDetailFromDatabase and emitted by
    /// DataWriteFromFootNoteTable.
    /// </summary>
    DataTable dtFootNoteNew;
    /// <summary>
    /// All stored footnotes for the company and client, loaded once per document and searched by
    /// SetfootnoteTable; it starts as an empty DataSet with no tables until
    /// GetFootNoteDetailFromDatabase fills it.
    /// </summary>
    DataSet dsFootNote = new DataSet();
    /// <summary>
    /// Helper for the workflow flagged by clsIMS2SD.isSDWorkFlow; it supplies the filing-limit
    /// result and the plan status.
    /// </summary>
    clsIMS2SD ims2sd = new clsIMS2SD();
    /// <summary>
    /// Returns true when the limit on generated instance documents has been reached, and in that
    /// case may also make trMessage visible with a message. In the clsIMS2SD.isSDWorkFlow case the
    /// answer comes from SDCheckFilingOver and the message appears only while the plan status is
    /// ACTIVE; otherwise the count from spCIN is compared with the registered total. A true result
    /// makes btnGenReport_Click skip the spCIN Set call and produce a truncated document unless a
    /// lock row already exists.
    /// </summary>
    protected bool CheckFilingOver()
    {
        if (clsIMS2SD.isSDWorkFlow)
        {
            // The flag, the allowed maximum and the filed count all come from this one call; only
            // the flag decides the return value, and the filed count is quoted in the message.
            clsIMS2SD.getReturnCountResult getReturnCountResultFromSD = ims2sd.SDCheckFilingOver();
            bool sdCheckFilingOverFlag = getReturnCountResultFromSD.FilingOver;
            int maximumAllowdReturns = getReturnCountResultFromSD.MaxAllowedReturns;
            int noOfFiledReturns = getReturnCountResultFromSD.NoOfFiledReturns;

            // For any plan status other than ACTIVE the message is suppressed, but the flag is
            // still returned unchanged; btnGenReport_Click separately forces the truncated output
            // when the plan is not ACTIVE.
            if (sdCheckFilingOverFlag == true && ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
            {
                trMessage.Visible = true;
                // The message quotes the count with singular or plural wording and is shown
                // through Literal1 inside trMessage.
                this.Literal1.Text = "You cannot create more than " + noOfFiledReturns + " " + (noOfFiledReturns == 1 ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product.<br/>";
            }
            return sdCheckFilingOverFlag;
        }

        short nNumberofRecords = 0;

        // Non-SD path: spCIN with Action GetCount returns, in the first cell of its first table,
        // the number of documents already recorded for this company, client and year.
        hst.Clear();
        hst.Add("Action", "GetCount");
        hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet ds = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        
        // The count is parsed as a 16-bit integer and compared with the total allowed for the
        // registered product and key held in Session.
        nNumberofRecords = Convert.ToInt16(ds.Tables[0].Rows[0][0].ToString());
        // Reaching the limit counts as over: with an allowance of 5 and a count of 5 the method
        // returns true.
        if (nNumberofRecords >= clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
        {
            // Unregistered installations get no message but still return true here, which leads
            // btnGenReport_Click to produce the truncated document.
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) != "Unregister")
            {
                trMessage.Visible = true;
                this.Literal1.Text = "You cannot create more than " + nNumberofRecords + " " + (nNumberofRecords == 1 ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product.<br/>";
            }
            
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Returns true when spCIN with Action Get finds any row for the company, client, year and
    /// standalone/consolidated flag in Session. btnGenReport_Click treats a true result as
    /// permission for the full document regardless of the filing limit, and its Set action goes to
    /// the same procedure with the same keys.
    /// </summary>
    protected bool CheckCINLock()
    {
        bool bCINLockFlag=false;
        Hashtable ht = new Hashtable();

        ht.Clear();
        ht.Add("Action", "Get");
        ht.Add("uCompID", new Guid(Session["CompID"].ToString()));
        ht.Add("nClientId", Session["ClientId"].ToString());
        ht.Add("sFinYear", Session["FinYear"].ToString());
        ht.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet ds = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, ht);

        if (ds.Tables[0].Rows.Count > 0)
            bCINLockFlag = true;

        return bCINLockFlag;
    }
    /// <summary>
    /// Guards the session and, on the first load only, signals a locked or over-limit state to the
    /// client script, fills the validation repeater and sets the heading from the Id query value.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without CompID the page only writes a script that opens the default page in the parent
        // frame; nothing else on this load runs.
        if (this.Session["CompID"] == null)
        {
            this.Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            if (this.Session["ClientId"] == null)
            {
                // Response.Redirect ends the request, so neither the grid nor the heading is built
                // until a client has been selected.
                this.Response.Redirect("frmSelectClientMaster.aspx");
            }
            else
            {
                if (!this.IsPostBack)
                {
                    // The lock check runs first; CheckFilingOver is only consulted, and its
                    // message only possibly shown, when no lock row exists.
                    if (CheckCINLock())
                    {
                        // Both outcomes register the same setcinLocked call for the browser; the
                        // server re-checks both conditions itself when the generate button is
                        // clicked.
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
                    }
                    else
                    {
                        if (CheckFilingOver())
                        {
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
                        }
                    }

                    // The grid is bound on every first load, whatever the lock state turned out to
                    // be.
                    BindGrid();
                    // Without an Id the generate button is hidden, since btnGenReport_Click needs
                    // that value to choose the report.
                    if (Request.QueryString["Id"] != null)
                    {
                        btnGenReport.Visible = true;
                        sXml = Request.QueryString["Id"].ToString();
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
        }
    }
    /// <summary>
    /// Writes the balance sheet instance to
    /// attachments/BS_&lt;year&gt;_&lt;CIN&gt;&lt;SessionID&gt;.xml and sends it as a download. It
    /// reads the general information row for the current year, decides whether a prior year exists,
    /// writes contexts and units and the general facts, then either a notice comment (ISRegistered
    /// false) or every configured balance sheet form, and finally the footnote links. If no general
    /// information row exists for the year it returns without creating a file.
    /// </summary>
    protected void CreateXMLBS(bool ISRegistered)
    {
        String ClientId = Session["ClientId"].ToString();
        String uCompID = Session["CompID"].ToString();
        bool bIsFirstYear = false;
        // WHERE fragment restricting queries to the session year, e.g. " (sFinYear='2011-2012')";
        // it may be widened to the prior year below and is passed on to every table writer.
        string YearShow = " (sFinYear='" + Session["FinYear"].ToString() + "')";
        // Only the start date is taken from this row; it is compared with the incorporation date
        // to decide whether the company has a prior year to report.
        DataSet irs = objMain.GetDataSet("select * from  dbo.tblMCA610000 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);
        if (irs.Tables[0].Rows.Count == 0)
        {
            return;
        }
        String DateOfStartOfReportingPeriod = irs.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        // This joined row set is the source of every general fact written below, such as
        // sCompanyName, sCIN, sPermanentAccountNo, FullAddress and dDateofIncorporation.
        irs = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and "
            + YearShow + " ORDER BY sFinYear desc ");
        if (irs.Tables[0].Rows.Count == 0)
        {
            return;
        }
        String dDateofIncorporation = irs.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
        // The two dates are compared as the strings read from the rows, so the first year is
        // detected only when both render identically.
        bIsFirstYear = (dDateofIncorporation == DateOfStartOfReportingPeriod);

        // For a later year the filter covers the prior and current years: "2011-2012" gives "
        // (sFinYear='2010-2011' or sFinYear='2011-2012')". The join is re-read newest first, so
        // row 0 is the current year and row 1 the prior year.
        if (bIsFirstYear == false)
        {
            YearShow = " (sFinYear='" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1).ToString()
                + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1).ToString()
                + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            irs = objMain.GetDataSet("select * from  dbo.tblMCA610000 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);
            irs = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "' AND "
                            + YearShow + " ORDER BY sFinYear desc ");
            // With no prior-year row the document falls back to the first-year layout, but
            // YearShow stays widened for the table writers called later.
            if (irs.Tables[0].Rows.Count < 2)
            {
                bIsFirstYear = true;
            }
        }
        //Below function is to get all the details from database for footnote 
        GetFootNoteDetailFromDatabase(uCompID, ClientId);
        // The rounding level is stored in the field before any fact is written, because incaPrint
        // reads it for every Monetary value.
        LevelOfRounding = irs.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        string sCIN = irs.Tables[0].Rows[0]["sCIN"].ToString();
        // Last four characters of the year label, e.g. "2011-2012" gives "2012"; it is used in
        // context ids and file names.
        string sFinYear = irs.Tables[0].Rows[0]["sFinYear"].ToString().Substring(5, 4);
        string sFinYearPre = "";
        string sFinYearPre2 = "";
        // Both statement-type labels decide which of two alternative tables the form loop writes.
        string TypeofCashFlowStatement = irs.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
        String TypeofBalancesheet = irs.Tables[0].Rows[0]["TypeofBalancesheet"].ToString();
        // The attachments folder under the application root is created when missing, before the
        // writer opens a file in it.
        string MappedPath = Server.MapPath("~");
        if (!Directory.Exists(MappedPath + "/attachments"))
            Directory.CreateDirectory(MappedPath + "/attachments");
        // SessionID in the name keeps files from different sessions apart; DownloadTemplate later
        // serves this same name.
        String filePath = Server.MapPath("../attachments/BS_" + sFinYear + "_" + sCIN + Session.SessionID + ".xml");
        XmlTextWriter writer = null;
        try
        {
            writer = new XmlTextWriter(filePath, System.Text.Encoding.UTF8);
        }
        catch
        {
            // If the file cannot be opened, the user is redirected to the message page with the
            // encoded AccessPermission key and nothing is written.
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }

        writer.WriteStartDocument();
        // Writes an XML comment carrying the version name from clsVersion ahead of the root
        // element.
        writer.WriteComment("Contoso Systems *dalsaNex - " + clsVersion.GetVersionName());
        // Root element; every prefix used later is declared here as a plain xmlns attribute so the
        // prefixed element and attribute names written below resolve in the output.
        writer.WriteStartElement("xbrli:xbrl");

        writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        writer.WriteAttributeString("xmlns:in-gaap-ci", "http://www.xbrl.org/in/2011-03-31/in-gaap-ci");
        writer.WriteAttributeString("xmlns:in-gaap-ci-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-ci-roles");
        writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        writer.WriteAttributeString("xmlns:in-ca", "http://www.xbrl.org/in/2011-03-31/in-ca");
        writer.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");
        writer.WriteAttributeString("xmlns:in-gaap", "http://www.xbrl.org/in/2011-03-31/in-gaap");
        writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        writer.WriteAttributeString("xmlns:in-ca-types", "http://www.xbrl.org/in/2011-03-31/in-ca-types");
        writer.WriteAttributeString("xmlns:in-ca-roles", "http://www.xbrl.org/in/2011-03-31/in-ca-roles");
        writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");


        // The schema reference to the taxonomy entry point comes first among the root's children,
        // ahead of any context, as XBRL instances require.
        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2011/08/27/Taxonomy/CnI/ci/in-gaap-ci-2011-03-31.xsd");
        writer.WriteEndElement();
        #region Write Body Context
        // Year suffix of the prior row for prior-year contexts, e.g. "2010-2011" gives "2011".
        if (irs.Tables[0].Rows.Count > 1)
        {
            sFinYearPre = irs.Tables[0].Rows[1]["sFinYear"].ToString().Substring(5, 4);
        }

        // sFinYearPre2 is one year before the current year in the first-year case and two years
        // before otherwise, so for 2012 it is 2011 or 2010; only the non-first-year case writes a
        // context with it.
        if (bIsFirstYear)
        {
            sFinYearPre2 = (Convert.ToInt32(sFinYear) - 1).ToString();
        }
        else
        {
            sFinYearPre2 = ((Convert.ToInt32(sFinYear) - 2)).ToString();
        }
        // Contexts: an instant I<year> and a duration D<year> for each reported year, plus an
        // opening instant. For current year 2012 with a prior year this writes I2011, I2012,
        // D2011, D2012 and I2010; a first-year document has only I2012 and D2012. incaPrint builds
        // contextRef values that must match these ids.
        if (!bIsFirstYear)
        {
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "I" + sFinYearPre);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            // The prior-year instant uses row 1's end date; these prior contexts are written only
            // outside the first-year case, where a second row is guaranteed.
            writer.WriteElementString("xbrli:instant", XmlDate(irs.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I" + sFinYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(sCIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:instant", XmlDate(irs.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();
        if (!bIsFirstYear)
        {
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "D" + sFinYearPre);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            writer.WriteElementString("xbrli:startDate", XmlDate(irs.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
            writer.WriteElementString("xbrli:endDate", XmlDate(irs.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + sFinYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(sCIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(irs.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(irs.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();
        // The opening instant is the day before the prior period starts, e.g. a prior start of 1
        // April 2010 gives 2010-03-31 under id I2010; the two-row companion-column path in
        // DataWriteFromTable writes its earliest balances against it.
        if (!bIsFirstYear)
        {
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "I" + sFinYearPre2);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            if (bIsFirstYear)
            {
                writer.WriteElementString("xbrli:instant", XmlDate(System.Convert.ToString(System.Convert.ToDateTime(irs.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()).AddDays(-1))));
            }
            else
            {
                writer.WriteElementString("xbrli:instant", XmlDate(System.Convert.ToString(System.Convert.ToDateTime(irs.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()).AddDays(-1))));
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        // Units: INR always, then one unit per distinct non-INR subsidiary currency, then
        // per-share, shares, pure and the three num: units; facts refer to these ids through
        // unitRef.
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "INR");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();

        // Currencies come from the subsidiaries table for the same consolidation flag and year
        // filter; INR, compared after trimming and upper-casing, is left out because it is already
        // declared. Each code serves both as unit id and as the iso4217 measure.
        DataSet dsRCos = objMain.GetDataSet("select DISTINCT ReportingCurrencyOfSubsidiary from dbo.tblMCA401300_DetailsOfSubsidiaries WHERE nIsConsolidate ='" + Session["IsConsolidated"].ToString() + "' and nClientId=" + Session["ClientId"].ToString()
            + " AND uCompID='" + Session["CompId"].ToString() + "' And " + YearShow + " And UPPER(LTRIM(RTRIM(ReportingCurrencyOfSubsidiary))) != 'INR' ");
        foreach (DataRow dtr in dsRCos.Tables[0].Rows)
        {
            writer.WriteStartElement("xbrli:unit");
            writer.WriteAttributeString("id", dtr["ReportingCurrencyOfSubsidiary"].ToString());
            writer.WriteElementString("xbrli:measure", "iso4217:" + dtr["ReportingCurrencyOfSubsidiary"].ToString());
            writer.WriteEndElement();
        }
        writer.WriteStartElement("xbrli:unit");
        // INRPerShare is a divide unit, INR over shares, and is the unit incaPrint gives to
        // perShare facts.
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
        #endregion
        #region Write Body Data
        // Fact counter shared by reference through every writer below; each written fact
        // increments it and takes TAG<n> as its id, so ids are unique in the document and footnote
        // locators can point at them.
        long ID = 0;
        // General facts in the in-ca namespace, all against the current duration context; empty
        // values are skipped by incaPrint without using up an id.
        incaPrint("NameOfCompany", ref ID, "D" + sFinYear, irs.Tables[0].Rows[0]["sCompanyName"].ToString(), ref writer);
        incaPrint("CorporateIdentityNumber", ref ID, "D" + sFinYear, sCIN, ref writer);
        incaPrint("TypeOfIndustry", ref ID, "D" + sFinYear, irs.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref writer);
        incaPrint("PeriodCoveredByFinancialStatements", ref ID, "D" + sFinYear,
                                     irs.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
        incaPrint("DateOfStartOfReportingPeriod", ref ID, "D" + sFinYear,
                                    XmlDate(irs.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
        incaPrint("DateOfEndOfReportingPeriod", ref ID, "D" + sFinYear,
                                 XmlDate(irs.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref writer);


        // Prior-year period facts use the D context of the second row and are written only when
        // that row was read.
        if (irs.Tables[0].Rows.Count > 1)
        {
            incaPrint("PeriodCoveredByFinancialStatements", ref ID, "D" + sFinYearPre,
                                      irs.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
            incaPrint("DateOfStartOfReportingPeriod", ref ID, "D" + sFinYearPre,
                                       XmlDate(irs.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
            incaPrint("DateOfEndOfReportingPeriod", ref ID, "D" + sFinYearPre,
                                       XmlDate(irs.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        }
        incaPrint("LevelOfRoundingUsedInFinancialStatements", ref ID, "D" + sFinYear,
                                irs.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref writer);
        incaPrint("TypeOfBalanceSheet", ref ID, "D" + sFinYear, irs.Tables[0].Rows[0]["TypeOfBalanceSheet"].ToString(), ref writer);
        incaPrint("TypeOfCashFlowStatement", ref ID, "D" + sFinYear, irs.Tables[0].Rows[0]["TypeOfCashFlowStatement"].ToString(), ref writer);

        // A session value of "0" means standalone; any other value is reported as Consolidated.
        incaPrint("NatureOfReportStandaloneConsolidated", ref ID, "D" + sFinYear, Session["IsConsolidated"].ToString() == "0" ? "Standalone" : "Consolidated", ref writer);
        incaPrint("ContentOfReport", ref ID, "D" + sFinYear, "Balance Sheet", ref writer);
        incaPrint("DescriptionOfPresentationCurrency", ref ID, "D" + sFinYear, "INR", ref writer);
        // Entity details such as PAN, address, meeting date, SRN and register closure dates are
        // written only for standalone reports.
        if (Session["IsConsolidated"].ToString() == "0")
        {
            incaPrint("PermanentAccountNumberOfEntity", ref ID, "D" + sFinYear,
                     irs.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref writer);
            incaPrint("AddressOfRegisteredOfficeOfCompany", ref ID, "D" + sFinYear,
                     irs.Tables[0].Rows[0]["FullAddress"].ToString(), ref writer);
            incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref ID, "D" + sFinYear,
                   XmlDate(irs.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer);
            incaPrint("SRNOfForm66", ref ID, "D" + sFinYear,
                  (irs.Tables[0].Rows[0]["SRNOfForm66"].ToString()), ref writer);
            incaPrint("DateFromWhichRegisterOfMembersRemainedClosed", ref ID, "D" + sFinYear,
                   XmlDate(irs.Tables[0].Rows[0]["DateFromWhichRegisterOfMembersRemainedClosed"].ToString()), ref writer);
            incaPrint("DateTillWhichRegisterOfMembersRemainedClosed", ref ID, "D" + sFinYear,
                   XmlDate(irs.Tables[0].Rows[0]["DateTillWhichRegisterOfMembersRemainedClosed"].ToString()), ref writer);

        }

        #region Write Body from the custom form list for Balance Sheet
        // When not registered, a notice comment replaces all form data; the footnote step below
        // still runs but finds no collected notes, because the short incaPrint overload used so
        // far never records footnotes.
        if (ISRegistered == false)
        {
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
        }
        else
        {
            // spCustomReportlist with Action GetFormListCustom and ReportType BS returns the forms
            // to include, each with a TableName and a FormID.
            Hashtable hstable = new Hashtable();
            hstable.Clear();
            hstable.Add("Action", "GetFormListCustom");
            hstable.Add("ReportType", "BS");
            hstable.Add("CompId", new Guid(Session["CompID"].ToString()));
            hstable.Add("ClientId", Session["ClientId"].ToString());
            hstable.Add("FinYear", Session["FinYear"].ToString());
            hstable.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            DataSet dsForms = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, hstable);
            if (dsForms.Tables[0].Rows.Count > 0)
            {
                // Forms are written in the order the procedure returns them, so each form's facts
                // appear together in the document.
                for (int i = 0; i <= dsForms.Tables[0].Rows.Count - 1; i++)
                {

                    // The general information table and the principal products tuple are skipped
                    // here; the first is already written above and the second is written only by
                    // CreateXMLPL.
                    if (dsForms.Tables[0].Rows[i]["TableName"].ToString() != "tblMCA610000" && dsForms.Tables[0].Rows[i]["TableName"].ToString() != "tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract")
                    {
                        // Routing: names with an underscore after the first character that are not
                        // _Part tables, plus the listed views, are tuple tables written per
                        // record; the statement tables are chosen by format; everything else is a
                        // flat form. For example tblMCA401300_DetailsOfSubsidiaries goes to the
                        // tuple writer, while a name containing _Part goes to DataWriteFromTable.
                        if ((dsForms.Tables[0].Rows[i]["TableName"].ToString().IndexOf("_") > 0 && dsForms.Tables[0].Rows[i]["TableName"].ToString().IndexOf("_Part") == -1) || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector630000" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector640000" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwAuditor" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector402300" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwDetailsofamountandnatureofrelatedpartytransactions")
                        {
                            // The related party amounts table and view are not written at top
                            // level; DataWriteFromTupleTable nests the view's records inside each
                            // related party transaction record instead.
                            if (dsForms.Tables[0].Rows[i]["TableName"].ToString() != "tblMCA401000_Detailsofamountandnatureofrelatedpartytransactions" && dsForms.Tables[0].Rows[i]["TableName"].ToString() != "vwDetailsofamountandnatureofrelatedpartytransactions")
                            {
                                DataWriteFromTupleTable(dsForms.Tables[0].Rows[i]["TableName"].ToString(), dsForms.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompID, ref ID, ref writer, YearShow);
                            }
                        }
                        else if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100000" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100010")
                        {
                            // Only the balance sheet table matching TypeofBalancesheet, compared
                            // in lower case, is written; the other table of the pair is dropped.
                            if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100000" && TypeofBalancesheet.ToLower() == "sources and application of funds [vertical format]")
                            {
                                DataWriteFromTable("tblMCA100000", "100000", ClientId, uCompID, ref ID, ref writer, YearShow);
                            }
                            else if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100010" && TypeofBalancesheet.ToLower() == "total assets and liabilities [horizontal format]")
                            {
                                DataWriteFromTable("tblMCA100010", "100010", ClientId, uCompID, ref ID, ref writer, YearShow);
                            }
                        }
                        else if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010")
                        {
                            // Cash flow: tblMCA300010 is written only for exactly "Direct Method",
                            // compared case-sensitively, and tblMCA300000 for any other value.
                            if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010" && TypeofCashFlowStatement == "Direct Method")
                            {
                                DataWriteFromTable("tblMCA300010", "300010", ClientId, uCompID, ref ID, ref writer, YearShow);
                            }
                            else if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" && TypeofCashFlowStatement != "Direct Method")
                            {
                                DataWriteFromTable("tblMCA300000", "300000", ClientId, uCompID, ref ID, ref writer, YearShow);
                            }
                        }
                        else
                        {
                            // Every remaining table, including _Part tables and names without an
                            // underscore, is written as a flat form keyed by the row's FormID.
                            DataWriteFromTable(dsForms.Tables[0].Rows[i]["TableName"].ToString(), dsForms.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompID, ref ID, ref writer, YearShow);
                        }

                    }
                }
            }
        }
        #endregion
        #region  Data Write From Footnote Table
        // Footnotes collected by incaPrint during all the writes above are emitted last, after
        // every fact.
        DataWriteFromFootNoteTable(ref writer);
        #endregion

        // WriteEndDocument closes every element still open, including the root.
        writer.WriteEndDocument();

        // Closing flushes the file to disk before DownloadTemplate reads it.
        writer.Close();

        // Served under a name without the session id, with STD or CON for the consolidation flag,
        // e.g. BS_2012_STD_<CIN>.xml.
        objMain.DownloadTemplate("BS_" + sFinYear + "_" + sCIN + Session.SessionID + ".xml",
            "BS_" + sFinYear + "_" + (Session["IsConsolidated"].ToString() == "0" ? "STD" : "CON")
            + "_" + sCIN + ".xml");
        #endregion
    }
    /// <summary>
    /// Profit and loss counterpart of CreateXMLBS with the same year detection, contexts and fact
    /// writing. It differs in that the year suffix comes from the session year, no subsidiary
    /// currency units are declared, the general facts include TypeOfIncomeStatement, the principal
    /// products tuple is written for standalone reports whatever ISRegistered is, and the statement
    /// table is chosen by TypeOfIncomeStatement. The file is
    /// PL_&lt;year&gt;_&lt;CIN&gt;&lt;SessionID&gt;.xml.
    /// </summary>
    protected void CreateXMLPL(bool ISRegistered)
    {
        String ClientId = Session["ClientId"].ToString();
        String uCompID = Session["CompID"].ToString();
        bool bIsFirstYear = false;
        string YearShow = " (sFinYear='" + Session["FinYear"].ToString() + "')";
        DataSet irs = objMain.GetDataSet("select * from  dbo.tblMCA610000 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);
        if (irs.Tables[0].Rows.Count == 0)
        {
            return;
        }
        String DateOfStartOfReportingPeriod = irs.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        irs = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and "
            + YearShow + " ORDER BY sFinYear desc ");
        if (irs.Tables[0].Rows.Count == 0)
        {
            return;
        }
        String dDateofIncorporation = irs.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
        bIsFirstYear = (dDateofIncorporation == DateOfStartOfReportingPeriod);

        if (bIsFirstYear == false)
        {
            // Same widening as the balance sheet: "2011-2012" becomes the pair 2010-2011 and
            // 2011-2012, and the join is re-read newest first.
            YearShow = " (sFinYear='" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1).ToString()
                + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1).ToString()
                + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            irs = objMain.GetDataSet("select * from  dbo.tblMCA610000 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);
            irs = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and "
                            + YearShow + " ORDER BY sFinYear desc ");
            if (irs.Tables[0].Rows.Count < 2)
            {
                bIsFirstYear = true;
            }
        }
        GetFootNoteDetailFromDatabase(uCompID, ClientId);
        LevelOfRounding = irs.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        string sCIN = irs.Tables[0].Rows[0]["sCIN"].ToString();
        // Taken from Session rather than from row 0, e.g. "2011-2012" gives "2012".
        string sFinYear = Session["FinYear"].ToString().Substring(5, 4);
        string sFinYearPre = "";
        string sFinYearPre2 = "";
        // Decides in the form loop whether tblMCA200000 or tblMCA200010 is written.
        String TypeOfIncomeStatement = irs.Tables[0].Rows[0]["TypeOfIncomeStatement"].ToString();
        string MappedPath = Server.MapPath("~");
        if (!Directory.Exists(MappedPath + "/attachments"))
            Directory.CreateDirectory(MappedPath + "/attachments");
        String filePath = Server.MapPath("../attachments/PL_" + sFinYear + "_" + sCIN + Session.SessionID + ".xml"); ;
        XmlTextWriter writer = null;
        try
        {
            writer = new XmlTextWriter(filePath, System.Text.Encoding.UTF8);
        }
        catch
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }
        writer.WriteStartDocument();
        writer.WriteComment("Contoso Systems *dalsaNex - " + clsVersion.GetVersionName());
        writer.WriteStartElement("xbrli:xbrl");
        writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        writer.WriteAttributeString("xmlns:in-gaap-ci", "http://www.xbrl.org/in/2011-03-31/in-gaap-ci");
        writer.WriteAttributeString("xmlns:in-gaap-ci-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-ci-roles");
        writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        writer.WriteAttributeString("xmlns:in-ca", "http://www.xbrl.org/in/2011-03-31/in-ca");
        writer.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");
        writer.WriteAttributeString("xmlns:in-gaap", "http://www.xbrl.org/in/2011-03-31/in-gaap");
        writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        writer.WriteAttributeString("xmlns:in-ca-types", "http://www.xbrl.org/in/2011-03-31/in-ca-types");
        writer.WriteAttributeString("xmlns:in-ca-roles", "http://www.xbrl.org/in/2011-03-31/in-ca-roles");
        writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");


        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2011/08/27/Taxonomy/CnI/ci/in-gaap-ci-2011-03-31.xsd");
        writer.WriteEndElement();
        #region Write Body Context
        if (irs.Tables[0].Rows.Count > 1)
        {
            sFinYearPre = irs.Tables[0].Rows[1]["sFinYear"].ToString().Substring(5, 4);
        }
        if (bIsFirstYear)
        {
            sFinYearPre2 = (Convert.ToInt32(sFinYear) - 1).ToString();
        }
        else
        {
            sFinYearPre2 = ((Convert.ToInt32(sFinYear) - 2)).ToString();
        }
        if (bIsFirstYear == false)
        {
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "I" + sFinYearPre);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            writer.WriteElementString("xbrli:instant", XmlDate(irs.Tables[0].Rows[1]["DateOfendofReportingPeriod"].ToString()));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }


        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I" + sFinYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(sCIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:instant", XmlDate(irs.Tables[0].Rows[0]["DateOfendofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();
        if (bIsFirstYear == false)
        {
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "D" + sFinYearPre);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            writer.WriteElementString("xbrli:startDate", XmlDate(irs.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
            writer.WriteElementString("xbrli:endDate", XmlDate(irs.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + sFinYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(sCIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(irs.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(irs.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();
        if (bIsFirstYear == false)
        {
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "I" + sFinYearPre2);
            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(sCIN);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:period");
            if (bIsFirstYear)
            {
                writer.WriteElementString("xbrli:instant", XmlDate(System.Convert.ToString(System.Convert.ToDateTime(irs.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()).AddDays(-1))));
            }
            else
            {
                writer.WriteElementString("xbrli:instant", XmlDate(System.Convert.ToString(System.Convert.ToDateTime(irs.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()).AddDays(-1))));
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        // Unlike CreateXMLBS, no units for subsidiary reporting currencies are declared here.
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "INR");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();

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
        #endregion
        #region Write Body Data
        long ID = 0;
        // General facts mirror the balance sheet, with ContentOfReport set to the profit and loss
        // label and TypeOfIncomeStatement in place of the balance sheet and cash flow types.
        incaPrint("NameOfCompany", ref ID, "D" + sFinYear, irs.Tables[0].Rows[0]["sCompanyName"].ToString(), ref writer);
        incaPrint("CorporateIdentityNumber", ref ID, "D" + sFinYear, sCIN, ref writer);
        incaPrint("TypeOfIndustry", ref ID, "D" + sFinYear, irs.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref writer);
        incaPrint("PeriodCoveredByFinancialStatements", ref ID, "D" + sFinYear,
                                     irs.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
        incaPrint("DateOfStartOfReportingPeriod", ref ID, "D" + sFinYear,
                                    XmlDate(irs.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
        incaPrint("DateOfEndOfReportingPeriod", ref ID, "D" + sFinYear,
                                 XmlDate(irs.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref writer);

        incaPrint("NatureOfReportStandaloneConsolidated", ref ID, "D" + sFinYear, Session["IsConsolidated"].ToString() == "0" ? "Standalone" : "Consolidated", ref writer);
        incaPrint("ContentOfReport", ref ID, "D" + sFinYear, "Profit and Loss Statement", ref writer);
        incaPrint("LevelOfRoundingUsedInFinancialStatements", ref ID, "D" + sFinYear,
                                irs.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref writer);
        incaPrint("TypeOfIncomeStatement", ref ID, "D" + sFinYear,
                                irs.Tables[0].Rows[0]["TypeOfIncomeStatement"].ToString(), ref writer);
        incaPrint("DescriptionOfPresentationCurrency", ref ID, "D" + sFinYear, "INR", ref writer);

        if (Session["IsConsolidated"].ToString() == "0")
        {
            incaPrint("PermanentAccountNumberOfEntity", ref ID, "D" + sFinYear,
                     irs.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref writer);
            incaPrint("AddressOfRegisteredOfficeOfCompany", ref ID, "D" + sFinYear,
                     irs.Tables[0].Rows[0]["FullAddress"].ToString(), ref writer);
            incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref ID, "D" + sFinYear,
                   XmlDate(irs.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer);
        }
        // Prior-year period facts come after the standalone block here, which only changes their
        // position and ids in the output.
        if (irs.Tables[0].Rows.Count > 1)
        {
            incaPrint("PeriodCoveredByFinancialStatements", ref ID, "D" + sFinYearPre,
                                      irs.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
            incaPrint("DateOfStartOfReportingPeriod", ref ID, "D" + sFinYearPre,
                                       XmlDate(irs.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
            incaPrint("DateOfEndOfReportingPeriod", ref ID, "D" + sFinYearPre,
                                       XmlDate(irs.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        }
        // For standalone reports the principal products tuple is written here, before and
        // independent of the registration check; the form loop below skips that table.
        if (Session["IsConsolidated"].ToString() == "0")
        {
            DataWriteFromTupleTable("tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract", "610000", ClientId, uCompID, ref ID, ref writer, YearShow);
        }
        #region Write Body from the custom form list for profit and loss
        if (ISRegistered == false)
        {
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
        }
        else
        {
            Hashtable hstable = new Hashtable();
            hstable.Clear();
            hstable.Add("Action", "GetFormListCustom");
            hstable.Add("ReportType", "PL");
            hstable.Add("CompId", new Guid(Session["CompID"].ToString()));
            hstable.Add("ClientId", Session["ClientId"].ToString());
            hstable.Add("FinYear", Session["FinYear"].ToString());
            hstable.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            DataSet dsForms = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, hstable);
            if (dsForms.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= dsForms.Tables[0].Rows.Count - 1; i++)
                {
                    if (dsForms.Tables[0].Rows[i]["TableName"].ToString() != "tblMCA610000" && dsForms.Tables[0].Rows[i]["TableName"].ToString() != "tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract")
                    {
                        // Same routing as the balance sheet, except that the related party amounts
                        // table is not excluded here and, having an underscore, goes to the tuple
                        // writer like other underscore tables.
                        if ((dsForms.Tables[0].Rows[i]["TableName"].ToString().IndexOf("_") > 0 && dsForms.Tables[0].Rows[i]["TableName"].ToString().IndexOf("_Part") == -1) || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector630000" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector640000" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwAuditor" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector402300")
                        {
                            DataWriteFromTupleTable(dsForms.Tables[0].Rows[i]["TableName"].ToString(), dsForms.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompID, ref ID, ref writer, YearShow);
                        }
                        else if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200000" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200010")
                        {
                            // Income statement table chosen by TypeOfIncomeStatement: "main" in
                            // any case selects tblMCA200000, anything else tblMCA200010.
                            if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200000" && TypeOfIncomeStatement.ToLower() == "main")
                            {
                                DataWriteFromTable("tblMCA200000", "200000", ClientId, uCompID, ref ID, ref writer, YearShow);
                            }
                            else if (dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200010" && TypeOfIncomeStatement.ToLower() != "main")
                            {
                                DataWriteFromTable("tblMCA200010", "200010", ClientId, uCompID, ref ID, ref writer, YearShow);
                            }
                        }
                        else
                        {
                            DataWriteFromTable(dsForms.Tables[0].Rows[i]["TableName"].ToString(), dsForms.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompID, ref ID, ref writer, YearShow);
                        }
                    }
                }
            }
        }
        #endregion
        DataWriteFromFootNoteTable(ref writer);
        #endregion

        writer.WriteEndDocument();

        writer.Close();

        // Download name, e.g. PL_2012_CON_<CIN>.xml for a consolidated report.
        objMain.DownloadTemplate("PL_" + sFinYear + "_" + sCIN + Session.SessionID + ".xml",
            "PL_" + sFinYear + "_" + (Session["IsConsolidated"].ToString() == "0" ? "STD" : "CON") + "_" + sCIN + ".xml");

    }
    /// <summary>
    /// Writes the facts of a flat form table that holds one record per year. It reads the table's
    /// rows for the session company, client, consolidation flag and YearShow, newest first, plus
    /// the element definitions for the form from tblMCAStracture, then emits each defined element
    /// through incaPrint for one or two years depending on how many rows came back. Any other row
    /// count writes nothing.
    /// </summary>
    protected void DataWriteFromTable(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {

        // The consolidation flag defaults to "0", standalone, when the session has none.
        string sIsConsolidated = "0";
        if (Session["IsConsolidated"] != null)
            sIsConsolidated = Session["IsConsolidated"].ToString();
        // The flag is compared as text; rows come newest year first, so row 0 is the current year
        // whenever two rows return.
        DataSet BS = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + sIsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " order by sFinYear desc");
        if (BS.Tables[0].Rows.Count > 0)
        {
            if (BS.Tables[0].Rows.Count == 1)
            {
                // Structure query: elements of this form and table, excluding abstract and
                // na-typed rows unless enumerated or a text block, hidden rows and anything in
                // ParentChildList. Definitions whose FieldName is Name plus P are removed as
                // separate rows; instead PreYear is 1 on the base definition when such a companion
                // exists, telling the loop to read the <FieldName>P column too.
                DataSet BSML = objMain.GetDataSet("SELECT A.*,case when C.Name IS null then 0 else 1 end  as 'PreYear' FROM   " +
                    "tblMCAStracture AS A left join (select * From tblMCAStracture where FieldName=Name + 'P') as C on A.Name=c.Name and a.FormName=c.FormName " +
                    "WHERE NOT EXISTS(select * From tblMCAStracture AS B where B.FieldName=B.Name + 'P' AND A.nID=B.nID) " +
                    "and A.FormName='" + FormName + "' and A.TableName='" + TableName + "' and A.ElementType<>'Abstract' and " +
                    "(A.datatype<>'na' or A.ElementType='Enumerated' or CHARINDEX('[text block]',A.label,0)>0)  and A.DisplayinReport =1 " + ParentChildList + " order by a.nID");
                // Definitions are processed in nID order, which fixes the order of facts in the
                // output.
                for (int index = 0; index < BSML.Tables[0].Rows.Count; index++)
                {
                    try
                    {
                        string sVal = "";
                        // Text blocks are fetched from spRunQuery with GetTextBlockDetail by form
                        // id, tag name and year, then passed through HTMLText; IndexOf > 0 means
                        // the marker must not be at the very start of the label.
                        if (BSML.Tables[0].Rows[index]["label"].ToString().IndexOf("[text block]") > 0)
                        {
                            hst.Clear();
                            hst.Add("Action", "GetTextBlockDetail");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            // The text block is looked up for the row's own year, not the session
                            // year.
                            hst.Add("sFinYear", BS.Tables[0].Rows[0]["sFinYear"].ToString());
                            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                            hst.Add("FormId", FormName);
                            hst.Add("TagName", BSML.Tables[0].Rows[index]["Name"].ToString());
                            DataSet dsTblValue = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                            if (dsTblValue.Tables[0].Rows.Count > 0)
                            {
                                sVal = HTMLText(dsTblValue.Tables[0].Rows[0]["TagValue"].ToString());
                            }
                        }
                        else
                        {
                            // Ordinary elements read the column named by FieldName; a missing
                            // column throws and the empty catch skips only this element.
                            sVal = BS.Tables[0].Rows[0][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString();
                        }
                        // With a companion column, the <FieldName>P value is written against this
                        // row's year with IsPre 1, so incaPrint looks up the footnote under the
                        // tag plus P. The plain column only matters for zero-filling: if either
                        // value is present the blank one becomes "0", e.g. a blank P value beside
                        // a plain "250" writes "0".
                        if (BSML.Tables[0].Rows[index]["PreYear"].ToString() == "1")
                        {
                            sVal = BS.Tables[0].Rows[0][BSML.Tables[0].Rows[index]["FieldName"].ToString() + "P"].ToString();
                            string sVal2 = BS.Tables[0].Rows[0][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString();
                            if (sVal != "" || sVal2 != "")
                            {
                                if (sVal == "")
                                {
                                    sVal = "0";
                                }
                                if (sVal2 == "")
                                {
                                    sVal2 = "0";
                                }
                            }

                            incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                BS.Tables[0].Rows[0]["sFinYear"].ToString(), sVal, ref writer, "0", 1);
                        }
                        else
                        {
                            // Consolidated reports leave out the eleven
                            // PercentageOfEquitySharesHeldUpBy elements listed; standalone reports
                            // write them.
                            if (sIsConsolidated == "1")
                            {
                                if (BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernment"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOtherBodyCorporates"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernmentCompanies"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByPublicFinancialCompanies"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByNationalisedOrOtherBanks"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMutualFunds"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByVentureCapital"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByForeignHoldings"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByDirectorsAndRelatedParties"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMajorShareholders"
                                && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOthers")
                                {
                                    incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                        BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                        BS.Tables[0].Rows[0]["sFinYear"].ToString(), sVal, ref writer, "0");
                                }
                            }
                            else
                            {
                                incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                    BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                    BS.Tables[0].Rows[0]["sFinYear"].ToString(), sVal, ref writer, "0");
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else if (BS.Tables[0].Rows.Count == 2)
            {
                // Two rows: row 0 is the current year and row 1 the prior year, both read with the
                // same structure query as the one-row case.
                DataSet BSML = objMain.GetDataSet("SELECT A.*,case when C.Name IS null then 0 else 1 end  as 'PreYear' FROM   " +
                    "tblMCAStracture AS A left join (select * From tblMCAStracture where FieldName=Name + 'P') as C on A.Name=c.Name and a.FormName=c.FormName " +
                    "WHERE NOT EXISTS(select * From tblMCAStracture AS B where B.FieldName=B.Name + 'P' AND A.nID=B.nID) and A.FormName='" + FormName + "' " +
                    "and A.TableName='" + TableName + "' and A.ElementType<>'Abstract' and (A.datatype<>'na' or A.ElementType='Enumerated' or CHARINDEX('[text block]',A.label,0)>0)  and A.DisplayinReport =1 " + ParentChildList + " order by a.nID");
                for (int index = 0; index < BSML.Tables[0].Rows.Count; index++)
                {
                    try
                    {
                        string sVal1 = "";
                        string sVal2 = "";
                        // Text blocks are fetched separately for each row's year and written as
                        // two facts, each against its own year.
                        if (BSML.Tables[0].Rows[index]["label"].ToString().IndexOf("[text block]") > 0)
                        {
                            sVal1 = "";
                            sVal2 = "";

                            hst.Clear();
                            hst.Add("Action", "GetTextBlockDetail");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            hst.Add("sFinYear", BS.Tables[0].Rows[0]["sFinYear"].ToString());
                            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                            hst.Add("FormId", FormName);
                            hst.Add("TagName", BSML.Tables[0].Rows[index]["Name"].ToString());
                            DataSet dsTblValue = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                            if (dsTblValue.Tables[0].Rows.Count > 0)
                            {
                                sVal1 = HTMLText(dsTblValue.Tables[0].Rows[0]["TagValue"].ToString());
                            }

                            hst.Clear();
                            hst.Add("Action", "GetTextBlockDetail");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            hst.Add("sFinYear", BS.Tables[0].Rows[1]["sFinYear"].ToString());
                            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                            hst.Add("FormId", FormName);
                            hst.Add("TagName", BSML.Tables[0].Rows[index]["Name"].ToString());
                            dsTblValue = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                            if (dsTblValue.Tables[0].Rows.Count > 0)
                            {
                                sVal2 = HTMLText(dsTblValue.Tables[0].Rows[0]["TagValue"].ToString());
                            }
                            incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                BS.Tables[0].Rows[0]["sFinYear"].ToString(), sVal1, ref writer, "0");
                            incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                BS.Tables[0].Rows[1]["sFinYear"].ToString(), sVal2, ref writer, "0");
                        }
                        else
                        {
                            // Monetary elements: if both years are blank nothing is written, since
                            // incaPrint skips empty values; if one is present the other becomes
                            // "0", e.g. current "500" and prior blank give "500" and "0". Other
                            // types keep their raw values, so a blank year is simply omitted.
                            if (BSML.Tables[0].Rows[index]["DataType"].ToString() == "Monetary")
                            {
                                if (BS.Tables[0].Rows[0][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString() == "" && BS.Tables[0].Rows[1][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString() == "")
                                {
                                    sVal1 = "";
                                    sVal2 = "";
                                }
                                else
                                {
                                    sVal1 = BS.Tables[0].Rows[0][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString();
                                    sVal2 = BS.Tables[0].Rows[1][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString();
                                    if (sVal1 == "")
                                    {
                                        sVal1 = "0";
                                    }
                                    if (sVal2 == "")
                                    {
                                        sVal2 = "0";
                                    }
                                }
                            }
                            else
                            {
                                sVal1 = BS.Tables[0].Rows[0][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString();
                                sVal2 = BS.Tables[0].Rows[1][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString();
                            }



                            // Companion P columns replace the plain values: sVal1 and sVal2 are
                            // the P values of the current and prior rows, and sValCurrent is the
                            // prior row's plain value. If any of the three is present, the blank
                            // ones become "0".
                            if (BSML.Tables[0].Rows[index]["PreYear"].ToString() == "1")
                            {
                                sVal1 = BS.Tables[0].Rows[0][BSML.Tables[0].Rows[index]["FieldName"].ToString() + "P"].ToString();
                                sVal2 = BS.Tables[0].Rows[1][BSML.Tables[0].Rows[index]["FieldName"].ToString() + "P"].ToString();
                                string sValCurrent = BS.Tables[0].Rows[1][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString();
                                if (sVal1 != "" || sVal2 != "" || sValCurrent != "")
                                {
                                    if (sVal1 == "")
                                    {
                                        sVal1 = "0";
                                    }
                                    if (sVal2 == "")
                                    {
                                        sVal2 = "0";
                                    }
                                    if (sValCurrent == "")
                                    {
                                        sValCurrent = "0";
                                    }
                                }
                                // sPYear is the year before the prior row: for a prior row
                                // "2010-2011" it is "2009-2010", so incaPrint's contextRef ends in
                                // 2010, the opening instant, and IsPre 2 shifts the footnote
                                // lookup to "2010-2011".
                                int sLyear = (Convert.ToInt16(BS.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) - 1);
                                string sPYear = sLyear.ToString() + "-" + BS.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4);
                                // The four block elements NetBlock,
                                // AccumulatedDepreciationAmortisation, GrossBlock and
                                // AccumulatedImpairment get no opening-year fact; their P values
                                // for both years are still written.
                                if (BSML.Tables[0].Rows[index]["Name"].ToString() != "NetBlock"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "AccumulatedDepreciationAmortisation"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "GrossBlock"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "AccumulatedImpairment")
                                {
                                    incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                        BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                        sPYear, sValCurrent, ref writer, "0", 2);
                                }
                                // The current-year and prior-year P values follow, each against
                                // its own row's year with IsPre 1.
                                incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                    BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                    BS.Tables[0].Rows[0]["sFinYear"].ToString(), sVal1, ref writer, "0", 1);
                                incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                    BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                    BS.Tables[0].Rows[1]["sFinYear"].ToString(), sVal2, ref writer, "0", 1);
                            }
                            else if (sIsConsolidated == "1")
                            {
                                if (BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernment"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOtherBodyCorporates"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernmentCompanies"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByPublicFinancialCompanies"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByNationalisedOrOtherBanks"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMutualFunds"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByVentureCapital"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByForeignHoldings"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByDirectorsAndRelatedParties"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMajorShareholders"
                                   && BSML.Tables[0].Rows[index]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOthers")
                                {
                                    incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                        BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                        BS.Tables[0].Rows[0]["sFinYear"].ToString(), sVal1, ref writer, "0");
                                    incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                       BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                       BS.Tables[0].Rows[1]["sFinYear"].ToString(), sVal2, ref writer, "0");
                                }
                            }
                            else
                            {
                                incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                    BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                    BS.Tables[0].Rows[0]["sFinYear"].ToString(), sVal1, ref writer, "0");
                                incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                   BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(),
                                   BS.Tables[0].Rows[1]["sFinYear"].ToString(), sVal2, ref writer, "0");
                            }
                        }
                    }
                    catch
                    {
                    }

                }
            }
        }
    }

    /// <summary>
    /// Prepares text block content: every &amp; becomes "and" and each newline becomes
    /// "&lt;br/&gt;". WriteValue escapes the markup, so "a &amp; b\nc" is stored as a and
    /// b&amp;lt;br/&amp;gt;c in the file.
    /// </summary>
    private string HTMLText(string sValue)
    {
        sValue = sValue.Replace("&", "and");
        sValue = sValue.Replace("\n", "<br/>");
        return sValue;
    }

    /// <summary>
    /// Writes a repeating form table as one tuple element per record, for every year YearShow
    /// matches. The first definition row from tblMCAStracture names the tuple wrapper; later rows
    /// are either group headings, which open a nested element, or fields, which incaPrint writes
    /// with the record's own year and its nId as sPid. Related party transaction records also get
    /// their amount details nested inside via DataWriteFromNestedTupleTable.
    /// </summary>
    protected void DataWriteFromTupleTable(string TableName, string FormName, string ClientId, string uCompID,
        ref long id, ref XmlTextWriter writer, string YearShow)
    {
        string sIsConsolidated = "0";
        if (Session["IsConsolidated"] != null)
            sIsConsolidated = Session["IsConsolidated"].ToString();

        // Records come newest year first; with the widened YearShow both years' records appear,
        // each tuple carrying its own year in contextRef.
        DataSet dsValue = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + sIsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc");
        if (dsValue.Tables[0].Rows.Count > 0)
        {
            // ParentChildList refers to the alias a, which this query lacks, so the "a." prefix is
            // stripped before appending.
            DataSet BSML = objMain.GetDataSet("select * from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  and DisplayinReport =1 and ElementType<>'Abstract' " + ParentChildList.Replace("a.", "") + " order by tableName,nID");
            for (int index2 = 0; index2 < dsValue.Tables[0].Rows.Count; index2++)
            {
                // Definition row 0 is the wrapper for every record; the field loop therefore
                // starts at index 1.
                writer.WriteStartElement(BSML.Tables[0].Rows[0]["NSPrefix"].ToString() + ":" + BSML.Tables[0].Rows[0]["Name"].ToString());
                bool babst = false;
                string sAbst = "";
                for (int index = 1; index < BSML.Tables[0].Rows.Count; index++)
                {
                    try
                    {
                        // A heading row closes any open group and opens a new one; sAbst records
                        // the abstract value of the following row, and a later field whose
                        // abstract value differs closes the group before being written. At most
                        // one group is open at a time.
                        if (BSML.Tables[0].Rows[index]["ElementType"].ToString().ToLower() == "abstract" || (BSML.Tables[0].Rows[index]["abstract"].ToString().ToLower() == "1" && BSML.Tables[0].Rows[index]["DataType"].ToString().ToLower() == "na"))
                        {
                            if (babst)
                                writer.WriteEndElement();
                            writer.WriteStartElement(BSML.Tables[0].Rows[index]["NSPrefix"].ToString() + ":" + BSML.Tables[0].Rows[index]["Name"].ToString());
                            babst = true;
                            sAbst = BSML.Tables[0].Rows[index + 1]["abstract"].ToString();
                        }
                        else
                        {
                            if (babst && sAbst != BSML.Tables[0].Rows[index]["abstract"].ToString())
                            {
                                babst = false;
                                writer.WriteEndElement();
                            }
                            // Subsidiary records: the two guarantee amounts use the INR unit and
                            // every other field uses the record's ReportingCurrencyOfSubsidiary,
                            // matching the currency units CreateXMLBS declares (INR is always
                            // declared).
                            if (TableName.ToLower() == "tblmca401300_detailsofsubsidiaries")
                            {

                                if (BSML.Tables[0].Rows[index]["Name"].ToString() == "AmountGuaranteedOnLoansBorrowedBySubsidiary" || BSML.Tables[0].Rows[index]["Name"].ToString() == "AmountGuaranteedOnLoansBorrowedByCompany")
                                {
                                    incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                        BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(), dsValue.Tables[0].Rows[index2]["sFinYear"].ToString(),
                                        dsValue.Tables[0].Rows[index2][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString(), ref writer,
                                        dsValue.Tables[0].Rows[index2]["nId"].ToString(), "INR", 0);
                                }
                                else
                                {
                                    incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                        BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(), dsValue.Tables[0].Rows[index2]["sFinYear"].ToString(),
                                        dsValue.Tables[0].Rows[index2][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString(), ref writer,
                                        dsValue.Tables[0].Rows[index2]["nId"].ToString(), dsValue.Tables[0].Rows[index2]["ReportingCurrencyOfSubsidiary"].ToString(), 0);
                                }
                            }
                            else
                            {

                                // sPid is the record's nId, so incaPrint records a footnote for
                                // these facts only when nId is "0".
                                incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                    BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(), dsValue.Tables[0].Rows[index2]["sFinYear"].ToString(),
                                    dsValue.Tables[0].Rows[index2][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString(), ref writer,
                                    dsValue.Tables[0].Rows[index2]["nId"].ToString());
                            }
                        }
                        // After the relationship description of a related party record, that
                        // record's amount details are written inside the same wrapper, filtered by
                        // nMasterID equal to the record's nid.
                        if (TableName.ToLower() == "tblmca401000_detailsofrelatedpartytransactions" && BSML.Tables[0].Rows[index]["FieldName"].ToString() == "DescriptionOfNatureOfRelatedPartyRelationship")
                        {
                            string RID = dsValue.Tables[0].Rows[index2]["nid"].ToString();
                            DataWriteFromNestedTupleTable("vwDetailsofamountandnatureofrelatedpartytransactions", FormName, ClientId, uCompID, RID, ref id, ref writer, YearShow);
                        }
                    }
                    catch
                    {
                    }
                }
                // Any group still open is closed before the wrapper, keeping the nesting balanced
                // for the next record.
                if (babst == true)
                {
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Writes the child tuples of one parent record, selected by nMasterID = RID, with the same
    /// wrapper and grouping logic as DataWriteFromTupleTable. Its structure query keeps abstract
    /// rows and drops only non-abstract na tuple rows, and its heading test needs just the abstract
    /// flag. Per-element failures are written to the response instead of being ignored.
    /// </summary>
    protected void DataWriteFromNestedTupleTable(string TableName, string FormName, string ClientId, string uCompID, string RID,
        ref long id, ref XmlTextWriter writer, string YearShow)
    {
        string sIsConsolidated = "0";
        if (Session["IsConsolidated"] != null)
            sIsConsolidated = Session["IsConsolidated"].ToString();

        DataSet dsValue = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nMasterID=" + RID + " and nIsConsolidate ='" + sIsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc");
        if (dsValue.Tables[0].Rows.Count > 0)
        {
            DataSet BSML = objMain.GetDataSet("select * from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  and DisplayinReport =1 and not(ElementType='Tuple' and DataType='na' and Abstract<>1 ) " + ParentChildList.Replace("a.", "") + " order by tableName,nID");
            for (int index2 = 0; index2 < dsValue.Tables[0].Rows.Count; index2++)
            {
                writer.WriteStartElement(BSML.Tables[0].Rows[0]["NSPrefix"].ToString() + ":" + BSML.Tables[0].Rows[0]["Name"].ToString());
                bool babst = false;
                string sAbst = "";
                for (int index = 1; index < BSML.Tables[0].Rows.Count; index++)
                {
                    try
                    {
                        if (BSML.Tables[0].Rows[index]["ElementType"].ToString().ToLower() == "abstract" || BSML.Tables[0].Rows[index]["abstract"].ToString().ToLower() == "1")
                        {
                            if (babst)
                                writer.WriteEndElement();
                            writer.WriteStartElement(BSML.Tables[0].Rows[index]["NSPrefix"].ToString() + ":" + BSML.Tables[0].Rows[index]["Name"].ToString());
                            babst = true;
                            sAbst = BSML.Tables[0].Rows[index + 1]["abstract"].ToString();
                        }
                        else
                        {
                            if (babst && sAbst != BSML.Tables[0].Rows[index]["abstract"].ToString())
                            {
                                babst = false;
                                writer.WriteEndElement();
                            }
                            incaPrint(BSML.Tables[0].Rows[index]["NSPrefix"].ToString(), BSML.Tables[0].Rows[index]["Name"].ToString(), ref id,
                                BSML.Tables[0].Rows[index]["DataType"].ToString(), BSML.Tables[0].Rows[index]["PeriodType"].ToString(), dsValue.Tables[0].Rows[index2]["sFinYear"].ToString(),
                                dsValue.Tables[0].Rows[index2][BSML.Tables[0].Rows[index]["FieldName"].ToString()].ToString(), ref writer,
                                dsValue.Tables[0].Rows[index2]["nId"].ToString());
                        }
                    }
                    catch (Exception Ex)
                    {
                        // Exception messages go into the HTTP response stream, not into the XML
                        // file.
                        Response.Write(Ex.Message);
                    }
                }
                if (babst == true)
                {
                    writer.WriteEndElement();
                }
                // When called for the related party table itself, the amounts view is also written
                // as tuples inside this wrapper.
                if (TableName == "tblMCA401000_DetailsOfRelatedPartyTransactions")
                {
                    DataWriteFromTupleTable("vwDetailsofamountandnatureofrelatedpartytransactions", FormName, ClientId, uCompID, ref id, ref writer, YearShow);
                }
                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Emits one footnoteLink containing, for each collected note i, a locator value&lt;i&gt;
    /// pointing at #TAG&lt;id&gt;, a footnote resource footnote&lt;i&gt; with the note text, and an
    /// arc joining them; e.g. a note on fact TAG17 collected first gives value1 pointing at #TAG17
    /// and footnote1. Nothing is written when no note was collected, and dtFootNoteNew must already
    /// exist.
    /// </summary>
    protected void DataWriteFromFootNoteTable(ref XmlTextWriter writer)
    {
        if (dtFootNoteNew.Rows.Count > 0)
        {
            writer.WriteStartElement("link:footnoteLink");
            writer.WriteAttributeString("xlink:type", "extended");
            writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/link");
            int i = 1;
            foreach (DataRow dr in dtFootNoteNew.Rows)
            {
                writer.WriteStartElement("link:loc");
                writer.WriteAttributeString("xlink:type", "locator");
                // The locator target is the id attribute incaPrint wrote on the fact, TAG followed
                // by the counter value.
                writer.WriteAttributeString("xlink:href", "#TAG" + dr["href"].ToString());
                writer.WriteAttributeString("xlink:label", "value" + i.ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("link:footnote");
                writer.WriteAttributeString("xlink:type", "resource");
                writer.WriteAttributeString("xlink:label", "footnote" + i.ToString());
                writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/footnote");
                writer.WriteAttributeString("xml:lang", "en");
                writer.WriteValue(dr["Defail"].ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("link:footnoteArc");
                writer.WriteAttributeString("xlink:type", "arc");
                writer.WriteAttributeString("xlink:arcrole", "http://www.xbrl.org/2003/arcrole/fact-footnote");
                writer.WriteAttributeString("xlink:from", "value" + i.ToString());
                writer.WriteAttributeString("xlink:to", "footnote" + i.ToString());
                writer.WriteAttributeString("order", "1.0");
                writer.WriteEndElement();
                i = i + 1;
            }
            writer.WriteEndElement();
        }
    }
    /// <summary>
    /// Writes a simple in-ca fact with an id and contextRef but no unit, decimals or footnote.
    /// Empty values write nothing and do not consume an id, so with ID at 4 the next non-empty
    /// value becomes TAG5.
    /// </summary>
    protected void incaPrint(string Tag, ref long ID, string Ref, string Value, ref XmlTextWriter writer)
    {
        if (Value == "")
        {
            return;
        }
        ID = ID + 1;
        writer.WriteStartElement("in-ca:" + Tag);
        writer.WriteAttributeString("id", "TAG" + ID.ToString());
        writer.WriteAttributeString("contextRef", Ref);
        writer.WriteValue(Value);
        writer.WriteEndElement();
    }
    /// <summary>
    /// Overload with the default INR unit, used where the caller picks the IsPre footnote mode.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, int IsPre)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", IsPre);
    }
    /// <summary>
    /// Overload with unit INR and IsPre 0, so footnotes are looked up under the plain tag and year.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", 0);
    }
    /// <summary>
    /// Writes one taxonomy fact: start element, TAG id, decimals for numeric types, contextRef from
    /// PeriodType and Year, unitRef, value, then the footnote lookup. IsPre 0, 1 and 2 choose how
    /// SetfootnoteTable is keyed.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, string unitRef, int IsPre)
    {
        //Check Mandatory fields with empty values
        if (Tag.ToLower() == "lastnameofdirector" && Value == "")
        {
            // A blank LastNameOfDirector is written as "." so the element still appears.
            Value = ".";
        }
        if (Value == "") { return; }
        // The counter moves only once a non-empty value will be written, so skipped values leave
        // no gaps in the ids.
        ID = ID + 1;
        writer.WriteStartElement(Prefix + ":" + Tag);
        writer.WriteAttributeString("id", "TAG" + ID.ToString());
        // Monetary decimals: debenture nominal value and count get INF; the share and debenture
        // value tags get a decimals setting from LevelOfRounding but keep their stored value;
        // every other monetary value is also multiplied by the level's factor.
        if (datatype == "Monetary")
        {
            if (Tag.ToLower() == "nominalvalueperdebenture" || Tag.ToLower() == "numberofdebentures")
            {
                writer.WriteAttributeString("decimals", "INF");
            }
            else
            {
                if (Tag.ToLower() == "valueofauthorisedshares" ||
                    Tag.ToLower() == "valueofissuedshares" ||
                    Tag.ToLower() == "valueofsubscribedshares" ||
                    Tag.ToLower() == "valueofpaidupshares" ||
                    Tag.ToLower() == "valueofdebenture")
                {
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
                            Value = (Convert.ToDouble(Value) * 1).ToString();
                            writer.WriteAttributeString("decimals", "2");
                            break;
                        case "Thousands":
                            Value = Convert.ToString(Convert.ToDecimal(Convert.ToDouble(Value)) * 1000m);
                            writer.WriteAttributeString("decimals", "-1");
                            break;
                        case "Lakhs":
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

                    // Any value equal to zero is normalised to "0".
                    if (Convert.ToDouble(Value) == 0)
                        Value = "0";
                }
            }
        }
        // Share counts, percentages, decimals and per-share values are declared exact with
        // decimals INF.
        if (datatype == "Shares" || datatype == "Pure" || datatype == "Decimal")
        {
            writer.WriteAttributeString("decimals", "INF");
        }
        if (datatype == "perShare")
        {
            writer.WriteAttributeString("decimals", "INF");
        }
        // Without PeriodType no contextRef can be formed, so an alert script is registered and the
        // method returns before writing the value or recording a footnote.
        if (PeriodType == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Error!!! please contact your Vendor!');", true);
            return;
        }
        else
        {
            // contextRef is the upper-cased first letter of PeriodType plus the last four
            // characters of Year; a PeriodType starting with d and Year "2011-2012" give "D2012",
            // which must match a context written by CreateXMLBS or CreateXMLPL.
            writer.WriteAttributeString("contextRef", PeriodType.Substring(0, 1).ToUpper() + Year.Substring(5, 4));

        }
        // unitRef: Monetary uses the passed unit; Decimal tags map by name to DecimalINR,
        // DecimalNo or DecimalQty, and other Decimal tags get none; Pure, perShare and Shares use
        // their own units.
        if (datatype == "Monetary")
        {

            writer.WriteAttributeString("unitRef", unitRef);
        }
        else if (datatype == "Decimal")
        {
            if (Tag == "NominalValuePerDebenture" ||
                Tag == "BookValueOfDebenturesHeldByNomineeOrTrusteeOfCompany" ||
                Tag == "NominalAmountOfDebenturesHeldByNomineeOrTrusteeOfCompany" ||
                Tag == "FaceValueUnitsPurchased")
            {
                writer.WriteAttributeString("unitRef", "DecimalINR");
            }
            else if (Tag == "NumberOfDebentures" ||
                Tag == "NumberUnitsPurchased" ||
                Tag == "NumberUnitsSold" ||
                Tag == "UsefulLifeofInternallyGeneratedIntangibleAssets" ||
                Tag == "UsefulLifeofOtherIntangibleAssets")
            {
                writer.WriteAttributeString("unitRef", "DecimalNo");
            }
            else if (Tag == "QuantityOfPrincipalProductOrServices" ||
                Tag == "QuantityOfGoodsPurchasedOrProduced" ||
                Tag == "QuantityOfGoodsSold" ||
                Tag == "QuantityOfRawMaterialsConsumed" ||
                Tag == "QuantityOfStockOfGoods")
            {
                writer.WriteAttributeString("unitRef", "DecimalQty");
            }
        }
        else if (datatype == "Pure")
        {
            writer.WriteAttributeString("unitRef", "Pure");
        }
        else if (datatype == "perShare")
        {
            writer.WriteAttributeString("unitRef", "INRPerShare");
        }
        else if (datatype == "Shares")
        {
            writer.WriteAttributeString("unitRef", "Shares");
        }
        // Dates are reformatted to yyyy-MM-dd and percentages divided by 100, e.g. "12.5" is
        // written as 0.125; other types are written as given after any scaling above.
        if (datatype == "Date")
        {
            writer.WriteValue(XmlDate(Value));
        }
        else if (datatype == "Pure")
        {
            writer.WriteValue(XmlPercent(Value));

        }
        else
        {
            writer.WriteValue(Value);
        }

        // Footnotes are looked up only for Monetary, Decimal and Shares facts with sPid "0". IsPre
        // 1 looks under the tag plus P for the same year; IsPre 2 shifts the year forward, e.g.
        // "2009-2010" becomes "2010-2011", so the opening-year fact uses the note stored for the
        // plain tag in the prior year.
        if (datatype == "Monetary" || datatype == "Decimal" || datatype == "Shares")
        {
            if (sPid == "0")
            {
                if (IsPre == 0)
                {
                    SetfootnoteTable(Tag, ID.ToString(), sPid, Year);
                }
                else if (IsPre == 1)
                {
                    SetfootnoteTable(Tag + "P", ID.ToString(), sPid, Year);
                }
                else if (IsPre == 2)
                {
                    string lYear = Year.Substring(5, 4) + "-" + (Convert.ToInt16(Year.Substring(5, 4)) + 1).ToString();
                    SetfootnoteTable(Tag, ID.ToString(), sPid, lYear);
                }
            }
        }
        writer.WriteEndElement();
    }
    /// <summary>
    /// Resets dtFootNoteNew with href and Defail columns and loads every stored footnote for the
    /// company, client and consolidation flag (default "0") through spFootNote; the year is matched
    /// later by SetfootnoteTable. Must run before any fact that can record a footnote and before
    /// DataWriteFromFootNoteTable.
    /// </summary>
    protected void GetFootNoteDetailFromDatabase(String uCompID, String ClientId)
    {
        Hashtable ht = new Hashtable();
        dtFootNoteNew = new DataTable();
        dtFootNoteNew.Columns.Add("href", typeof(string));
        dtFootNoteNew.Columns.Add("Defail", typeof(string));

        ht.Clear();
        ht.Add("Action", "GetAllFootNoteDetail");
        ht.Add("uCompID", uCompID);
        ht.Add("nClientId", ClientId);
        if (Session["IsConsolidated"] != null)
            ht.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        else
            ht.Add("nIsConsolidate", "0");

        dsFootNote = objMain.GetDataSet("spFootNote", CommandType.StoredProcedure, ht);
    }
    /// <summary>
    /// Delegates with isPrevious set to false.
    /// </summary>
    protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear)
    {
        SetfootnoteTable(TagName, href, PId, sFinYear, false);
    }
    /// <summary>
    /// Finds stored notes with matching TagName, nPId and sFinYear and, if any exist, adds the
    /// first one's TagValue under the fact id; further matches are ignored, and no match adds
    /// nothing.
    /// </summary>
    protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear, bool isPrevious)
    {
        DataTable dt = dsFootNote.Tables[0];
        // The filter compares all three columns as text; nPId is the sPid from incaPrint, which is
        // always "0" on the shown path here.
        DataRow[] dr = dt.Select("TagName='" + TagName + "' And nPId='" + PId + "' And sFinYear='" + sFinYear + "'");
        if (dr.Length > 0)
        {
            DataRow row = dtFootNoteNew.NewRow();
            row["href"] = href;
            row["Defail"] = dr[0]["TagValue"].ToString();
            dtFootNoteNew.Rows.Add(row);
        }
    }
    /// <summary>
    /// A blank value stays blank, so incaPrint skips the fact; otherwise the value is parsed with
    /// the current culture and written as yyyy-MM-dd, e.g. 31 March 2012 becomes "2012-03-31".
    /// </summary>
    protected string XmlDate(string cDate)
    {
        if (cDate != "")
        {
            return Convert.ToDateTime(cDate).ToString("yyyy-MM-dd");
        }
        return "";
    }
    /// <summary>
    /// Converts a percentage to a fraction: "45" becomes "0.45". Blank or unparsable input gives
    /// "0.00", so a Pure fact holding text that is not a number is still written, as 0.00.
    /// </summary>
    protected string XmlPercent(string cVal)
    {
        if (cVal != "")
        {
            try
            {
                return Convert.ToString(Convert.ToDouble(cVal) / 100);
            }
            catch
            {
                return "0.00";
            }
        }
        return "0.00";
    }

    /// <summary>
    /// Generates the report on demand: re-checks the lock and the limit, records the generation
    /// through spCIN Set when neither applies, decides between the full and truncated document,
    /// loads ParentChildList and calls the matching writer.
    /// </summary>
    protected void btnGenReport_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Id"] != null)
        {
            bool bCINLockFlag = false;
            bool bFilingOverFlag = false;
            bool bSDOutFlag = false;
            bCINLockFlag = CheckCINLock();
            bFilingOverFlag = CheckFilingOver();
            // Set is called only with no lock row and the limit not reached, passing the user id
            // with the same keys CheckCINLock reads.
            if ((bCINLockFlag == false) && bFilingOverFlag == false)
            {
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

            // Full output decision: an existing lock row gives true; otherwise the result is true
            // only while the limit is not reached. So locked gives full, unlocked and over the
            // limit gives truncated, and unlocked and under the limit gives full.
            if (bCINLockFlag)
                bSDOutFlag = true;
            else
                bSDOutFlag = !(bFilingOverFlag);

            if (clsIMS2SD.isSDWorkFlow)
            {
                // This override applies even when a lock row exists, so a plan that is not ACTIVE
                // always yields the truncated document.
                if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() != "ACTIVE")
                    bSDOutFlag = false;
                
                hst.Clear();
                hst.Add("Action", "Report");
                hst.Add("CompID", new Guid(Session["CompID"].ToString()));
                hst.Add("ClientId", Session["ClientId"].ToString());
                hst.Add("FinYear", Session["FinYear"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                // spMCAPreChildExe returns in its first cell a list of nID values to leave out; it
                // becomes the " and  a.nID not in(...) " filter the table writers append. No row
                // or an empty cell leaves the filter empty.
                DataTable dt = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, hst);
                if (dt.Rows.Count > 0)
                {
                    ParentChildList = dt.Rows[0][0].ToString();
                }
                if (ParentChildList != "")
                {
                    ParentChildList = " and  a.nID not in(" + ParentChildList + ") ";
                }
                // Id "PL" writes the profit and loss document; any other Id writes the balance
                // sheet.
                if (sXml == "PL")
                {
                    CreateXMLPL(bSDOutFlag);
                }
                else
                {

                    CreateXMLBS(bSDOutFlag);
                }
            }
            else
            {
                // An Unregister version forces the truncated document here even when a lock row
                // exists, matching the inactive-plan override of the SD branch.
                if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                {
                    bSDOutFlag = false;
                }

                hst.Clear();
                hst.Add("Action", "Report");
                hst.Add("CompID", new Guid(Session["CompID"].ToString()));
                hst.Add("ClientId", Session["ClientId"].ToString());
                hst.Add("FinYear", Session["FinYear"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                DataTable dt = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, hst);
                if (dt.Rows.Count > 0)
                {
                    ParentChildList = dt.Rows[0][0].ToString();
                }
                if (ParentChildList != "")
                {
                    ParentChildList = " and  a.nID not in(" + ParentChildList + ") ";
                }
                if (sXml == "PL")
                {
                    CreateXMLPL(bSDOutFlag);
                }
                else
                {

                    CreateXMLBS(bSDOutFlag);
                }
            }
        }
    }

    /// <summary>
    /// Fills the repeater with the validation issues from GetBLoginError for the session's company,
    /// client, year and consolidation flag and the report type in sXml, which stays empty when no
    /// Id is given.
    /// </summary>
    protected void BindGrid()
    {

        DataSet ds = new DataSet();
        if (Request.QueryString["Id"] != null)
        {
            sXml = Request.QueryString["Id"].ToString();
        }
        ds = objCheckValidation.GetBLoginError(Session["CompID"].ToString(),
                                    Session["ClientId"].ToString(),
                                    Session["FinYear"].ToString(),
                                    Session["IsConsolidated"].ToString(), sXml);
        rptOscarNominees.DataSource = ds;
        rptOscarNominees.DataBind();
    }
    /// <summary>
    /// Edit button handler: CommandArgument holds the form id, and the SecondKey and Message
    /// attributes carry the control id and the message kind. For form 100600 a "mandatory" message
    /// in any case opens the _Part4 variant, e.g.
    /// frmexbace.aspx?frmId=100600_Part4&amp;ControlId=…; every other case opens the form id as
    /// given.
    /// </summary>
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        string sFormId = ((ImageButton)sender).CommandArgument;
        string sControlId = ((ImageButton)sender).Attributes["SecondKey"];
        string sMessage = ((ImageButton)sender).Attributes["Message"].ToLower();
        switch (sFormId)
        {
            case "100600":
                if (sMessage == "mandatory")
                {
                    Response.Redirect("frmexbace.aspx?frmId=" + sFormId + "_Part4" + "&ControlId=" + sControlId);
                }
                else
                {
                    Response.Redirect("frmexbace.aspx?frmId=" + sFormId + "&ControlId=" + sControlId);
                }
                break;
            default:
                Response.Redirect("frmexbace.aspx?frmId=" + sFormId + "&ControlId=" + sControlId);
                break;
        }
    }
}
