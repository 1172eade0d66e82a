/*
 * Builds an XBRL instance document for either a cost audit report or a compliance report from a
 * client's saved form tables, writes it under the attachments folder and passes it to
 * objMain.DownloadTemplate. Page_Load checks the session and shows validation errors;
 * btnGenReport_Click picks the report from the Id query value and calls CreateXMLCOST or
 * CreateXMLCOMP. Those write the header, base contexts and units, then walk the listed forms
 * through DataWriteFromTable and DataWriteFromTupleTableSY, which build dimensional contexts on
 * demand and emit facts through incaPrint. Shared fields carry the CIN, period dates, footnote
 * tables and the set of written context ids across these calls, so the order in which they are set
 * up matters.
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
using System.Xml;
using System.Text.RegularExpressions;
using System.Text;
using System.Data.SqlClient;

public partial class Forms_FrmCAReport1415 : System.Web.UI.Page
{
    /// <summary>
    /// Database helper used for every query, stored procedure call and the final download of the
    /// generated file.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Shared parameter table reused by many stored-procedure calls on this page. Every user clears
    /// it before adding keys, because Hashtable.Add throws on a duplicate key. CheckCINLock and
    /// GetFootNoteDetailFromDatabase build their own local tables instead and leave this one alone.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsCheckValidation objCheckValidation = new clsCheckValidation();
    clsGeneralInfo genInfo = new clsGeneralInfo();
    /// <summary>
    /// Report kind taken from the Id query value. "COST" in any letter case selects the cost audit
    /// report; any other value selects the compliance report.
    /// </summary>
    string sXml = "";
    /// <summary>
    /// Rounding level read from the general form row before any fact is written. incaPrint scales
    /// monetary values by it and picks the decimals attribute from it, so it must be set before the
    /// first DataWriteFromTable call.
    /// </summary>
    string LevelOfRounding = "";
    /// <summary>
    /// Comma list of detail nID values to leave out of tuple field queries. btnGenReport_Click
    /// wraps a non-empty list into a NOT IN clause with alias a, and DataWriteFromTupleTableSY
    /// strips the "a." alias before appending it to its own query.
    /// </summary>
    string ParentChildList = "";
    /// <summary>
    /// Maps a typed axis name to the QName of the domain element written inside its typedMember.
    /// For example NameOfRelatedPartyAxis gives in-cost-par:NameofRelatedPartyDomain. An unknown
    /// name comes back unchanged, and DataWriteFromTupleTableSY also folds the result into context
    /// ids after replacing colons.
    /// </summary>
    protected string GetDomain(string Tag)
    {
        switch (Tag)
        {
            case "IdentificationOfManufacturedProductOrServiceAxis": return "in-cost-par:ManufacturedProductOrServiceDomain";
            case "DetailsOfExpensesNotConsideredInCostAccountsAxis": return "in-cost-par:NameOfExpensesNotConsideredInCostAccountsDomain";
            case "DetailsOfIncomesNotConsideredInCostAccountsAxis": return "in-cost-par:NameOfIncomesNotConsideredInCostAccountsDomain";
            case "GeneralDetailsOfCostAuditorAxis": return "in-cost-par:DetailsOfCostAuditorDomain";
            case "IdentificationDetailsForProductOrServiceAxis": return "in-cost-par:ProductOrServiceCodeDomain";
            case "NameOfRelatedPartyAxis": return "in-cost-par:NameofRelatedPartyDomain";
        }
        return Tag;
    }
    #region "Event Section"
    /// <summary>
    /// Checks the session, flags a locked or over-limit filing to the client script, and binds the
    /// validation error list when a report kind is given. Without CompID the script reloads the
    /// default page in the parent frame; without ClientId the user is sent to pick a client first.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            // Returning here keeps the rest of the page from reading a missing CompID, which later
            // calls convert to a Guid and would fail on.
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // The lock checks below run on first load only; the generate button handler repeats them
        // itself on postback.
        if (!IsPostBack)
        {
            // A locked CIN and an exhausted filing count trigger the same client script.
            // CheckFilingOver is only queried when the CIN is not locked, and it may also make the
            // license message row visible.
            if (CheckCINLock())
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
            }
            else if (CheckFilingOver())
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
            }

            // The Id value both picks the heading and filters the error list; with no Id the
            // generate button stays hidden, so a report cannot be produced without a kind.
            if (Request.QueryString["Id"] != null)
            {
                sXml = Request.QueryString["Id"].ToString();
                BindGrid(sXml);
                btnGenReport.Visible = true;
                if (sXml.ToUpper() == "COST")
                {
                    lblHeading.Text = "Cost Audit Report";
                }
                else
                {
                    lblHeading.Text = "Compliance Report";
                }
            }
            else
            {
                btnGenReport.Visible = false;
            }
        }
    }

    /// <summary>
    /// Generates and downloads the chosen report. When the CIN is not locked and the filing limit
    /// is not reached, it first sends Action Set to spCIN with the session company, client, year
    /// and user. It then decides how much of the document to write: IsRegistered is true when
    /// locked, true when under the limit, and false when over the limit without a lock. An
    /// unregistered product forces false, and with false only the general form is written.
    /// </summary>
    protected void btnGenReport_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Id"] != null)
        {
            bool IsCINLock = false;
            bool IsPreview = false;
            bool IsRegistered = false;
            IsCINLock = CheckCINLock();
            IsPreview = CheckFilingOver();
            // The Set call is skipped for a locked or over-limit filing, so regenerating such a
            // filing does not issue another Set action.
            if (!IsCINLock && !IsPreview)
            {
                hst.Clear();
                hst.Add("Action", "Set");
                hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
                hst.Add("nClientId", Session["ClientId"].ToString());
                hst.Add("sFinYear", Session["FinYear"].ToString());
                hst.Add("InsertUserId", Session["UserId"].ToString());
                hst.Add("nIsConsolidate", "-1");
                objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
            }
            sXml = Request.QueryString["Id"].ToString();
            // Worked cases: locked gives true; not locked and under the limit gives true; not
            // locked and over the limit gives false.
            if (IsCINLock)
            {
                IsRegistered = true;
            }
            else if (!IsPreview)
            {
                IsRegistered = true;
            }
            else
            {
                IsRegistered = false;
            }
            // Checked after the cases above so that an unregistered product overrides any of them.
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
            {
                IsRegistered = false;
            }
            // The clause keeps the alias "a." because DataWriteFromTupleTableSY removes it before
            // appending the clause to a query without that alias.
            if (ParentChildList != "")
            {
                ParentChildList = " and  a.nID not in(" + ParentChildList + ") ";
            }
            if (sXml.ToUpper() == "COST")
            {
                CreateXMLCOST(IsRegistered);
            }
            else
            {
                CreateXMLCOMP(IsRegistered);
            }

        }
    }


    /// <summary>
    /// Opens the entry form for a clicked validation error. The button's CommandArgument holds the
    /// form id and its ControlId attribute the tag id; the target page gets frmId, TagId and, for
    /// child forms, a parent form id in PfrmId.
    /// </summary>
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        string sFormId = ((ImageButton)sender).CommandArgument.ToString();
        string nTagid = ((ImageButton)sender).Attributes["ControlId"];
        string Message = ((ImageButton)sender).Attributes["Message"].ToLower();
        // Six-digit ids ending in 0, and the five listed ids, open on their own; any other
        // six-digit id takes its first five digits plus 0 as parent. Example: 100321 gives
        // PfrmId=100320.
        if (sFormId.Length == 6)
        {
            if (sFormId.Substring(5, 1) == "0" || sFormId == "100341" || sFormId == "100342" || sFormId == "100343" || sFormId == "100361" || sFormId == "100362")
            {
                Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&TagId=" + nTagid);
            }
            else
            {
                Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&PfrmId=" + sFormId.Substring(0, 5) + "0" + "&TagId=" + nTagid);
            }
        }
        else if (sFormId.Length == 7)
        {
            if (sFormId != "1003410" && sFormId != "1003420")
            {
                if (sFormId.Substring(6, 1) == "0")
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&TagId=" + nTagid);
                }
                else
                {
                    Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&PfrmId=" + sFormId.Substring(0, 5) + "0" + "&TagId=" + nTagid);
                }
            }
            else
            {
                Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&TagId=" + nTagid);
            }
        }
        else if (sFormId == "1003410" || sFormId == "1003420" || sFormId == "100342011" || sFormId == "100342012" || sFormId == "100342013" || sFormId == "10030011")
        {
            Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&TagId=" + nTagid);
        }
        else if (sFormId == "10034101" || sFormId == "10034201" || sFormId == "1003420111" || sFormId == "1003420121" || sFormId == "1003420131" || sFormId == "100300111")
        {
            Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&PfrmId=" + sFormId.Substring(0, sFormId.Length - 1) + "&TagId=" + nTagid);
        }

        else if (sFormId != "10034101" && sFormId != "10034201" && sFormId != "1003420111" && sFormId != "1003420121" && sFormId != "1003420131" && sFormId != "10030011" && sFormId != "100300111")
        {
            Response.Redirect("frmCAeGalveViaNew1415.aspx?frmId=" + sFormId + "&PfrmId=" + sFormId.Substring(0, 5) + "0" + "&TagId=" + nTagid);
        }
    }
    #endregion


    #region "Function Section"

    /// <summary>
    /// Fills the repeater with validation errors for the session company, client, year and
    /// consolidation flag, filtered by report kind.
    /// </summary>
    protected void BindGrid(string sXml)
    {
        rptOscarNominees.DataSource = objCheckValidation.GeCAtBLoginError1415(Session["CompID"].ToString(), Session["ClientId"].ToString(),
            Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), sXml);
        rptOscarNominees.DataBind();
    }

    /// <summary>
    /// Reports whether the number of instance documents already counted by spCIN (Action GetCount)
    /// has reached the licensed total for the registered product. For a registered product it also
    /// shows the message row quoting the count; the return value is true either way once the limit
    /// is met. Example: licensed total 3 and count 3 returns true; count 2 returns false.
    /// </summary>
    protected bool CheckFilingOver()
    {
        Int16 FilingCount = 0;
        hst.Clear();
        hst.Add("Action", "GetCount");
        hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet dsCin = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        // Expects spCIN to return at least one row with the count in its first column; the value
        // must fit in a 16-bit integer.
        FilingCount = Convert.ToInt16(dsCin.Tables[0].Rows[0][0].ToString());

        if (FilingCount >= clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) != "Unregister")
            {
                trMessage.Visible = true;
                Literal1.Text = "You cannot create more than " + FilingCount + " " + (FilingCount == 1 ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product.<br/>";

            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// Treats the filing as locked when spCIN with Action Get returns any row for the session
    /// company, client and year. It uses a local parameter table, so the shared hst keeps whatever
    /// it held.
    /// </summary>
    protected bool CheckCINLock()
    {
        Hashtable hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "Get");
        hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("nIsConsolidate", "-1");
        DataSet dsCin = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        if (dsCin.Tables[0].Rows.Count > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// One flag per fixed instant context. Each CreateI method writes its context at most once per
    /// document and then sets its flag; ASP.NET builds a new page object per request, so they start
    /// false for every generation.
    /// </summary>
    bool IsWriteI2012 = false;
    bool IsWriteI2011 = false;
    bool IsWriteI2010 = false;
    /// <summary>
    /// Writes the previous-year duration context D{PYear} once per document, spanning startDatePre
    /// to endDatePre with the entity's CIN. incaPrint calls it before opening the fact element that
    /// refers to it, so the context is written beside that fact rather than nested inside it.
    /// </summary>
    protected void CreateDPreYear(ref XmlTextWriter writer, string PYear)
    {
        if (IsWriteDPre)
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + PYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(startDatePre));
        writer.WriteElementString("xbrli:endDate", XmlDate(endDatePre));
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteDPre = true;
    }

    /// <summary>
    /// Set by CreateDPreYear once its context is written; only one previous-year duration context
    /// is produced per document.
    /// </summary>
    bool IsWriteDPre;
    /// <summary>
    /// Writes instant context I2016 once. Its date is endDatePre when the session year is exactly
    /// "20162017" and endDate otherwise. The other CreateI methods follow the same pattern, each
    /// with its own year literal compared as a plain string.
    /// </summary>
    protected void CreateI2016(ref XmlTextWriter writer)
    {
        if (IsWriteI2016)
        {
            return;
        }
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
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2016 = true;
    }
    /// <summary>
    /// Same shape as CreateI2016; the literal here is "2019-2020", so for every other session year
    /// the instant is the current period end.
    /// </summary>
    protected void CreateI2019(ref XmlTextWriter writer)
    {
        if (IsWriteI2019)
        {
            return;
        }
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
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2019 = true;
    }
    /// <summary>
    /// Uses endDatePre only when the session year is exactly "20182019"; otherwise the current
    /// period end.
    /// </summary>
    protected void CreateI2018(ref XmlTextWriter writer)
    {
        if (IsWriteI2018)
        {
            return;
        }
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
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2018 = true;
    }
    /// <summary>
    /// Uses endDatePre only when the session year is exactly "2017-2018"; otherwise the current
    /// period end.
    /// </summary>
    protected void CreateI2017(ref XmlTextWriter writer)
    {
        if (IsWriteI2017)
        {
            return;
        }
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
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2017 = true;
    }
    /// <summary>
    /// Uses endDatePre only when the session year is exactly "2015-2016"; otherwise the current
    /// period end.
    /// </summary>
    protected void CreateI2015(ref XmlTextWriter writer)
    {
        if (IsWriteI2015)
        {
            return;
        }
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
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
        }
        else
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDate));
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2015 = true;
    }
    /// <summary>
    /// Uses endDatePre only when the session year is exactly "20142015". Example: in that year
    /// previous-year instant facts refer to I2014 and get the previous period end.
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
    bool IsWriteI2013 = false;
    bool IsWriteI2014 = false;
    /// <summary>
    /// Uses endDatePre only when the session year is exactly "2013-2014"; otherwise the current
    /// period end.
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
        if (Session["FinYear"].ToString() == "2013-2014")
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
    bool IsWriteI2015 = false;
    bool IsWriteI2016 = false;
    bool IsWriteI2017 = false;
    bool IsWriteI2018 = false;
    bool IsWriteI2019 = false;
    /// <summary>
    /// Uses endDatePre only when the session year is exactly "20122013". It is also the fallback
    /// context CreateXMLCOST writes for unlisted years and the one CreateXMLCOMP writes in
    /// single-year mode.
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
        if (Session["FinYear"].ToString() == "20122013")
        {
            writer.WriteElementString("xbrli:instant", XmlDate(endDatePre));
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
    /// Writes instant context I2011 once. For session year "20122013" the date is the day before
    /// startDatePre, e.g. a previous period starting 1 April 2011 gives 2011-03-31; for other years
    /// it is endDatePre.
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
        if (Session["Finyear"].ToString() == "20122013")
        {
            // The date goes through DateTime and back to a string before XmlDate parses it again,
            // so both conversions use the same current culture.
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
    /// Writes instant context I2010 once, always dated the day before startDatePre, so startDatePre
    /// must hold a parseable date by the time a fact refers to I2010.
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
        writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2010 = true;
    }

    /// <summary>
    /// Writes the compliance report. A general form row in tblCAnew200100 for the session year is
    /// required, otherwise it returns without a file. When the incorporation date equals the
    /// reporting start date only the current year is used and the I2012 context is written;
    /// otherwise YearShow covers previous and current years and the general queries are re-run for
    /// both. The file is then filled with contexts, units, forms and footnotes and downloaded.
    /// </summary>
    protected void CreateXMLCOMP(bool ISRegistered)
    {
        string ClientId = Session["ClientId"].ToString();
        string uCompID = Session["CompID"].ToString();
        Hashtable hst;
        DataSet dsFormList;
        string wYear;
        bool CreateConMode = false;
        // SQL year filter handed to every form query; it is widened below when previous-year
        // figures apply.
        string YearShow = " (sFinYear='" + Session["FinYear"].ToString() + "')";

        DataSet dsrecord = objMain.GetDataSet("select * from  dbo.tblCAnew200100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + " (sFinYear='" + Session["FinYear"].ToString() + "')");
        if (dsrecord.Tables[0].Rows.Count == 0)
        {
            return;
        }
        // Kept only to compare with the incorporation date read from the client master join below.
        string reportStartDate = dsrecord.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();
        dsrecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCAnew200100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + " (sFinYear='" + Session["FinYear"].ToString() + "')" + " ORDER BY sFinYear desc ");
        // Must run before any tuple form writes a context, because AddRowDimension searches
        // dtDimension.
        SetDimensionTable();
        if (dsrecord.Tables[0].Rows.Count == 0)
        {
            return;
        }
        string dIncorporate = dsrecord.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
        // Example: a company incorporated on the date its reporting period starts is in
        // single-year mode, so no previous-year rows are read.
        CreateConMode = dIncorporate == reportStartDate ? true : false;
        if (!CreateConMode)
        {
            YearShow = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            dsrecord = objMain.GetDataSet("select * from  dbo.tblCAnew200100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')");
            dsrecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCAnew200100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')" + " ORDER BY sFinYear desc ");
        }
        // Loads all stored footnotes and creates the empty dtFootNoteNew; incaPrint adds to that
        // table, so this must come before the first fact.
        GetFootNoteDetailFromDatabase(uCompID, ClientId);
        // Rows are ordered by sFinYear descending, so row 0 is the current year when both years
        // are present.
        LevelOfRounding = dsrecord.Tables[0].Rows[0]["LevelOfRoundingUsedInCostStatements"].ToString();

        string CIN = dsrecord.Tables[0].Rows[0]["sCIN"].ToString();

        string FYear;
        // wYear is the first four digits of FinYear plus one: "20142015" gives 2015, used in the D
        // context id and the file name.
        FYear = Convert.ToString(Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)) + 1);
        wYear = FYear.ToString();

        string sRootPath = Server.MapPath("~");
        if (!System.IO.Directory.Exists(sRootPath + "/attachments"))
            System.IO.Directory.CreateDirectory(sRootPath + "/attachments");
        // The session id in the file name keeps parallel sessions from writing to the same file;
        // the download name drops it.
        string path = Server.MapPath("../attachments/COMP_" + wYear + "_" + CIN + Session.SessionID + ".xml");
        XmlTextWriter writer;
        try
        {
            // If the file cannot be opened the user is sent to a message page and nothing is
            // written.
            writer = new XmlTextWriter(path, Encoding.UTF8);
        }
        catch
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }
        writer.WriteStartDocument();
        writer.WriteComment("GALNELIO Software (I) Pvt. Ltd. *dalsaNex - " + clsVersion.GetVersionName());
        // Contexts, units, facts and footnotes all become children of this root. The writer stays
        // at this level between facts, so contexts created later by incaPrint land beside the
        // facts.
        writer.WriteStartElement("xbrli:xbrl");
        writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");
        writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        writer.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
        writer.WriteAttributeString("xmlns:in-cost-type", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-type");
        writer.WriteAttributeString("xmlns:in-cost", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost");
        writer.WriteAttributeString("xmlns:in-cost-par", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-par");
        writer.WriteAttributeString("xmlns:company-ent", "http://www.icwai.org/in/xbrl/2012-09-07/company-ent");
        writer.WriteAttributeString("xmlns:in-cost-com-role", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-com-role");
        writer.WriteAttributeString("xmlns:in-cost-com", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-com");
        writer.WriteAttributeString("xmlns:in-com-rol", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-com-role");
        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CAR/in-cost-com-2012-09-07.xsd");
        writer.WriteEndElement();


        // Current-period duration context D{wYear}. incaPrint's default context id for a duration
        // fact of the session year produces the same id, which is how general-form facts find it.
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + wYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(dsrecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(dsrecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();
        // These fields and CIN are read by every context writer and by incaPrint for the rest of
        // the run; startDatePre and endDatePre are not set in this method.
        startDate = dsrecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate = dsrecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
        this.CIN = CIN;
        if (CreateConMode)
        {
            CreateI2012(ref writer);
        }

        // The unit ids written here are the values incaPrint puts into unitRef, so each unit it
        // may reference must be declared in this list.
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
        // Running fact counter passed by reference to every writer. incaPrint pre-increments it,
        // so the first fact gets id TAG1, and footnote links point at these ids.
        long id = 0;

        // The general form is always written, even for an unregistered product; all other forms
        // need ISRegistered.
        DataWriteFromTable("tblCAnew200100", "200100", ClientId, uCompID, ref id, ref writer, " (sFinYear='" + Session["FinYear"].ToString() + "')");
        if (!ISRegistered)
        {
            // An unregistered product gets only this comment in place of the remaining forms.
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
        }
        else
        {
            hst = new Hashtable();
            hst.Clear();
            // Form list for the compliance report, taken in the order the procedure returns it;
            // the general form is skipped in the loop because it is already written.
            hst.Add("Action", "GetCAFormList");
            hst.Add("ReportType", "COM");
            dsFormList = objMain.GetDataSet("spCAReportlist1415", CommandType.StoredProcedure, hst);
            if (dsFormList.Tables[0].Rows.Count > 0)
            {
                for (int iForm = 0; iForm <= dsFormList.Tables[0].Rows.Count - 1; iForm++)
                {
                    if (dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "200100")
                    {
                        DataWriteFromTable(dsFormList.Tables[0].Rows[iForm]["TableName"].ToString(), dsFormList.Tables[0].Rows[iForm]["FormID"].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                        // Each grid table named in the form's detail rows is a separate tuple
                        // table. Column 0 is the insert table, column 1 the form number and column
                        // 2 an optional view to read from instead of the table.
                        DataSet dsgrid = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblCAFormDetail1415] where formnameid='" + dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblCAFormMaster1415 FM on FD.FieldName=FM.FormNumber");
                        for (int i = 0; i <= dsgrid.Tables[0].Rows.Count - 1; i++)
                        {
                            if (dsgrid.Tables[0].Rows[i][2].ToString() == "")
                            {
                                DataWriteFromTupleTableSY(dsgrid.Tables[0].Rows[i][0].ToString(), dsgrid.Tables[0].Rows[i][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                            }
                            else
                            {
                                DataWriteFromTupleTableSY(dsgrid.Tables[0].Rows[i][0].ToString(), dsgrid.Tables[0].Rows[i][2].ToString(), dsgrid.Tables[0].Rows[i][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                            }

                        }
                    }

                }
            }
        }

        // Footnotes are written after all facts because only then does dtFootNoteNew hold every
        // fact id that has one.
        DataWriteFromFootNoteTable(ref writer);

        writer.WriteEndDocument();
        // Closing the writer flushes the file before DownloadTemplate reads it by name.
        writer.Close();
        objMain.DownloadTemplate("COMP_" + wYear + "_" + CIN + Session.SessionID + ".xml", "COMP_" + wYear + "_" + CIN + ".xml");
    }

    /// <summary>
    /// Writes the cost audit report, following the same steps as CreateXMLCOMP with the cost tables
    /// and namespaces. Single-year mode is chosen when the general row has no end date for the
    /// first previous financial year. Previous-year dates come from the general row, one instant
    /// context is picked from the session year, and the forms listed under report type AUD are
    /// written, with form 100410 handled per related party and product.
    /// </summary>
    protected void CreateXMLCOST(bool ISRegistered)
    {
        string ClientId = Session["ClientId"].ToString();
        string uCompID = Session["CompID"].ToString();
        Hashtable hst;
        DataSet dsFormList;
        string wYear;
        bool CreateConMode = false;
        string YearShow = " (sFinYear='" + Session["FinYear"].ToString() + "')";
        DataSet dsrecord = objMain.GetDataSet("select * from  dbo.tblCAnew100100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + " (sFinYear='" + Session["FinYear"].ToString() + "')");
        if (dsrecord.Tables[0].Rows.Count == 0)
        {
            return;
        }
        // Overwritten below from the reporting period columns once the final general row is known.
        startDate = dsrecord.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();
        dsrecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCAnew100100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + " (sFinYear='" + Session["FinYear"].ToString() + "')" + " ORDER BY sFinYear desc ");
        SetDimensionTable();
        if (dsrecord.Tables[0].Rows.Count == 0)
        {
            return;
        }
        string dIncorporate = dsrecord.Tables[0].Rows[0]["DateOfEndOfFirstPreviousFinancialYear"].ToString();
        // Example: an empty previous-year end date means single-year mode, and the year filter
        // stays on the session year.
        CreateConMode = dIncorporate == "" ? true : false;
        if (!CreateConMode)
        {
            YearShow = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";

            dsrecord = objMain.GetDataSet("select * from  dbo.tblCAnew100100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')");
            dsrecord = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCAnew100100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')" + " ORDER BY sFinYear desc ");
        }
        GetFootNoteDetailFromDatabase(uCompID, ClientId);
        LevelOfRounding = dsrecord.Tables[0].Rows[0]["LevelOfRoundingUsedInCostStatements"].ToString();

        string CIN = dsrecord.Tables[0].Rows[0]["sCIN"].ToString();

        string FYear;
        FYear = Convert.ToString(Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)) + 1);
        wYear = FYear.ToString();

        string sRootPath = Server.MapPath("~");
        if (!System.IO.Directory.Exists(sRootPath + "/attachments"))
            System.IO.Directory.CreateDirectory(sRootPath + "/attachments");
        string path = Server.MapPath("../attachments/COST_" + wYear + "_" + CIN + Session.SessionID + ".xml");
        XmlTextWriter writer;
        try
        {
            writer = new XmlTextWriter(path, Encoding.UTF8);
        }
        catch
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }
        writer.WriteStartDocument();
        writer.WriteComment("GALNELIO Software (I) Pvt. Ltd. *dalsaNex - " + clsVersion.GetVersionName());
        writer.WriteStartElement("xbrli:xbrl");
        writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");
        writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        writer.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

        writer.WriteAttributeString("xmlns:in-cost-aud", "http://www.icmai.in/xbrl/2015-04-01/in-cost-aud");
        writer.WriteAttributeString("xmlns:in-cost-type", "http://www.icmai.in/xbrl/2015-04-01/in-cost-type");
        writer.WriteAttributeString("xmlns:in-aud-rol", "http://www.icmai.in/xbrl/2015-04-01/in-cost-aud-role");
        writer.WriteAttributeString("xmlns:in-cost", "http://www.icmai.in/xbrl/2015-04-01/in-cost");
        writer.WriteAttributeString("xmlns:in-cost-com-role", "http://www.icmai.in/xbrl/2015-04-01/in-cost-com-role");
        writer.WriteAttributeString("xmlns:in-cost-par", "http://www.icmai.in/xbrl/2015-04-01/in-cost-par");
        writer.WriteAttributeString("xmlns:in-cost-aud-role", "http://www.icmai.in/xbrl/2015-04-01/in-cost-aud-role");

        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2015/04/01/Taxonomy/CAR/in-cost-aud-2015-04-01.xsd");
        writer.WriteEndElement();

        // Fills the previous-year bounds that CreateDPreYear, CreateI2010, CreateI2011 and the
        // tuple contexts rely on.
        startDatePre = dsrecord.Tables[0].Rows[0]["DateOfStartOfFirstPreviousFinancialYear"].ToString();
        endDatePre = dsrecord.Tables[0].Rows[0]["DateOfEndOfFirstPreviousFinancialYear"].ToString();

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + wYear);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");

        writer.WriteElementString("xbrli:startDate", XmlDate(dsrecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(dsrecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));

        writer.WriteEndElement();
        writer.WriteEndElement();
        startDate = dsrecord.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate = dsrecord.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
        this.CIN = CIN;
        // One fixed instant context is written up front, chosen by exact string match on the
        // session year; any other year writes I2012. incaPrint can still add the others later when
        // a fact refers to them.
        if (Session["FinYear"].ToString() == "20142015")//create _i2015
        {
            CreateI2015(ref writer);
        }
        else if (Session["FinYear"].ToString() == "2013-2014")//create _i2014
        {
            CreateI2014(ref writer);
        }
        else if (Session["FinYear"].ToString() == "20122013")//create _i2013
        {
            CreateI2013(ref writer);
        }
        else if (Session["FinYear"].ToString() == "2015-2016")//create _i2016
        {
            CreateI2016(ref writer);
        }
        else if (Session["FinYear"].ToString() == "20162017")//create _i2017
        {
            CreateI2017(ref writer);
        }
        else if (Session["FinYear"].ToString() == "2017-2018")//create _i2018
        {
            CreateI2018(ref writer);
        }
        else if (Session["FinYear"].ToString() == "20182019")//create _i2019
        {
            CreateI2019(ref writer);
        }
        else
        {
            CreateI2012(ref writer);
        }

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
        // Month unit, used by incaPrint only for the two duration-in-months tags; the compliance
        // report does not declare it.
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalMon");
        writer.WriteElementString("xbrli:measure", "num:Mon");
        writer.WriteEndElement();

        long id = 0;
        // The general cost form is always written and, with a single row, gets current-year facts
        // only.
        DataWriteFromTable("tblCAnew100100", "100100", ClientId, uCompID, ref id, ref writer, " (sFinYear='" + Session["FinYear"].ToString() + "')");
        if (!ISRegistered)
        {
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
        }
        else
        {
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetCAFormList");
            // Form list for the cost report, in the order spCAReportlist1415 returns it; the
            // general form is skipped below because it is already written.
            hst.Add("ReportType", "AUD");
            dsFormList = objMain.GetDataSet("spCAReportlist1415", CommandType.StoredProcedure, hst);
            if (dsFormList.Tables[0].Rows.Count > 0)
            {
                for (int iForm = 0; iForm <= dsFormList.Tables[0].Rows.Count - 1; iForm++)
                {
                    if (dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100100")
                    {
                        DataWriteFromTable(dsFormList.Tables[0].Rows[iForm]["TableName"].ToString(), dsFormList.Tables[0].Rows[iForm]["FormID"].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                        // These form ids get only their flat table written here and their grid
                        // tables are not walked. For form 100321, DataWriteFromTupleTableSY itself
                        // writes a set of product-linked tables per product row.
                        if (dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100330" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100340" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100341" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100342" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100343" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100350" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100342011" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100342012" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "100342013" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "1003410" && dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() != "1003420")
                        {
                            // Related-party form: facts are grouped per party and per product so
                            // each pair gets its own typed dimension values.
                            if (dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() == "100410")
                            {
                                DataSet dsgrid = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblCAFormDetail1415] where formnameid='" + dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblCAFormMaster1415 FM on FD.FieldName=FM.FormNumber");
                                // Handled only when the form has exactly one grid table; with none
                                // or several, nothing from its grids is written.
                                if (dsgrid.Tables[0].Rows.Count == 1)
                                {
                                    // Columns are read by position below: 0 is the party CIN, 1
                                    // the PAN, 2 the name and 3 nId.
                                    DataSet dsnormal = objMain.GetDataSet("select CINOfRelatedParty,PermanentAccountNumberOfRelatedParty,NameOfRelatedParty,nId from dbo." + dsgrid.Tables[0].Rows[0][0].ToString() + " WHERE nIsConsolidate ='" + 0 + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " ");
                                    for (int inormal = 0; inormal <= dsnormal.Tables[0].Rows.Count - 1; inormal++)
                                    {
                                        // Products for this party row. Quotes in the party values
                                        // are doubled so they stay inside the SQL string literal.
                                        DataSet dsgrid1 = objMain.GetDataSet("select NameOfProductOrService from dbo." + dsgrid.Tables[0].Rows[0][0].ToString() + " WHERE nIsConsolidate ='" + 0 + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " and ISNULL(CINOfRelatedParty,'')='" + dsnormal.Tables[0].Rows[inormal][0].ToString().Replace("'", "''") + "'and ISNULL(PermanentAccountNumberOfRelatedParty,'')='" + dsnormal.Tables[0].Rows[inormal][1].ToString().Replace("'", "''") + "' and ISNULL(nId,'')='" + dsnormal.Tables[0].Rows[inormal][3] + "'");
                                        for (int i = 0; i <= dsgrid1.Tables[0].Rows.Count - 1; i++)
                                        {
                                            // The extra filter narrows the tuple query to this
                                            // party and product. ProductCode joins CIN, PAN, name,
                                            // product and party index with spaces; the party value
                                            // joins name, CIN, PAN and DOMAIN plus the index.
                                            // Example: name P, CIN C, PAN N, product Q at index 0
                                            // gives "C N P Q 0" and "P C N DOMAIN0"; Q is the
                                            // third typed value.
                                            DataWriteFromTupleTableSY(dsgrid.Tables[0].Rows[0][0].ToString(), "", dsgrid.Tables[0].Rows[0][1].ToString(), ClientId, uCompID, ref id, ref writer,
                                                 YearShow + " and ISNULL(CINOfRelatedParty,'')='" + dsnormal.Tables[0].Rows[inormal][0].ToString().Replace("'", "''") + "' and ISNULL(PermanentAccountNumberOfRelatedParty,'')='" + dsnormal.Tables[0].Rows[inormal][1].ToString().Replace("'", "''") + "' and ISNULL(NameOfProductOrService,'')='" + dsgrid1.Tables[0].Rows[i][0].ToString().Replace("'", "''") + "' and ISNULL(nId,'')='" + dsnormal.Tables[0].Rows[inormal][3] + "'",
                                                        dsnormal.Tables[0].Rows[inormal][0].ToString() + " " + dsnormal.Tables[0].Rows[inormal][1].ToString() + " " + dsnormal.Tables[0].Rows[inormal][2].ToString() + " " + dsgrid1.Tables[0].Rows[i][0].ToString() + " " + inormal, dsnormal.Tables[0].Rows[inormal][2].ToString() + " " + dsnormal.Tables[0].Rows[inormal][0].ToString() + " " + dsnormal.Tables[0].Rows[inormal][1].ToString() + " " + "DOMAIN" + inormal, dsgrid1.Tables[0].Rows[i][0].ToString());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Any other form: each grid table is written with the shared year
                                // filter, reading the view when one is named.
                                DataSet dsgrid = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblCAFormDetail1415] where formnameid='" + dsFormList.Tables[0].Rows[iForm]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblCAFormMaster1415 FM on FD.FieldName=FM.FormNumber");
                                for (int i = 0; i <= dsgrid.Tables[0].Rows.Count - 1; i++)
                                {
                                    if (dsgrid.Tables[0].Rows[i][2].ToString() == "")
                                    {
                                        DataWriteFromTupleTableSY(dsgrid.Tables[0].Rows[i][0].ToString(), dsgrid.Tables[0].Rows[i][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                                    }
                                    else
                                    {
                                        DataWriteFromTupleTableSY(dsgrid.Tables[0].Rows[i][0].ToString(), dsgrid.Tables[0].Rows[i][2].ToString(), dsgrid.Tables[0].Rows[i][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }
        // Footnotes follow all facts so every queued fact id is known.
        DataWriteFromFootNoteTable(ref writer);
        writer.WriteEndDocument();
        writer.Close();
        objMain.DownloadTemplate("COST_" + wYear + "_" + CIN + Session.SessionID + ".xml", "COST_" + wYear + "_" + CIN + ".xml");
    }
    /// <summary>
    /// Writes the flat, non-grid fields of one form. It reads the client's standalone rows
    /// (nIsConsolidate 0) under YearShow, newest year first, and the form's field list without
    /// previous-year "P" duplicates and grid entries. One row writes each field once; two rows
    /// write each field for both years with default context ids. With more than two rows nothing is
    /// written.
    /// </summary>
    protected void DataWriteFromTable(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        string isConsolidated = "0";
        DataSet dsRecord = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + isConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " order by sFinYear desc");
        if (dsRecord.Tables[0].Rows.Count > 0)
        {

            // The NOT EXISTS drops detail rows whose FieldName is Name plus P; the PreYear column
            // flags fields that have such a twin.
            DataSet dstext = objMain.GetDataSet(@"SELECT A.*,case when C.Name IS null then 0 else 1 end  as 'PreYear' FROM   tblCAFormDetail1415 AS A left join (select * From tblCAFormDetail1415 where FieldName=Name + 'P') as C on A.Name=c.Name and a.FormNameid=c.FormNameid WHERE NOT EXISTS(select * From tblCAFormDetail1415 AS B where B.FieldName=B.Name + 'P' AND A.nID=B.nID) and A.FieldName<>'' and A.FormNameid='" + FormName + "' and A.DisplayinReport =1 and A.ElementType<>'GridTable' order by a.nID");
            if (dsRecord.Tables[0].Rows.Count == 1)
            {
                for (int i = 0; i < dstext.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        string TextValue = "";
                        // Text blocks are not stored in the form table; they are fetched per tag
                        // through spCATextBlock1415, and newlines become <br/>.
                        if (dstext.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                        {
                            hst.Clear();
                            hst.Add("Action", "GetCATextBlockDetail");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                            hst.Add("FormId", FormName);
                            hst.Add("nIsConsolidate", "0");
                            hst.Add("TagId", dstext.Tables[0].Rows[i]["nID"].ToString());
                            DataSet dstextblock = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, hst);
                            if (dstextblock.Tables[0].Rows.Count > 0)
                                TextValue = HTMLText(dstextblock.Tables[0].Rows[0]["TagValue"].ToString());
                        }
                        else
                            TextValue = dsRecord.Tables[0].Rows[0][dstext.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                        // itemlistid 100 forces the boolean type, so the value is lowercased. sPid
                        // 0 and an empty contextRef let incaPrint derive the context id from
                        // period type and year, e.g. duration and 20142015 give D2015.
                        incaPrint(dstext.Tables[0].Rows[i]["NSPrefix"].ToString(), dstext.Tables[0].Rows[i]["Name"].ToString(), ref id,
                            dstext.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" :
                            dstext.Tables[0].Rows[i]["DataType"].ToString(), dstext.Tables[0].Rows[i]["PeriodType"].ToString(),
                            dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), TextValue, ref writer, "0", "", dstext.Tables[0].Rows[i]["nID"].ToString());
                    }
                    catch (Exception exe)
                    {
                        Response.Write(exe.Message);
                    }
                }
            }
            else if (dsRecord.Tables[0].Rows.Count == 2)
            {
                // Both rows share one field list; row 0 is the current year and row 1 the previous
                // year because of the descending order.
                for (int i = 0; i < dstext.Tables[0].Rows.Count; i++)
                {
                    string CYValue = "";
                    string PYValue = "";
                    if (dstext.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                    {
                        CYValue = "";
                        PYValue = "";
                        hst.Clear();
                        hst.Add("Action", "GetCATextBlockDetail");
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());
                        hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                        hst.Add("FormId", FormName);
                        hst.Add("nIsConsolidate", "0");
                        hst.Add("TagId", dstext.Tables[0].Rows[i]["nID"].ToString());
                        DataSet dstextblock = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, hst);
                        if (dstextblock.Tables[0].Rows.Count > 0)
                            CYValue = HTMLText(dstextblock.Tables[0].Rows[0]["TagValue"].ToString());
                        hst.Clear();
                        hst.Add("Action", "GetCATextBlockDetail");
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());
                        // The second lookup uses row 1's year, which is the previous year.
                        hst.Add("sFinYear", dsRecord.Tables[0].Rows[1]["sFinYear"].ToString());
                        hst.Add("FormId", FormName);
                        hst.Add("nIsConsolidate", "0");
                        hst.Add("TagId", dstext.Tables[0].Rows[i]["nID"].ToString());
                        dstextblock = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, hst);
                        if (dstextblock.Tables[0].Rows.Count > 0)
                            PYValue = HTMLText(dstextblock.Tables[0].Rows[0]["TagValue"].ToString());
                        incaPrint(dstext.Tables[0].Rows[i]["NSPrefix"].ToString(), dstext.Tables[0].Rows[i]["Name"].ToString(), ref id,
                            dstext.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" :
                            dstext.Tables[0].Rows[i]["DataType"].ToString(), dstext.Tables[0].Rows[i]["PeriodType"].ToString(),
                            dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), CYValue, ref writer, "0", "", dstext.Tables[0].Rows[i]["nID"].ToString());
                        // The previous-year fact gets a context id one year lower, e.g. D2014
                        // beside D2015, which incaPrint creates on demand through CreateDPreYear.
                        incaPrint(dstext.Tables[0].Rows[i]["NSPrefix"].ToString(), dstext.Tables[0].Rows[i]["Name"].ToString(), ref id,
                            dstext.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" :
                            dstext.Tables[0].Rows[i]["DataType"].ToString(), dstext.Tables[0].Rows[i]["PeriodType"].ToString(),
                            dsRecord.Tables[0].Rows[1]["sFinYear"].ToString(), PYValue, ref writer, "0", "", dstext.Tables[0].Rows[i]["nID"].ToString());
                    }
                    else
                    {
                        // For money, a blank in one year becomes 0 when the other year has a
                        // value, so both years get a fact; when both are blank incaPrint skips
                        // both. Example: current 500 and previous blank give 500 and 0.
                        if (dstext.Tables[0].Rows[i]["DataType"].ToString() == "Monetary")
                        {
                            if (dsRecord.Tables[0].Rows[0][dstext.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == ""
                                && dsRecord.Tables[0].Rows[1][dstext.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "")
                            {
                                CYValue = "";
                                PYValue = "";
                            }
                            else
                            {
                                CYValue = dsRecord.Tables[0].Rows[0][dstext.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                PYValue = dsRecord.Tables[0].Rows[1][dstext.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                if (CYValue == "")
                                    CYValue = "0";
                                if (PYValue == "")
                                    PYValue = "0";
                            }
                        }
                        else
                        {

                            // Other types pass blanks through, and incaPrint drops the empty one.
                            CYValue = dsRecord.Tables[0].Rows[0][dstext.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                            PYValue = dsRecord.Tables[0].Rows[1][dstext.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                        }
                        incaPrint(dstext.Tables[0].Rows[i]["NSPrefix"].ToString(), dstext.Tables[0].Rows[i]["Name"].ToString(), ref id,
                            dstext.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" :
                            dstext.Tables[0].Rows[i]["DataType"].ToString(), dstext.Tables[0].Rows[i]["PeriodType"].ToString(),
                            dsRecord.Tables[0].Rows[0]["sFinYear"].ToString(), CYValue, ref writer, "0", "", dstext.Tables[0].Rows[i]["nID"].ToString());
                        // Example: for session 20142015 a previous-year instant fact refers to
                        // I2014, which CreateI2014 dates at endDatePre.
                        incaPrint(dstext.Tables[0].Rows[i]["NSPrefix"].ToString(), dstext.Tables[0].Rows[i]["Name"].ToString(), ref id,
                            dstext.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" :
                            dstext.Tables[0].Rows[i]["DataType"].ToString(), dstext.Tables[0].Rows[i]["PeriodType"].ToString(),
                             dsRecord.Tables[0].Rows[1]["sFinYear"].ToString(), PYValue, ref writer, "0", "", dstext.Tables[0].Rows[i]["nID"].ToString());
                    }

                }
            }
        }
    }
    /// <summary>
    /// Comma lists of the axes and member values of the context last built by MakeContext.
    /// CheckNotAll reads them, so each fact is judged against the most recently built context.
    /// </summary>
    string AxisList = "";
    string MemberList = "";

    /// <summary>
    /// Form id that CheckNotAll switches on; only 201101 and 201001 have rules there.
    /// </summary>
    string FormNameList = "";
    /// <summary>
    /// Returns true when a field should be left out for the current dimension values. On form
    /// 201101 or 201001, when any listed axis is the carrying-amount axis and any listed member is
    /// the gross or accumulated member, certain movement fields are suppressed. Axis and member
    /// entries are tested in every combination, not matched by position. incaPrint and IsUsed both
    /// call it.
    /// </summary>
    protected bool CheckNotAll(string FieldName)
    {


        string[] Axises = AxisList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        string[] Members = MemberList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < Axises.Length; i++)
        {

            for (int j = 0; j < Members.Length; j++)
            {

                switch (FormNameList)
                {
                    case "201101":
                        if (Axises[i].ToString() == "CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis")
                        {
                            if (Members[j].ToString() == "GrossCarryingAmountMember")
                            {
                                switch (FieldName)
                                {
                                    case "AmortizationIntangibleAssets":
                                    case "ImpairmentLossRecognisedInProfitOrLossIntangibleAssets":
                                    case "ReversalOfImpairmentLossRecognisedInProfitOrLossIntangibleAssets":
                                        return true;
                                }
                            }
                            else if (Members[j].ToString() == "AccumulatedAmortizationAndImpairmentMember")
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
                        break;
                    case "201001":
                        if (Axises[i].ToString() == "CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis")
                        {
                            if (Members[j].ToString() == "GrossCarryingAmountMember")
                            {
                                switch (FieldName)
                                {
                                    case "DepreciationTangibleAssets":
                                    case "ImpairmentLossRecognisedInProfitOrLossTangibleAssets":
                                    case "ReversalOfImpairmentLossRecognisedInProfitOrLossTangibleAssets":
                                        return true;
                                }
                            }
                            else if (Members[j].ToString() == "AccumulatedDepreciationAndImpairmentMember")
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

        return false;
    }

    /// <summary>
    /// Finds the namespace prefix of a member name among the form's detail rows, taking the first
    /// by controlid. It returns an empty string when the name is not a detail row, and callers then
    /// use the axis's own prefix.
    /// </summary>
    protected string getprefix(string tagName, string FormName)
    {
        DataSet dsGetrecords = objMain.GetDataSet("select * from tblCAFormDetail1415 WHERE formnameid='" + FormName.Replace("'", "''") + "' and name='" + tagName.Replace("'", "''") + "' order by controlid");
        if (dsGetrecords.Tables[0].Rows.Count > 0)
        {
            return dsGetrecords.Tables[0].Rows[0]["NSPrefix"].ToString();
        }
        return "";
    }
    /// <summary>
    /// Overload without a view; the table itself is read.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        DataWriteFromTupleTableSY(TableName, "", FormName, ClientId, uCompID, ref id, ref writer, YearShow);
    }

    /// <summary>
    /// Overload with no product, party or product-detail values, so dimension values come from the
    /// row's own axis columns.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string ViewName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        DataWriteFromTupleTableSY(TableName, ViewName, FormName, ClientId, uCompID, ref id, ref writer, YearShow, "", "", "");
    }


    /// <summary>
    /// Writes one grid table of a form. For each row, newest year first, it builds a context id
    /// from period type, year and dimension values, writes that context when a field of its period
    /// type has a value and the id is new, may add one context of the other period type, then
    /// writes the row's facts into the matching context. Rows of form 100321 also recurse into
    /// their product-linked tables. ViewName, when set, is read instead of TableName.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string ViewName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow, string ProductCode, string NameOfRelatedParty, string IdentificationDetailsForProductOrActivity)
    {
        // -1 makes incaPrint write facts without an id attribute; it is reset to -1 after each use
        // so the shared counter is untouched.
        long IID = -1;
        string isConsolidated = "0";
        // Consolidation flag from the session, 0 if absent; unlike DataWriteFromTable this follows
        // the session choice.
        if (Session["IsConsolidated"] != null)
        {
            isConsolidated = Session["IsConsolidated"].ToString();
        }
        DataSet dsRecord = objMain.GetDataSet("select * from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + isConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc");
        // Cleared before each table; MakeContext refills them per row.
        AxisList = "";
        MemberList = "";
        if (dsRecord.Tables[0].Rows.Count > 0)
        {
            // Field list for this form: leaves out members, axes and abstract headers, keeps
            // reportable fields in controlid order, and drops nIDs named in ParentChildList.
            DataSet dsRecordFromYear = objMain.GetDataSet(@"SELECT FD.* FROM tblCAFormDetail1415 FD INNER JOIN tblCAFormMaster1415 FM ON FD.FormNAmeID = FM.FormNumber WHERE FD.FormNAmeID='" + FormName + @"' and FM.InsertTableName='" + TableName + @"'
        and Datatype<>'Member' and ElementType <>'AxisTyped'  and ElementType <>'Axis' and displayinreport=1 and (ElementType<>'Abstract' AND NOT (Abstract = 1 AND DataType = 'na')) " + ParentChildList.Replace("a.", "") + " ORDER By ControlID");
            // No reportable fields means no contexts and no facts for this table.
            if (dsRecordFromYear.Tables[0].Rows.Count == 0)
            {
                return;
            }
            for (int iRecords = 0; iRecords < dsRecord.Tables[0].Rows.Count; iRecords++)
            {
                // CurPreYear and PYear start as two spaces; their first character never matches a
                // period letter, so until a second context is built every fact goes to CPreYear.
                string CPreYear = "";
                string CurPreYear = "  ";
                string PYear = "  ";
                // These form ids use one typed axis taken from the second axis row (index 1)
                // instead of MakeContext.
                if (FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "100351" || FormName == "100301" || FormName == "1003611" || FormName == "1003621" || FormName == "200301" || FormName == "2004011" || FormName == "2004021" || FormName == "100300111" || FormName == "10034201" || FormName == "10034101")
                {
                    // The context id starts with the first letter of the first field's period type
                    // and the row's year: duration and 20142015 give D_2014.
                    CPreYear = dsRecordFromYear.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString().Substring(0, 4);
                    DataTable AxisTable = objMain.GetDataTable("SELECT Name,NSPrefix,Label FROM tblCAFormDetail1415 FD WHERE FD.FormNAmeID='" + FormName + "' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                    if (FormName == "100321")
                    {
                        // Example: product "STEEL BAR" in row 0 gives STEEL BARDOMAIN1; with
                        // spaces and punctuation removed the id becomes D_2014_STEELBARDOMAIN1.
                        // The same code is passed to the child tables below, so their typed values
                        // match this row.
                        ProductCode = dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1);
                        CPreYear = CPreYear + "_" + Regex.Replace(ProductCode.Replace(" ", ""), @"[`~!@#$%^&*()\-+\\=|\]{[};:'"",<.>/?]", "");

                    }
                    else if (ProductCode != "")
                    {
                        // Child tables of a product build the same id as the product row when
                        // period letter and year match, so AddRowDimension refuses it and their
                        // facts reuse the product's context.
                        CPreYear = CPreYear + "_" + Regex.Replace(ProductCode.Replace(" ", ""), @"[`~!@#$%^&*()\-+\\=|\]{[};:'"",<.>/?]", "");
                    }
                    else
                    {
                        // Without a product, the id uses the axis name, its domain element and the
                        // row number; colons from the domain QName are replaced next.
                        CPreYear = CPreYear + "_" + AxisTable.Rows[1][0].ToString() + GetDomain(AxisTable.Rows[1][0].ToString()) + (iRecords + 1);
                    }
                    CPreYear = CPreYear.Replace(":", "_");
                    // The opposite letter is passed because IsUsed checks fields whose period
                    // letter differs from it, i.e. fields of this context's own type.
                    // AddRowDimension runs second, so an id is registered only when a value
                    // exists, and never written twice.
                    if (IsUsed(dsRecordFromYear, dsRecord, FormName, CPreYear.StartsWith("D") ? "I" : "D", iRecords)
                        && AddRowDimension(CPreYear))
                    {

                        writer.WriteStartElement("xbrli:context");
                        writer.WriteAttributeString("id", CPreYear);
                        writer.WriteStartElement("xbrli:entity");
                        writer.WriteStartElement("xbrli:identifier");
                        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                        writer.WriteValue(CIN);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.WriteStartElement("xbrli:period");
                        // Instant contexts use the period end and duration contexts the whole
                        // period; current-year dates apply only when the row's year equals the
                        // session year.
                        if (CPreYear.ToUpper().Substring(0, 1) == "I")
                        {
                            if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                            if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                        // The dimension is prefix:axis from the axis row. The domain element
                        // carries the product code, or the axis label without "[axis]" plus the
                        // row number.
                        writer.WriteAttributeString("dimension", AxisTable.Rows[1][1].ToString() + ":" + AxisTable.Rows[1][0].ToString());
                        writer.WriteStartElement(GetDomain(AxisTable.Rows[1][0].ToString()));
                        if (ProductCode != "")
                        {
                            writer.WriteValue(ProductCode);
                        }
                        else
                        {
                            writer.WriteValue(ProductCode + AxisTable.Rows[1][2].ToString().Replace("[axis]", "") + (iRecords + 1));
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    // Finds the first field with the other period letter; if fields of that type
                    // have values, one extra context for that type is written for this row and the
                    // loop stops.
                    for (int iAxis = 0; iAxis < dsRecordFromYear.Tables[0].Rows.Count; iAxis++)
                    {
                        if (dsRecordFromYear.Tables[0].Rows[iAxis]["PeriodType"].ToString().ToUpper().Substring(0, 1) != CPreYear.ToUpper().Substring(0, 1))
                        {
                            // CPreYear's own letter is passed here, so IsUsed checks fields of the
                            // other period type.
                            if (IsUsed(dsRecordFromYear, dsRecord, FormName, CPreYear, iRecords))
                            {
                                CurPreYear = dsRecordFromYear.Tables[0].Rows[iAxis]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString().Substring(0, 4);
                                AxisTable = objMain.GetDataTable("SELECT Name,NSPrefix,Label FROM tblCAFormDetail1415 FD WHERE FD.FormNAmeID='" + FormName + "' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                // The extra id is the other period letter, year, product code,
                                // axis name, domain and row number, with colons replaced below.
                                CurPreYear = CurPreYear + "_" + ProductCode + AxisTable.Rows[1][0].ToString() + GetDomain(AxisTable.Rows[1][0].ToString()) + (iRecords + 1);
                                CurPreYear = CurPreYear.Replace(":", "_");
                                // An id already written ends the search without writing anything.
                                if (!AddRowDimension(CurPreYear))
                                {
                                    break;
                                }
                                writer.WriteStartElement("xbrli:context");
                                writer.WriteAttributeString("id", CurPreYear);
                                writer.WriteStartElement("xbrli:entity");
                                writer.WriteStartElement("xbrli:identifier");
                                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                writer.WriteValue(CIN);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:period");
                                if (CurPreYear.ToUpper().Substring(0, 1) == "I")
                                {
                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                                writer.WriteAttributeString("dimension", AxisTable.Rows[1][1].ToString() + ":" + AxisTable.Rows[1][0].ToString());
                                writer.WriteStartElement(GetDomain(AxisTable.Rows[1][0].ToString()));
                                writer.WriteValue(ProductCode + AxisTable.Rows[1][2].ToString().Replace("[axis]", "") + (iRecords + 1));
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Other forms use every axis after the first as a dimension; MakeContext
                    // appends axis_member pairs and refreshes AxisList and MemberList.
                    CPreYear = dsRecordFromYear.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString().Substring(0, 4);
                    DataTable AxisTable = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblCAFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                    // Example: period D, year 20142015, empty ProductCode and one axis A with
                    // member M give D_2014_A_M; a product code is uppercased and stripped of
                    // spaces and punctuation first.
                    CPreYear = CPreYear + "_" + Regex.Replace(ProductCode.Replace(" ", ""), @"[`~!@#$%^&*()\-+\\=|\]{[};:'"",<.>/?]", "").ToUpper() + MakeContext(AxisTable, dsRecord, iRecords);
                    if (IsUsed(dsRecordFromYear, dsRecord, FormName, CPreYear.StartsWith("D") ? "I" : "D", iRecords)
                        && AddRowDimension(CPreYear))
                    {
                        writer.WriteStartElement("xbrli:context");
                        writer.WriteAttributeString("id", CPreYear);
                        writer.WriteStartElement("xbrli:entity");
                        writer.WriteStartElement("xbrli:identifier");
                        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                        writer.WriteValue(CIN);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.WriteStartElement("xbrli:period");
                        // Fallback previous-year bounds when none were read: for a previous year
                        // of 2014-2015 the hyphen is dropped and the fields become 01/April/2014
                        // and 31/March/2015. The fields keep these values for the rest of the run.
                        if (startDatePre.Trim().Equals("") || endDatePre.Trim().Equals(""))
                        {
                            string yearBackStart = genInfo.getPreviousYear(Session["Finyear"].ToString());
                            string yearBackEnd = genInfo.getPreviousYear(Session["Finyear"].ToString());
                            yearBackStart = yearBackStart.Replace("-", "");
                            yearBackEnd = yearBackEnd.Replace("-", "");
                            startDatePre = "01/April/" + yearBackStart.Substring(0, 4);
                            endDatePre = "31/March/" + yearBackEnd.Substring(4, 4);
                        }
                        if (CPreYear.ToUpper().Substring(0, 1) == "I")
                        {
                            if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                            if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                        // Typed axes get the product, party or product-detail value passed in, the
                        // last two uppercased; other axes get an explicit member read from the
                        // row's column named after the axis.
                        for (int i = 1; i < AxisTable.Rows.Count; i++)
                        {
                            if (AxisTable.Rows[i][0].ToString() == "IdentificationOfManufacturedProductOrServiceAxis")
                            {
                                writer.WriteStartElement("xbrdi:typedMember");
                                writer.WriteAttributeString("dimension", AxisTable.Rows[i][1].ToString() + ":" + AxisTable.Rows[i][0].ToString());
                                writer.WriteStartElement(GetDomain(AxisTable.Rows[i][0].ToString()));
                                writer.WriteValue(ProductCode);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            }
                            else if (AxisTable.Rows[i][0].ToString() == "NameOfRelatedPartyAxis")
                            {
                                writer.WriteStartElement("xbrdi:typedMember");
                                writer.WriteAttributeString("dimension", AxisTable.Rows[i][1].ToString() + ":" + AxisTable.Rows[i][0].ToString());
                                writer.WriteStartElement(GetDomain(AxisTable.Rows[i][0].ToString()));
                                writer.WriteValue(NameOfRelatedParty.ToUpper());
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            }
                            else if (AxisTable.Rows[i][0].ToString() == "IdentificationDetailsForProductOrServiceAxis")
                            {
                                writer.WriteStartElement("xbrdi:typedMember");
                                writer.WriteAttributeString("dimension", AxisTable.Rows[i][1].ToString() + ":" + AxisTable.Rows[i][0].ToString());
                                writer.WriteStartElement(GetDomain(AxisTable.Rows[i][0].ToString()));
                                writer.WriteValue(IdentificationDetailsForProductOrActivity.ToUpper());
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            }
                            else
                            {
                                writer.WriteStartElement("xbrdi:explicitMember");
                                writer.WriteAttributeString("dimension", AxisTable.Rows[i][1].ToString() + ":" + AxisTable.Rows[i][0].ToString());
                                // The member prefix comes from the member's own detail row; a
                                // member not found falls back to the axis prefix.
                                string prefix = getprefix(dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString(), FormName);
                                if (prefix == "")
                                    prefix = AxisTable.Rows[i][1].ToString();
                                writer.WriteValue(prefix + ":" + dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString());
                                writer.WriteEndElement();
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    // Same extra-context search as for the single-axis forms, but the id is built
                    // by MakeContext and every dimension is an explicit member.
                    for (int iAxis = 0; iAxis < dsRecordFromYear.Tables[0].Rows.Count; iAxis++)
                    {
                        if (dsRecordFromYear.Tables[0].Rows[iAxis]["PeriodType"].ToString().ToUpper().Substring(0, 1) != CPreYear.ToUpper().Substring(0, 1))
                        {
                            if (IsUsed(dsRecordFromYear, dsRecord, FormName, CPreYear, iRecords))
                            {
                                CurPreYear = dsRecordFromYear.Tables[0].Rows[iAxis]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString().Substring(0, 4);
                                AxisTable = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblCAFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                CurPreYear = CurPreYear + "_" + MakeContext(AxisTable, dsRecord, iRecords);
                                if (!AddRowDimension(CurPreYear))
                                {
                                    break;
                                }
                                writer.WriteStartElement("xbrli:context");
                                writer.WriteAttributeString("id", CurPreYear);
                                writer.WriteStartElement("xbrli:entity");
                                writer.WriteStartElement("xbrli:identifier");
                                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                writer.WriteValue(CIN);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:period");
                                if (CurPreYear.ToUpper().Substring(0, 1) == "I")
                                {
                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                                    if (Session["FinYear"].ToString() == dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString())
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
                                for (int i = 1; i < AxisTable.Rows.Count; i++)
                                {
                                    writer.WriteStartElement("xbrdi:explicitMember");
                                    writer.WriteAttributeString("dimension", AxisTable.Rows[i][1].ToString() + ":" + AxisTable.Rows[i][0].ToString());
                                    string prefix = getprefix(dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString(), FormName);
                                    if (prefix == "")
                                        prefix = AxisTable.Rows[i][1].ToString();
                                    writer.WriteValue(prefix + ":" + dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString());
                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                break;
                            }
                        }
                    }
                }
                // Writes every field of this row. Each fact goes to CPreYear unless a second
                // context was built and the field's period letter matches it.
                for (int iRecord4Text = 0; iRecord4Text < dsRecordFromYear.Tables[0].Rows.Count; iRecord4Text++)
                {
                    if (dsRecordFromYear.Tables[0].Rows[iRecord4Text]["Datatype"].ToString().ToLower() == "textblock")
                    {
                        hst.Clear();
                        hst.Add("Action", "GetCATextBlockDetail");
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());
                        hst.Add("sFinYear", dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString());
                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                        hst.Add("FormId", FormName);
                        hst.Add("TagId", dsRecordFromYear.Tables[0].Rows[iRecord4Text]["nID"].ToString());
                        // nPID ties the text block to this tuple row, unlike the text blocks of
                        // DataWriteFromTable.
                        hst.Add("nPID", dsRecord.Tables[0].Rows[iRecords]["nId"].ToString());
                        DataSet dstextblock = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, hst);
                        if (dstextblock.Tables[0].Rows.Count > 0)
                        {
                            string TextValue = HTMLText(dstextblock.Tables[0].Rows[0]["TagValue"].ToString());
                            // A period letter different from CurPreYear's picks CPreYear; the
                            // two-space start value always differs.
                            if (dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString().ToUpper().Substring(0, 1) != CurPreYear.ToUpper().Substring(0, 1))
                            {
                                incaPrint(dsRecordFromYear.Tables[0].Rows[iRecord4Text]["NSPrefix"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["Name"].ToString(), ref IID,
                               dsRecordFromYear.Tables[0].Rows[iRecord4Text]["itemlistid"].ToString() == "100" ? "boolean" :
                               dsRecordFromYear.Tables[0].Rows[iRecord4Text]["DataType"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString(),
                               dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString(), TextValue, ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), CPreYear, dsRecordFromYear.Tables[0].Rows[iRecord4Text]["nID"].ToString());
                            }
                            else
                            {
                                incaPrint(dsRecordFromYear.Tables[0].Rows[iRecord4Text]["NSPrefix"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["Name"].ToString(), ref IID,
                               dsRecordFromYear.Tables[0].Rows[iRecord4Text]["itemlistid"].ToString() == "100" ? "boolean" :
                               dsRecordFromYear.Tables[0].Rows[iRecord4Text]["DataType"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString(),
                               dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString(), TextValue, ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), CurPreYear, dsRecordFromYear.Tables[0].Rows[iRecord4Text]["nID"].ToString());
                            }
                            IID = -1;
                        }
                    }
                    else if ((dsRecordFromYear.Tables[0].Rows[iRecord4Text]["Name"].ToString() + "P") == dsRecordFromYear.Tables[0].Rows[iRecord4Text]["FieldName"].ToString())
                    {
                        if (dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString().Substring(0, 4) == "2010")
                        {
                            if (PYear == "  ")
                            {
                                PYear = dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_Op_" + dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString().Substring(0, 4);
                                DataTable AxisTable = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblCAFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                PYear = PYear + "_" + MakeContext(AxisTable, dsRecord, iRecords);
                                // IsUsed with IsPre true counts only these P fields, so the
                                // opening context is written only when one has a value.
                                if (IsUsed(dsRecordFromYear, dsRecord, FormName, PYear.StartsWith("D") ? "I" : "D", iRecords, true)
                               && AddRowDimension(PYear))
                                {
                                    writer.WriteStartElement("xbrli:context");
                                    writer.WriteAttributeString("id", PYear);
                                    writer.WriteStartElement("xbrli:entity");
                                    writer.WriteStartElement("xbrli:identifier");
                                    writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                    writer.WriteValue(CIN);
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    writer.WriteStartElement("xbrli:period");
                                    writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
                                    writer.WriteEndElement();
                                    writer.WriteStartElement("xbrli:scenario");
                                    for (int i = 1; i < AxisTable.Rows.Count; i++)
                                    {
                                        writer.WriteStartElement("xbrdi:explicitMember");
                                        writer.WriteAttributeString("dimension", AxisTable.Rows[i][1].ToString() + ":" + AxisTable.Rows[i][0].ToString());
                                        string prefix = getprefix(dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString(), FormName);
                                        if (prefix == "")
                                            prefix = AxisTable.Rows[i][1].ToString();
                                        writer.WriteValue(prefix + ":" + dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString());
                                        writer.WriteEndElement();
                                    }
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                            }
                            // A missing column or bad value is swallowed, so that field is skipped
                            // without a message.
                            try
                            {
                                incaPrint(dsRecordFromYear.Tables[0].Rows[iRecord4Text]["NSPrefix"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["Name"].ToString(), ref id,
                                    dsRecordFromYear.Tables[0].Rows[iRecord4Text]["itemlistid"].ToString() == "100" ? "boolean" :
                                    dsRecordFromYear.Tables[0].Rows[iRecord4Text]["DataType"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString(),
                                    dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[iRecords][dsRecordFromYear.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), PYear, dsRecordFromYear.Tables[0].Rows[iRecord4Text]["nID"].ToString());
                            }
                            catch
                            { }
                            IID = -1;
                        }
                    }
                    else
                    {
                        // Plain fields follow the same rule as text blocks for choosing CPreYear
                        // or CurPreYear, and use the shared counter so they get ids.
                        if (dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString().ToUpper().Substring(0, 1) != CurPreYear.ToUpper().Substring(0, 1))
                        {
                            try
                            {
                                incaPrint(dsRecordFromYear.Tables[0].Rows[iRecord4Text]["NSPrefix"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["Name"].ToString(), ref id,
                                    dsRecordFromYear.Tables[0].Rows[iRecord4Text]["itemlistid"].ToString() == "100" ? "boolean" :
                                    dsRecordFromYear.Tables[0].Rows[iRecord4Text]["DataType"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString(),
                                    dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[iRecords][dsRecordFromYear.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), CPreYear, dsRecordFromYear.Tables[0].Rows[iRecord4Text]["nID"].ToString());
                            }
                            catch
                            { }
                        }
                        else
                        {
                            try
                            {
                                incaPrint(dsRecordFromYear.Tables[0].Rows[iRecord4Text]["NSPrefix"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["Name"].ToString(), ref id,
                                    dsRecordFromYear.Tables[0].Rows[iRecord4Text]["itemlistid"].ToString() == "100" ? "boolean" :
                                    dsRecordFromYear.Tables[0].Rows[iRecord4Text]["DataType"].ToString(), dsRecordFromYear.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString(),
                                    dsRecord.Tables[0].Rows[iRecords]["sFinYear"].ToString(), dsRecord.Tables[0].Rows[iRecords][dsRecordFromYear.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()].ToString(), ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), CurPreYear, dsRecordFromYear.Tables[0].Rows[iRecord4Text]["nID"].ToString());
                            }
                            catch
                            { }
                        }
                        IID = -1;
                    }
                }
                // After a 100321 row's facts, its product-linked child tables are written with the
                // same product code, so their typed dimension value matches this row.
                if (FormName == "100321")
                {
                    string sYearFilter = " (sFinYear='" + Session["FinYear"].ToString() + "')";
                    string sPreviousYear = "";
                    // When the row says previous-year figures are reported, the children read both
                    // years and the product's name and codes are repeated in a previous-year
                    // duration context.
                    if (dsRecord.Tables[0].Rows[iRecords]["WhetherPreviousYearFiguresAreReported"].ToString().ToLower() == "true")
                    {
                        sYearFilter = " (sFinYear='" + genInfo.getPreviousYear(Session["Finyear"].ToString()) + "' OR sFinYear='" + Session["Finyear"].ToString() + "')";
                        sPreviousYear = genInfo.getPreviousYear(Session["Finyear"].ToString());
                        try
                        {
                            // Example: "STEEL BAR" in row 0 gives STEELBARDOMAIN1, and the context
                            // id becomes D_ plus the previous year's first four digits plus that
                            // value.
                            string ctx = dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper().Replace(" ", "") + "DOMAIN" + (iRecords + 1);
                            ctx = Regex.Replace(ctx.Replace(" ", ""), @"[`~!@#$%^&*()\-+\\=|\]{[};:'"",<.>/?]", "");
                            // createElement is called only for a new id, but the three facts below
                            // are written either way; they carry no id attribute because IID is
                            // -1.
                            if (AddRowDimension("D_" + sPreviousYear.Substring(0, 4) + "_" + ctx))
                            {
                                createElement("D_" + sPreviousYear.Substring(0, 4) + "_" + ctx, ref writer, ProductCode, ref dsRecord, iRecords);
                            }
                            incaPrint("in-cost", "NameOfManufacturedProductOrService", ref IID, "Element", "duration", sPreviousYear, dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString(), ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), "D_" + sPreviousYear.Substring(0, 4) + "_" + ctx, "83");
                            incaPrint("in-cost", "CETACodeOfManufacturedProduct", ref IID, "Element", "duration", sPreviousYear, dsRecord.Tables[0].Rows[iRecords]["CETACodeOfManufacturedProduct"].ToString(), ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), "D_" + sPreviousYear.Substring(0, 4) + "_" + ctx, "84");
                            incaPrint("in-cost", "SubheadingOfCETACode", ref IID, "Element", "duration", sPreviousYear, dsRecord.Tables[0].Rows[iRecords]["SubheadingOfCETACode"].ToString(), ref writer, dsRecord.Tables[0].Rows[iRecords]["nId"].ToString(), "D_" + sPreviousYear.Substring(0, 4) + "_" + ctx, "84");

                        }
                        catch (Exception ex)
                        { }
                    }

                    // Each child filter adds the product row's nId through
                    // CETACodeOfManufacturedProductnID. These calls reset AxisList and MemberList,
                    // after this row's own facts are already written.
                    DataWriteFromTupleTableSY("tblCAnew100331", ViewName, "100331", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " )" + "and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "' ", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");

                    DataWriteFromTupleTableSY("tblCAnew1003401", ViewName, "1003401", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " ) and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");
                    DataWriteFromTupleTableSY("tblCAnew1003411", "vwcatblCAnew1003411", "1003411", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " ) and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");

                    DataWriteFromTupleTableSY("tblCAnew1003421", "vwcatblCAnew1003421", "1003421", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " )  and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");

                    DataWriteFromTupleTableSY("tblCAnew1003431", "vwcatblCAnew1003431", "1003431", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " )  and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");
                    DataWriteFromTupleTableSY("tblCAnew10034101", "vwcatblCAnew10034101", "10034101", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " )  and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");
                    DataWriteFromTupleTableSY("tblCAnew10034201", "vwcatblCAnew10034201", "10034201", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " ) and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");
                    DataWriteFromTupleTableSY("tblCAnew1003420111", "vwcatblCAnew1003420111", "1003420111", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " ) and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");
                    DataWriteFromTupleTableSY("tblCAnew1003420121", "vwcatblCAnew1003420121", "1003420121", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " ) and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");
                    DataWriteFromTupleTableSY("tblCAnew1003420131", "vwcatblCAnew1003420131", "1003420131", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " ) and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");

                    DataWriteFromTupleTableSY("tblCAnew100351", ViewName, "100351", ClientId, uCompID, ref id, ref writer, "( " + sYearFilter + " ) and CETACodeOfManufacturedProductnID='" + dsRecord.Tables[0].Rows[iRecords]["nId"].ToString() + "'", dsRecord.Tables[0].Rows[iRecords]["NameOfManufacturedProductOrService"].ToString().ToUpper() + "DOMAIN" + (iRecords + 1), "", "");
                }

            }

        }
    }

    /// <summary>
    /// Overload that checks ordinary fields rather than the P opening fields.
    /// </summary>
    private bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, string FormName, string SContextType, int i)
    {
        return IsUsed(dsFromRecord, dsRecord, FormName, SContextType, i, false);
    }
    /// <summary>
    /// Tells whether row i has any value among fields whose period letter differs from
    /// SContextType's first letter. Text blocks count when their text is non-empty; with IsPre only
    /// the Name plus P fields count; otherwise any non-empty column counts. Fields suppressed by
    /// CheckNotAll never count, and a missing column counts as empty.
    /// </summary>
    private bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, string FormName, string SContextType, int i, bool IsPre)
    {
        for (int iRecord4Text = 0; iRecord4Text < dsFromRecord.Tables[0].Rows.Count; iRecord4Text++)
        {
            if (dsFromRecord.Tables[0].Rows[iRecord4Text]["PeriodType"].ToString().ToUpper().Substring(0, 1) != SContextType.ToUpper().Substring(0, 1))
            {
                if (dsFromRecord.Tables[0].Rows[iRecord4Text]["Datatype"].ToString().ToLower() == "textblock")
                {
                    {
                        hst.Clear();
                        hst.Add("Action", "GetCATextBlockDetail");
                        hst.Add("uCompID", Session["CompID"].ToString());
                        hst.Add("nClientId", Session["ClientId"].ToString());
                        // Text blocks are looked up with row 0's year and without a row id, so
                        // they answer for the whole table rather than for row i.
                        hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                        hst.Add("FormId", FormName);
                        hst.Add("TagId", dsFromRecord.Tables[0].Rows[iRecord4Text]["nID"].ToString());
                        DataSet dstextblock = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, hst);
                        if (dstextblock.Tables[0].Rows.Count > 0)
                        {
                            string TextValue = HTMLText(dstextblock.Tables[0].Rows[0]["TagValue"].ToString());
                            if (!CheckNotAll(dsFromRecord.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()) && TextValue != "")
                                return true;
                        }
                    }
                }
                else if (IsPre)
                {
                    if ((dsFromRecord.Tables[0].Rows[iRecord4Text]["Name"].ToString() + "P") == dsFromRecord.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()
                        && !CheckNotAll(dsFromRecord.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()))
                    {
                        try
                        {
                            if (dsRecord.Tables[0].Rows[i][dsFromRecord.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()].ToString() != "")
                            {
                                return true;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }
                else if (!CheckNotAll(dsFromRecord.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()))
                {
                    try
                    {
                        if (dsRecord.Tables[0].Rows[i][dsFromRecord.Tables[0].Rows[iRecord4Text]["FieldName"].ToString()].ToString() != "")
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    { }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Turns each newline into &lt;br/&gt;. XmlTextWriter.WriteValue escapes the angle brackets, so
    /// the file holds the tag as text.
    /// </summary>
    private string HTMLText(string sValue)
    {
        sValue = sValue.Replace("\n", "<br/>");
        return sValue;
    }

    /// <summary>
    /// Writes one footnote link holding, for each queued footnote j, a locator labelled value j
    /// pointing at the fact, the footnote text labelled footnote j, and an arc joining them.
    /// Nothing is written when no fact had a footnote.
    /// </summary>
    protected void DataWriteFromFootNoteTable(ref XmlTextWriter writer)
    {
        if (dtFootNoteNew.Rows.Count > 0)
        {
            writer.WriteStartElement("link:footnoteLink");
            writer.WriteAttributeString("xlink:type", "extended");
            writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/link");
            int j = 1;
            foreach (DataRow dsfootNoteRow in dtFootNoteNew.Rows)
            {
                writer.WriteStartElement("link:loc");
                writer.WriteAttributeString("xlink:type", "locator");
                // href holds the counter value that incaPrint gave the fact, so "#TAG" plus it
                // matches that fact's id attribute.
                writer.WriteAttributeString("xlink:href", "#TAG" + dsfootNoteRow["href"].ToString());
                writer.WriteAttributeString("xlink:label", "value" + j.ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("link:footnote");
                writer.WriteAttributeString("xlink:type", "resource");
                writer.WriteAttributeString("xlink:label", "footnote" + j.ToString());
                writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/footnote");
                writer.WriteAttributeString("xml:lang", "en");
                writer.WriteValue(dsfootNoteRow["Defail"].ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("link:footnoteArc");
                writer.WriteAttributeString("xlink:type", "arc");
                writer.WriteAttributeString("xlink:arcrole", "http://www.xbrl.org/2003/arcrole/fact-footnote");
                writer.WriteAttributeString("xlink:from", "value" + j.ToString());
                writer.WriteAttributeString("xlink:to", "footnote" + j.ToString());
                writer.WriteAttributeString("order", "1.0");
                writer.WriteEndElement();

                j++;
            }
            writer.WriteEndElement();
        }
    }
    /// <summary>
    /// Writes a fact with the in-ca prefix and a given context id. Empty values are skipped, and
    /// the id attribute is added only when ID is not negative.
    /// </summary>
    protected void incaPrint(string Tag, ref long ID, string Ref, string Value, ref XmlTextWriter writer)
    {
        if (Value == "")
            return;
        writer.WriteStartElement("in-ca:" + Tag);
        if (ID >= 0)
        {
            ID = ID + 1;
            writer.WriteAttributeString("id", "TAG" + ID.ToString());
        }
        writer.WriteAttributeString("contextRef", Ref);
        writer.WriteValue(Value);
        writer.WriteEndElement();
    }
    /// <summary>
    /// Overload with the INR unit and a caller-chosen IsPre.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, int IsPre, string contextRef, string TagID)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", IsPre, contextRef, TagID);
    }
    /// <summary>
    /// Overload used by the writers on this page: INR unit and IsPre 0.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, string contextRef, string TagID)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", 0, contextRef, TagID);

    }

    /// <summary>
    /// Writes one fact. It skips suppressed or empty values, derives a default context id, creates
    /// any fixed or previous-year context the id refers to, then opens the element, adds id,
    /// decimals, contextRef and unitRef by data type, writes the formatted value and queues a
    /// footnote for numeric and string types.
    /// </summary>
    protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, string unitRef, int IsPre, string contextRef, string TagID)
    {

        if (CheckNotAll(Tag))
            return;
        if (Value == "")
            return;
        // Default context id is the period letter plus the year's first four digits plus one:
        // instant with 20142015 gives I2015, duration gives D2015.
        if (contextRef == "")
            contextRef = PeriodType.Substring(0, 1).ToUpper() + (Convert.ToInt64(Year.Substring(0, 4)) + 1);
        // A reference to a fixed instant id creates that context first, before the fact element is
        // opened, so the context is not nested inside the fact.
        if (contextRef == "I2019")//create _i2019
        {
            CreateI2019(ref writer);
        }
        if (contextRef == "I2018")//create _i2018
        {
            CreateI2018(ref writer);
        }
        if (contextRef == "I2017")//create _i2017
        {
            CreateI2017(ref writer);
        }
        if (contextRef == "I2016")//create _i2016
        {
            CreateI2016(ref writer);
        }
        if (contextRef == "I2015")//create _i2015
        {
            CreateI2015(ref writer);
        }
        if (contextRef == "I2014")//create _i2014
        {
            CreateI2014(ref writer);
        }
        if (contextRef == "I2013")//create _i2013
        {
            CreateI2013(ref writer);
        }
        if (contextRef == "I2012")//create _i2012
        {
            CreateI2012(ref writer);
        }
        if (contextRef == "I2011")//create _i2011
        {
            CreateI2011(ref writer);
        }
        if (contextRef == "I2010")//create _i2010
        {
            CreateI2010(ref writer);
        }
        // Only one previous-year duration id is recognised per session year. Example: session
        // 20122013 creates D2012 when a fact refers to it; current-year facts use D2013.
        if (Session["FinYear"].ToString() == "20122013")
        {
            if (contextRef == "D" + "2012")
            {
                CreateDPreYear(ref writer, "2012");
            }

        }
        else if (Session["FinYear"].ToString() == "20142015")
        {
            if (contextRef == "D" + "2014")
            {
                CreateDPreYear(ref writer, "2014");
            }
        }
        else if (Session["FinYear"].ToString() == "2015-2016")
        {
            if (contextRef == "D" + "2015")
            {
                CreateDPreYear(ref writer, "2015");
            }
        }
        else if (Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)) > 2015)
        {
            if (contextRef == "D" + Session["FinYear"].ToString().Substring(0, 4))
            {
                CreateDPreYear(ref writer, Session["FinYear"].ToString().Substring(0, 4));
            }
        }
        else
        {
            // Hyphenated years up to 2015 take the second part minus one: 2013-2014 gives D2013.
            if (contextRef == "D" + Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1))
            {
                CreateDPreYear(ref writer, Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1));
            }
        }

        writer.WriteStartElement(Prefix + ":" + Tag);
        // Pre-increment: after this call the counter holds this fact's id, which the footnote link
        // below uses.
        if (ID >= 0)
        {
            ID = ID + 1;
            writer.WriteAttributeString("id", "TAG" + ID.ToString());
        }
        if (datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative")
        {

            // Values are stored in the chosen rounding unit and written in rupees: with Lakhs, 2.5
            // becomes 250000 and decimals is -3. An unmatched level leaves the value as is and
            // writes no decimals attribute.
            switch (LevelOfRounding)
            {
                case "Actual":
                    Value = Convert.ToString(Convert.ToDouble(Value) * 1);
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
            // A scaled zero such as 0.00 is written as 0.
            if (Convert.ToDouble(Value) == 0)
            {
                Value = "0";
            }

        }
        else if (datatype.ToLower() == "shares" || datatype.ToLower() == "pure" || datatype.ToLower() == "percent" || datatype.ToLower() == "percentall" || datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "sharesnotnegative")
        {
            writer.WriteAttributeString("decimals", "INF");

        }
        else if (datatype.ToLower() == "pershare" || datatype.ToLower() == "persharenotnegative")
        {
            writer.WriteAttributeString("decimals", "INF");
        }
        else if (datatype.ToLower() == "int" || datatype.ToLower() == "intnotnegative")
        {
            writer.WriteAttributeString("decimals", "0");
        }
        // An empty period type stops the fact after its opening tag and decimals, and the browser
        // shows an alert.
        if (PeriodType == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Error!!! please contact your Vendor!');", true);
            return;
        }
        if (contextRef == "")
        {
            writer.WriteAttributeString("contextRef", PeriodType.Substring(0, 1).ToUpper() + (Convert.ToInt64(Year.Substring(0, 4)) + 1));
        }
        else
        {
            writer.WriteAttributeString("contextRef", contextRef);
        }
        // The unit ids chosen here must be among those declared by CreateXMLCOST or CreateXMLCOMP.
        if (datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative")
        {
            writer.WriteAttributeString("unitRef", unitRef);
        }
        else if (datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative")
        {
            // Per-unit cost and price tags are measured in DecimalINR; any other decimal tag uses
            // DecimalQty.
            if (Tag == "CostPerUnitOfMaterialsConsumed" || Tag == "CostPerUnitOfProcessMaterialsOrChemicalsConsumed" || Tag == "CostPerUnitOfUtilitiesConsumed" ||
                Tag == "CostPerUnitOfDirectEmployees" || Tag == "CostPerUnitOfDirectExpenses" || Tag == "CostPerUnitOfStoresAndSparesConsumed" ||
                Tag == "CostPerUnitOfRepairsAndMaintenance" || Tag == "CostPerUnitOfQualityControl" || Tag == "CostPerUnitOfResearchAndDevelopment" ||
                Tag == "CostPerUnitOfResearchAndDevelopment" || Tag == "CostPerUnitOfTechnicalKnowhowFeeOrRoyalty" ||
                Tag == "CostPerUnitOfDepreciationOrAmortization" || Tag == "CostPerUnitOfOtherProductionOverheads" ||
                Tag == "CostPerUnitOfIndustrySpecificOperatingExpenses" || Tag == "CostPerUnitOfIndustrySpecificOperatingExpenses" ||
                Tag == "CostPerUnitOfTotalInputsAndConversionCost" || Tag == "CostPerUnitOfIncreaseDecreaseInWorkInProgress" ||
                Tag == "CostPerUnitOfCreditsForRecoveries" || Tag == "CostPerUnitOfPrimaryPacking" || Tag == "CostPerUnitOfProductionOrOperations" ||
                Tag == "CostPerUnitOfFinishedGoodsPurchased" || Tag == "CostPerUnitOfProductionAndPurchases" ||
                Tag == "CostPerUnitOfStockAndOtherAdjustments" || Tag == "PerUnitCostOfProductionOrOperationsOfGoodsOrServicesSold" ||
                Tag == "CostPerUnitOfAdministrativeOverheads" || Tag == "CostPerUnitOfSecondaryPacking" ||
                Tag == "CostPerUnitOfSellingAndDistributionOverheads" || Tag == "CostPerUnitOfInterestAndFinancingCharges" ||
                Tag == "PerUnitCostOfSalesOfProductOrActivityGroup" || Tag == "PerUnitNetSalesRealizationOfProductOrActivityGroup" ||
                Tag == "PerUnitMarginAsPerCostAccountsOfProductOrActivityGroup" || Tag == "RateOfMaterialConsumed" || Tag == "RateOfUtilitiesConsumed" ||

                Tag == "CostPerUnitOfTotalInputsAndConversionCostForProduct" || Tag == "PerUnitCostOfProductionOrOperationsOfGoodsSold" ||
                Tag == "PerUnitCostOfSalesOfProduct" || Tag == "PerUnitNetSalesRealizationOfProduct" || Tag == "PerUnitMarginAsPerCostAccountsOfProduct" ||
                Tag == "AverageTransferPriceOfRelatedPartyTransaction" || Tag == "AverageNormalPriceOfRelatedPartyTransaction" ||
                Tag == "CostPerUnitOfSalesBeforeInterest" || Tag == "CostPerUnitOfOtherOverheads" ||
                Tag == "CostPerUnitOfTotalInputsAndConversionCostForService" || Tag == "CostPerUnitOfServiceProvided" ||
                Tag == "CostPerUnitOfOutsourcedOrContractualServices" || Tag == "CostPerUnitOfServiceAvailable" ||
                Tag == "CostPerUnitOfOtherAdjustments" || Tag == "PerUnitCostOfServicesSoldOfService" ||
                Tag == "PerUnitCostOfServicesSoldBeforeInterest" || Tag == "PerUnitCostOfServicesSold" ||
                Tag == "PerUnitNetSalesRealizationOfService" || Tag == "PerUnitMarginAsPerCostAccountsOfService")
            {
                writer.WriteAttributeString("unitRef", "DecimalINR");
            }
            else
            {
                writer.WriteAttributeString("unitRef", "DecimalQty");
            }
        }
        else if (datatype.ToLower() == "pure" || datatype.ToLower() == "percent" || datatype.ToLower() == "percentall")
        {
            writer.WriteAttributeString("unitRef", "Pure");
        }
        else if (datatype.ToLower() == "pershare" || datatype.ToLower() == "persharenotnegative")
        {
            writer.WriteAttributeString("unitRef", "INRPerShare");
        }
        else if (datatype.ToLower() == "int" || datatype.ToLower() == "intnotnegative")
        {
            // The two duration-in-months tags use the month unit; other integers use DecimalNo.
            if (Tag == "DurationInMonthsOfReportingPeriod" | Tag == "DurationInMonthsOfPreviousFinancialYear")
            {
                writer.WriteAttributeString("unitRef", "DecimalMon");
            }
            else
            {
                writer.WriteAttributeString("unitRef", "DecimalNo");
            }

        }
        else if (datatype.ToLower() == "shares" || datatype.ToLower() == "sharesnotnegative")
        {
            writer.WriteAttributeString("unitRef", "Shares");
        }
        // Dates are normalised to yyyy-MM-dd, percentages divided by 100 and booleans lowercased;
        // every other type is written as given.
        if (datatype == "Date")
        {
            writer.WriteValue(XmlDate(Value));
        }

        else if (datatype.ToLower() == "percent" || datatype.ToLower() == "percentall")
        {
            writer.WriteValue(XmlPercent(Value));
        }
        else if (datatype == "Pure")
        {
            writer.WriteValue(Value);
        }
        else if (datatype.ToLower() == "boolean")
        {
            writer.WriteValue(Value.ToLower());
        }
        else
        {
            writer.WriteValue(Value);
        }

        // Footnotes are looked up for these types only; text blocks, dates and booleans never get
        // one. The lookup year is Year itself for IsPre 0 or 1; IsPre 2 takes the four digits from
        // position 5 and forms the next year, e.g. 2014-2015 gives 2015-2016.
        if (datatype.ToLower() == "decimal" || datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative" || datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "shares" || datatype.ToLower() == "sharesnotnegative" || datatype.ToLower() == "int" || datatype.ToLower() == "intnotnegative" || datatype.ToLower() == "percentall" || datatype.ToLower() == "string")
        {
            if (sPid != "0" || sPid == "0")
            {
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

                    string FromYear = Year.Substring(5, 4) + "-" + (System.Convert.ToInt16(Year.Substring(5, 4)) + 1).ToString();
                    SetfootnoteTable(TagID, ID.ToString(), sPid, FromYear);
                }
            }
        }
        writer.WriteEndElement();

    }
    /// <summary>
    /// Footnotes to write, one row per fact: href is the fact counter value and Defail the text.
    /// Rebuilt empty by GetFootNoteDetailFromDatabase at the start of each report.
    /// </summary>
    DataTable dtFootNoteNew;
    /// <summary>
    /// All stored footnotes of the client as returned by spCAFootNote1415; SetfootnoteTable filters
    /// it per fact.
    /// </summary>
    DataSet dsFootNote = new DataSet();
    /// <summary>
    /// CIN and the period bounds are set by the Create methods before the first context is written,
    /// and every context writer reads them.
    /// </summary>
    string CIN = "";
    string startDate = "";
    string endDate = "";
    string startDatePre = "";
    string endDatePre = "";

    /// <summary>
    /// Creates an empty queue of footnotes to write and loads every stored footnote for the company
    /// and client, using the session consolidation flag or 0 when it is absent.
    /// </summary>
    protected void GetFootNoteDetailFromDatabase(string uCompID, string ClientId)
    {
        Hashtable hst = new Hashtable();
        dtFootNoteNew = new DataTable();
        dtFootNoteNew.Columns.Add("href", typeof(string));
        dtFootNoteNew.Columns.Add("Defail", typeof(string));
        hst.Clear();
        hst.Add("Action", "GetCAAllFootNoteDetail");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientId", ClientId);
        if (Session["IsConsolidated"] != null)
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        else
            hst.Add("nIsConsolidate", "0");
        dsFootNote = objMain.GetDataSet("spCAFootNote1415", CommandType.StoredProcedure, hst);
    }

    protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear)
    {
        SetfootnoteTable(TagName, href, PId, sFinYear, false);
    }
    /// <summary>
    /// Looks up the stored footnote for a tag, tuple row id and year and, when found, queues the
    /// first match's text against the fact id href. The values are placed as quoted strings into a
    /// DataTable.Select filter.
    /// </summary>
    protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear, bool isPrevious)
    {

        DataTable dtFrom = dsFootNote.Tables[0];
        DataRow[] _dr;
        DataRow _dr1;
        _dr = dtFrom.Select("Tagid='" + TagName + "' And nPId='" + PId + "' And sFinYear='" + sFinYear + "'");
        if (_dr.Length > 0)
        {
            _dr1 = dtFootNoteNew.NewRow();
            _dr1["href"] = href;
            _dr1["Defail"] = _dr[0]["TagValue"].ToString();
            dtFootNoteNew.Rows.Add(_dr1);
        }
    }
    /// <summary>
    /// Formats a date string as yyyy-MM-dd. An empty input, or one DateTime cannot parse in the
    /// current culture, returns an empty string; a parse failure is only written to the console.
    /// </summary>
    protected string XmlDate(string cDate)
    {
        string cDateOut = "";
        try
        {
            if (cDate != "") { cDateOut = Convert.ToDateTime(cDate).ToString("yyyy-MM-dd"); }
        }
        catch (Exception exe)
        {
            Console.Write(cDate + "       " + exe.StackTrace);
        }
        return cDateOut;
    }

    /// <summary>
    /// Turns a percentage into a fraction: "12.5" gives 0.125. An empty or non-numeric value gives
    /// "0.00".
    /// </summary>
    protected string XmlPercent(string cVal)
    {
        string YN;
        if (cVal != "")
        {
            try
            {
                YN = Convert.ToString(Convert.ToDecimal(cVal) / 100);
            }
            catch
            {
                YN = "0.00";
            }
        }
        else
        {
            return "0.00";
        }
        return YN;
    }

    #endregion
    /// <summary>
    /// Starts an empty set of the context ids written by the tuple sections; it must run before
    /// AddRowDimension.
    /// </summary>
    protected void SetDimensionTable()
    {
        dtDimension = new DataTable();
        dtDimension.Columns.Add("Name", typeof(string));

    }
    /// <summary>
    /// Registers a context id and returns true only the first time it is seen; callers write a
    /// context only on true, which keeps ids unique in the document. Quotes are doubled for the
    /// Select filter.
    /// </summary>
    protected bool AddRowDimension(string sName)
    {
        DataRow[] _dr = dtDimension.Select("Name='" + sName.Replace("'", "''") + "'");
        if (_dr.Length == 0)
        {
            DataRow drDim = dtDimension.NewRow();
            drDim["Name"] = sName;
            dtDimension.Rows.Add(drDim);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Builds the dimensional part of a context id from every axis row after the first, as axis
    /// name, underscore and the row's member value, concatenated. It also refills AxisList and
    /// MemberList with the same axes and members for CheckNotAll. Example: axes A and B with
    /// members M and N give A_MB_N.
    /// </summary>
    protected string MakeContext(DataTable AxisTable, DataSet dsRecord, int iRecords)
    {
        string ContextName = "";
        AxisList = "";
        MemberList = "";
        for (int i = 1; i < AxisTable.Rows.Count; i++)
        {
            ContextName = ContextName + AxisTable.Rows[i][0].ToString() + "_" + dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString();
            AxisList = AxisList + AxisTable.Rows[i][0].ToString() + ",";
            MemberList = MemberList + dsRecord.Tables[0].Rows[iRecords][AxisTable.Rows[i][0].ToString()].ToString() + ",";
        }
        return ContextName;
    }
    /// <summary>
    /// Writes a previous-year duration context with the product's typed dimension. Dates come from
    /// startDatePre and endDatePre, or when either is blank from the year before the session year
    /// (01/April and 31/March) without changing the fields. Nothing is written if no previous year
    /// can be derived. An empty ProductCode is written as BLANK.
    /// </summary>
    private void createElement(string ContextName, ref XmlTextWriter writer, string ProductCode, ref DataSet dsRecord, int iRecords)
    {
        string PStartDate = startDatePre;
        string PEnDate = endDatePre;
        if (startDatePre.Trim().Equals("") || endDatePre.Trim().Equals(""))
        {
            if (!genInfo.getPreviousYear(Session["Finyear"].ToString()).Trim().Equals(""))
            {
                string yearBackStart = genInfo.getPreviousYear(Session["Finyear"].ToString());
                string yearBackEnd = genInfo.getPreviousYear(Session["Finyear"].ToString());
                yearBackStart = yearBackStart.Replace("-", "");
                yearBackEnd = yearBackEnd.Replace("-", "");
                PStartDate = "01/April/" + yearBackStart.Substring(0, 4);
                PEnDate = "31/March/" + yearBackEnd.Substring(4, 4);
            }
            else
            {
                return;
            }
        }

        if (PStartDate.Trim().Equals(""))
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", ContextName);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(PStartDate));
        writer.WriteElementString("xbrli:endDate", XmlDate(PEnDate));
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:scenario");
        writer.WriteStartElement("xbrdi:typedMember");
        writer.WriteAttributeString("dimension", "in-cost:IdentificationOfManufacturedProductOrServiceAxis");
        writer.WriteStartElement("in-cost-par:ManufacturedProductOrServiceDomain");
        if (ProductCode != "")
        {
            writer.WriteValue(ProductCode);
        }
        else
        {
            writer.WriteValue(ProductCode + "BLANK");
        }
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();

    }
    /// <summary>
    /// Ids of the contexts written by the tuple sections, filled through AddRowDimension after
    /// SetDimensionTable has created it.
    /// </summary>
    DataTable dtDimension;
}
