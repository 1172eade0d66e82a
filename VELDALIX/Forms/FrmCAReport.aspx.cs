/*
 * Generates an XBRL instance file for a cost audit or compliance report from the selected client's
 * stored form data and hands it over for download. Page_Load checks the session and shows the lock
 * or licence state. btnGenReport_Click records the CIN, decides whether forms beyond the main one
 * are written, and calls CreateXMLCOST or CreateXMLCOMP. Those write the header, main context and
 * units, then walk the forms through DataWriteFromTable and DataWriteFromTupleTableSY, which
 * create contexts on demand and send values through incaPrint. Page fields carry the CIN, period
 * dates, rounding level, written-context flags and collected footnotes between these calls.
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
using System.Text;
using System.Xml;
using System.IO;

public partial class Forms_FrmCAReport : System.Web.UI.Page
{
    /// <summary>
    /// Database helper behind the queries below. GetDataSet is called both with raw SQL text and
    /// with a stored-procedure name plus a parameter Hashtable. GetDataTable is used for the axis
    /// lists.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter table shared by btnGenReport_Click and CheckFilingOver, which both Clear it before
    /// adding keys. Calling CheckFilingOver between filling it and running the procedure would
    /// therefore wipe the parameters. CheckCINLock and the report methods build their own local
    /// Hashtable instead.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsCheckValidation objCheckValidation = new clsCheckValidation();
    clsGeneralInfo genInfo = new clsGeneralInfo();
    /// <summary>
    /// Report kind taken from the Id query-string value. "COST" in any letter case selects the cost
    /// audit writer, and any other value selects the compliance writer.
    /// </summary>
    string sXml = "";
    /// <summary>
    /// Rounding level copied from the main form's record by CreateXMLCOST or CreateXMLCOMP.
    /// incaPrint multiplies monetary values by it, so it has to be set before the first fact is
    /// written.
    /// </summary>
    string LevelOfRounding = "";
    /// <summary>
    /// Optional list of form-detail IDs to leave out of the report. When it is not empty,
    /// btnGenReport_Click turns it into "and a.nID not in(...)", and DataWriteFromTupleTableSY
    /// appends that clause after stripping the "a." alias.
    /// </summary>
    string ParentChildList="";
    /// <summary>
    /// All stored footnotes for the client, filled by GetFootNoteDetailFromDatabase.
    /// SetfootnoteTable searches its first table by tag ID, parent ID and year.
    /// </summary>
    DataSet dsFootNote = new DataSet();
    /// <summary>
    /// Identifier written into the entity of each context. The report methods copy the main
    /// record's value here before the first on-demand context is created, so CreateI20xx,
    /// CreateDPreYear and the tuple writer all see it.
    /// </summary>
    string CIN = "";
    /// <summary>
    /// Current-year reporting period bounds, kept as the strings read from the database. XmlDate
    /// reformats them whenever a context period is written.
    /// </summary>
    string startDate = "";
    string endDate = "";
    /// <summary>
    /// Previous-year period bounds. CreateXMLCOMP fills them from the older second row when two
    /// years were loaded. CreateXMLCOST reads them from the first-previous-year columns of the
    /// current row. Contexts for previous-year records and the opening-balance instant use these
    /// values.
    /// </summary>
    string startDatePre = "";
    string endDatePre = "";

     /// <summary>
     /// Maps a typed axis name to the element that wraps its typed member value. The result is used
     /// as an element name and, after ':' is replaced by '_', inside context IDs. For example,
     /// "NameOfRelatedPartyAxis" gives "in-cost-par:NameofRelatedPartyDomain". Axis names not
     /// listed come back unchanged.
     /// </summary>
     protected string GetDomain(string Tag)
     {
         switch (Tag)
         {
             case "IdentificationOfProductOrActivityGroupAxis":
                 return "in-cost-par:ProductOrActivityGroupDomain"; break;
             case "DetailsOfExpensesNotConsideredInCostAccountsAxis":
                 return "in-cost-par:NameOfExpensesNotConsideredInCostAccountsDomain"; break;
             case "DetailsOfIncomesNotConsideredInCostAccountsAxis":
                 return "in-cost-par:NameOfIncomesNotConsideredInCostAccountsDomain"; break;
             case "GeneralDetailsOfCostAuditorAxis":
                 return "in-cost-par:DetailsOfCostAuditorDomain"; break;
             case "IdentificationDetailsForProductOrActivityAxis":
                 return "in-cost-par:ProductOrActivityEightDigitCodeDomain"; break;
             case "NameOfRelatedPartyAxis":
                 return "in-cost-par:NameofRelatedPartyDomain"; break;
             default:
                 return Tag; break;

         }
     }

     /// <summary>
     /// Session guards run first. A missing company ID sends the parent window back to the start
     /// page by script, and a missing client ID redirects to client selection. On the first request
     /// only, the page flags a locked or over-limit state, binds the error list and sets the
     /// heading from the Id query value.
     /// </summary>
     protected void Page_Load(object sender, EventArgs e)
     {
         if (Session["CompID"] == null)
         {
             // The script opens the start page in the parent browsing context. Because the else
             // branch is skipped, nothing else is bound for this request.
             Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
         }
         else
         {
             if (Session["ClientId"] == null)
             {
                 Response.Redirect("frmSelectClientMaster.aspx");
             }
             else
             {


                 if (!IsPostBack)
                 {
                     // CheckFilingOver runs only when the CIN is not locked, so a locked CIN never
                     // shows the licence-limit message. Both cases register the same client
                     // script.
                     if (CheckCINLock())
                     {
                         System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);

                     }
                     else
                         if (CheckFilingOver())
                         {
                             System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
                         }
                     // Without an Id value the generate button stays hidden and no error list is
                     // bound.
                     if (Request.QueryString["Id"] != null)
                     {
                         sXml = Request.QueryString["Id"].ToString();
                         BindGrid(sXml);
                         btnGenReport.Visible = true;

                         // The comparison ignores case. btnGenReport_Click applies the same test
                         // to choose CreateXMLCOST, so the heading matches the file that is
                         // generated.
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
         }
     }

    #region CreateXML

     /// <summary>
     /// Both checks run again on each click, so a lock or limit reached after the page loaded is
     /// still honoured. When neither applies, spCIN "Set" is called for this company, client and
     /// year. isRegister then decides how much CreateXML* writes. A locked CIN counts as
     /// registered. Otherwise, reaching the filing limit downgrades it, and an unregistered licence
     /// downgrades it in every case.
     /// </summary>
     protected void btnGenReport_Click(object sender, EventArgs e)
     {
         if (Request.QueryString["Id"] != null)
         {
             bool isCINLock = false;
             bool isFilingOver = false;
             bool isRegister = false;
             isCINLock = 
                 CheckCINLock();
             isFilingOver = 
                 CheckFilingOver();

             if (!isCINLock && !isFilingOver)
             {
                 hst.Clear();
                 hst.Add("Action", "Set");
                 hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
                 hst.Add("nClientId", Session["ClientId"].ToString());
                 hst.Add("sFinYear", Session["FinYear"].ToString());
                 hst.Add("InsertUserId", Session["UserId"].ToString());
                 hst.Add("nIsConsolidate", "-1");
                 // spCIN "Set" uses the same company, client and year keys that CheckCINLock
                 // queries with "Get".
                 objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
             }
             sXml = Request.QueryString["Id"].ToString();
             if (isCINLock)
             {
                 isRegister = true;
             }
             else
             {
                 isRegister = !isFilingOver;
             }
             // This overrides both earlier outcomes, so an unregistered product gets only the main
             // form even when its CIN is locked.
             if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
             {
                 isRegister = false;

             }

             if (ParentChildList != "")
             {
                 ParentChildList = " and  a.nID not in(" + ParentChildList + ") ";
             }
             if (sXml.ToUpper() == "COST")
             {
                 CreateXMLCOST(isRegister);
             }
             else
             {
                 CreateXMLCOMP(isRegister);
             }

         }


     }

     /// <summary>
     /// Opens the edit form for a flagged tag. A six-character argument whose last character is '0'
     /// is sent on its own. In every other case the parent ID is the first five characters plus
     /// '0': "100341" gives PfrmId "100340", and the seven-character "1003411" gives "100340" too.
     /// Arguments shorter than five characters make Substring throw, and the button must carry a
     /// Message attribute because ToLower is called on it.
     /// </summary>
     protected void imgEdit_Click(object sender, ImageClickEventArgs e)
     {
         string getValue = ((ImageButton)sender).CommandArgument.ToString();
         string TagID = ((ImageButton)sender).Attributes["ControlId"];
         string TagMessage = ((ImageButton)sender).Attributes["Message"].ToLower();


         if ((getValue.Length == 6))
         {
             if ((getValue.Substring(5, 1) == "0"))
             {
                 Response.Redirect("frmCAeGalveViaNew.aspx?frmId=" + getValue + "&TagId=" + TagID);
             }
             else
             {
                 Response.Redirect("frmCAeGalveViaNew.aspx?frmId=" + getValue + "&PfrmId=" + (getValue.Substring(0, 5) + "0&TagId=" + TagID));
             }
         }
         else
         {
             Response.Redirect("frmCAeGalveViaNew.aspx?frmId=" + getValue + "&PfrmId=" + (getValue.Substring(0, 5) + "0&TagId=" + TagID));
         }


     }

     protected void BindGrid(string sXml)
     {
         rptOscarNominees.DataSource = 
objCheckValidation.GeCAtBLoginError(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), sXml);
         rptOscarNominees.DataBind();
     }
     /// <summary>
     /// Counts the reports already recorded for this company, client and year through spCIN
     /// "GetCount" and compares that count with the licence's allowed total. Reaching the total
     /// counts as over: with an allowance of 3 and a count of 3 it returns true. The message row is
     /// shown only for registered versions, but true is returned either way. The first cell is
     /// parsed as Int16.
     /// </summary>
     protected bool CheckFilingOver()
     {
         short TotReport = 0;
         hst.Clear();
         hst.Add("Action", "GetCount");
         hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
         hst.Add("nClientId", Session["ClientId"].ToString());
         hst.Add("sFinYear", Session["FinYear"].ToString());

         DataSet ds = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
         TotReport = Convert.ToInt16(ds.Tables[0].Rows[0][0].ToString());
         if (TotReport >= clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
         {
             if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) != "Unregister")
             {
                 trMessage.Visible = true;
                 // The number in the message is the count already recorded. A count of one uses
                 // the singular wording.
                 Literal1.Text = "You cannot create more than " + TotReport + " " + (TotReport == 1 ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product.<br/>"; ;
             }
             return true;
         }
         else
         {
             return false;
         }

     }
     /// <summary>
     /// The CIN counts as locked when spCIN "Get" returns at least one row for the company, client
     /// and year. A local Hashtable is used so the shared hst field is left untouched.
     /// btnGenReport_Click calls "Set" with the same keys when neither the lock nor the limit
     /// applies.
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

         DataSet ds = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
         if (ds.Tables[0].Rows.Count > 0)
         {
             return true;
         }
         else
         {
             return false;
         }

     }

     /// <summary>
     /// Writes the previous-year duration context "D"+PYear at most once per request, guarded by
     /// IsWriteDPre. incaPrint calls it just before the first fact that names such a context, so
     /// the context appears in the file at that point among the facts. A later call with a
     /// different PYear is ignored. startDatePre and endDatePre must already be set.
     /// </summary>
     protected void CreateDPreYear(ref XmlTextWriter writer, string PYear)
     {
         if (IsWriteDPre == true)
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
     /// Writes the fixed instant context "I2017" once per request. When the session year is exactly
     /// "2017-2018", the instant is the previous year's end date; otherwise it is the current
     /// year's end date. The IsWrite flag makes repeated calls from incaPrint harmless.
     /// </summary>
     protected void CreateI2017(ref XmlTextWriter writer)
     {
         if (IsWriteI2017 == true)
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
    /// Same pattern for "I2016". It uses the previous year's end only when the session year string
    /// is exactly "20162017".
    /// </summary>
    protected void CreateI2016(ref XmlTextWriter writer)
    {
        if (IsWriteI2016 == true)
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
    /// Same pattern for "I2015". It uses the previous year's end only when the session year string
    /// is exactly "2015-2016". CreateXMLCOST also calls it up front for session year "20142015",
    /// and that year takes the current end.
    /// </summary>
    protected void CreateI2015(ref XmlTextWriter writer)
    {
        if (IsWriteI2015 == true)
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
    /// Same pattern for "I2014". It uses the previous year's end only when the session year string
    /// is exactly "20142015".
    /// </summary>
    protected void CreateI2014(ref XmlTextWriter writer)
    {
        if (IsWriteI2014 == true)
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
    /// <summary>
    /// Same pattern for "I2013". It uses the previous year's end only for the session year
    /// "2013-2014". With that session year, previous-year instant facts resolve to I2013 and get
    /// the previous end date.
    /// </summary>
    protected void CreateI2013(ref XmlTextWriter writer)
    {
        if (IsWriteI2013 == true)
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
    /// <summary>
    /// Same pattern for "I2012". It uses the previous year's end only for session year "20122013".
    /// CreateXMLCOMP writes this context up front for first-year companies, and CreateXMLCOST
    /// writes it for session years it does not list.
    /// </summary>
    protected void CreateI2012(ref XmlTextWriter writer)
    {
        if (IsWriteI2012 == true)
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
    /// Writes "I2011" once. For Finyear "20122013" the instant is the day before the previous
    /// year's start, so a start on the first of a month gives the last day of the month before. For
    /// other years it is the previous year's end date.
    /// </summary>
    protected void CreateI2011(ref XmlTextWriter writer)
    {
        if (IsWriteI2011 == true)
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
    /// Writes "I2010" as the day before the previous year's start, with no year condition. The date
    /// goes through Convert.ToString and back through XmlDate, so both steps use the current
    /// culture.
    /// </summary>
    protected void CreateI2010(ref XmlTextWriter writer)
    {
        if (IsWriteI2010 == true)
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
    /// One flag per context that is written on demand. ASP.NET creates a new page object for each
    /// request, so the flags start false for each generation and stop a context ID from appearing
    /// twice in one file.
    /// </summary>
    bool IsWriteI2012 =false;
    bool IsWriteI2011 = false;
    bool IsWriteI2010 = false;
    bool IsWriteDPre = false;
    bool IsWriteI2013 = false;
    bool IsWriteI2014 = false;
    bool IsWriteI2015 = false;
    bool IsWriteI2016 = false;
    bool IsWriteI2017 = false;

     protected void CreateXMLCOMP(bool ISRegistered)
    {
        // Session values are read with ToString, so each of these keys must be set before a report
        // is generated.
        string ClientId = Session["ClientId"].ToString();
        string uCompID = Session["CompID"].ToString();
         bool isPre = false;
        string YearShow = " (sFinYear='" + Session["FinYear"].ToString() + "')";
        // Reads the current year's main-form record. If there is none, the method returns before
        // opening a file, so nothing is downloaded.
        DataSet ds = objMain.GetDataSet("select * from  dbo.tblCA200100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);
        if (ds.Tables[0].Rows.Count == 0)
        {
            return;
        }
        string Year = ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCA200100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + YearShow + " ORDER BY sFinYear desc ");
         // Resets the table of written context IDs. This must happen before any
         // DataWriteFromTupleTableSY call, because that method records every dimensional context
         // it writes there.
         SetDimensionTable();
        if (ds.Tables[0].Rows.Count == 0)
        {
            return;
        }

        // The incorporation date and the reporting start are compared as their string forms. If
        // they are equal, the company counts as first-year (isPre) and only the current year is
        // reported.
        string OwnershipYear = ds.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
         isPre = (OwnershipYear == Year);
         if (isPre==false)
         {
             // For other companies YearShow widens to the previous and current years. The client
             // join is reloaded newest first, so row 0 is the current year and row 1, when
             // present, is the previous one.
             YearShow = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";

             ds = objMain.GetDataSet("select * from  dbo.tblCA200100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);

             ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCA200100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + YearShow + " ORDER BY sFinYear desc ");
         }

        // Loads stored footnotes and resets the collected footnote table before any fact is
        // written, because incaPrint adds footnotes as it writes facts.
        GetFootNoteDetailFromDatabase(uCompID, ClientId);
        LevelOfRounding = ds.Tables[0].Rows[0]["LevelOfRoundingUsedInCostStatements"].ToString();
        string CIN = ds.Tables[0].Rows[0]["sCIN"].ToString();
        string FileName = "";
        // FileName becomes the year used in the file name and the main context ID. It starts as
        // the first four digits. Eight-character years then take their last four digits and
        // nine-character dashed years take the four after the dash, so "20142015" gives "2015" and
        // "2013-2014" gives "2014".
        FileName = (Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4))).ToString();
        FileName = FileName.ToString();

        if (Session["Finyear"].ToString() == "20122013" || Session["Finyear"].ToString() == "20142015" || Session["Finyear"].ToString() == "20152016" || Session["Finyear"].ToString() == "20162017" || Session["Finyear"].ToString() == "20202021" || Session["Finyear"].ToString() == "20222023")
         {
             FileName = Session["FinYear"].ToString().Substring(4, 4);
         }
         else if(Session["Finyear"].ToString().Length == 8)
         {
               FileName = Session["FinYear"].ToString().Substring(4,4);
         }
         else if(Session["Finyear"].ToString().Length == 9)
         {
              FileName = Session["FinYear"].ToString().Substring(5, 4);
         }

        // The folder check uses the application root, while the file path below is resolved from
        // this page's folder with "../attachments". The two point to the same place while the page
        // sits one folder below the root.
        string serverPath = Server.MapPath("~");
        if (!(System.IO.Directory.Exists(serverPath + "/attachments")))
        {
            System.IO.Directory.CreateDirectory(serverPath +  "/attachments");
        }
        // The session ID in the name on disk keeps files from different sessions with the same CIN
        // and year apart. The download name passed later leaves it out.
        string filepath = Server.MapPath("../attachments/COMP_" + FileName + "_" + CIN + Session.SessionID + ".xml");
        XmlTextWriter writer = null;
        try
        {
            // If the file cannot be opened for writing, the user is sent to the message page with
            // an encoded access-permission key.
            writer = new XmlTextWriter(filepath, System.Text.Encoding.UTF8);
        }
        catch
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }
        writer.WriteStartDocument();
        writer.WriteComment("K.D.K. Software (I) Pvt. Ltd. *dalsaNex - " + clsVersion.GetVersionName() + "");

        // Namespace declarations are written as ordinary xmlns attributes on the root. The
        // prefixed names used in later WriteStartElement calls, such as "xbrli:context", rely on
        // these declarations being in scope.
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
        // Schema reference for the compliance taxonomy entry point. CreateXMLCOST references the
        // audit entry point instead.
        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CAR/in-cost-com-2012-09-07.xsd");
        writer.WriteEndElement();


        if (ds.Tables[0].Rows.Count > 1)
        {
            string PYear = (Convert.ToInt64(ds.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) + 1).ToString();
        }
        if ( isPre)
        {
            string PYear = (Convert.ToInt32(FileName) - 1).ToString();

        }
        else
        {
            string PYear = (Convert.ToInt32(FileName) - 2).ToString();
        }

         

        // Main duration context for the current period, with ID "D"+FileName. Duration facts from
        // DataWriteFromTable resolve to the same ID in incaPrint: sFinYear "2013-2014" gives
        // "D"+(2013+1) = "D2014", and FileName for that year is also "2014".
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + FileName);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(ds.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();

        writer.WriteEndElement();
        // The same dates are kept in fields for the dimensional contexts written later by
        // DataWriteFromTupleTableSY.
        startDate = ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate = ds.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
        // Set only when a previous-year row was loaded. Otherwise the previous-year fields keep
        // their empty initial values.
        if (ds.Tables[0].Rows.Count > 1)
        {
            startDatePre = ds.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString();
            endDatePre = ds.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString();
        }
        this.CIN = CIN;
        // A first-year compliance report gets the I2012 instant context here. Other instant
        // contexts appear only when incaPrint first needs them.
        if (isPre)
        {
            CreateI2012(ref writer);
        }
        // Fixed units that incaPrint's unitRef values point to. INR is used for monetary types,
        // INRPerShare for per-share, Shares for share counts, and Pure for pure and percent types.
        // DecimalINR, DecimalQty and DecimalNo are used for decimal and integer types.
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

        // Running fact counter, passed by reference through the writer calls. Each fact written
        // with a non-negative counter increments it, giving "TAG1", "TAG2" and so on, and footnote
        // locators point back to these IDs.
        long id = 0;
        // The main form is written for the current year only, whatever YearShow became, and is
        // written even for unregistered products.
        DataWriteFromTable("tblCA200100", "200100", ClientId, uCompID, ref id, ref writer, " (sFinYear='" + Session["FinYear"].ToString() + "')");

        // Unregistered output stops after the main form and carries a comment in place of the
        // remaining forms.
        if (!ISRegistered)
        {
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
        }
        else
        {
            Hashtable hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetCAFormList");
            hst.Add("ReportType", "COM");
            // spCAReportlist returns the compliance forms with their table names. The main form is
            // skipped in the loop because it was already written above.
            DataSet dsFormType = objMain.GetDataSet("spCAReportlist", CommandType.StoredProcedure, hst);
            if (dsFormType.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= dsFormType.Tables[0].Rows.Count - 1; i++)
                {
                    if (dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "200100")
                    {
                        DataWriteFromTable(dsFormType.Tables[0].Rows[i]["TableName"].ToString(), dsFormType.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                        // Finds the form's GridTable fields and joins each to the form master for
                        // its insert table, form number and display table. An empty display table
                        // means the data is read from the insert table; otherwise it is read from
                        // the named view.
                        DataSet dsnew = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblCAFormDetail] where formnameid='" + dsFormType.Tables[0].Rows[i]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblCAFormMaster FM on FD.FieldName=FM.FormNumber");
                        for (int k = 0; k <= dsnew.Tables[0].Rows.Count - 1; k++)
                        {
                            if (dsnew.Tables[0].Rows[k][2].ToString() == "")
                            {
                                DataWriteFromTupleTableSY(dsnew.Tables[0].Rows[k][0].ToString(), dsnew.Tables[0].Rows[k][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                            }
                            else
                            {
                                DataWriteFromTupleTableSY(dsnew.Tables[0].Rows[k][0].ToString(), dsnew.Tables[0].Rows[k][2].ToString(), dsnew.Tables[0].Rows[k][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                            }
                        }
                    }
                }
            }
        }

        // Footnotes collected while facts were written are emitted last, once their fact IDs
        // exist. The document is then closed and the file is handed to DownloadTemplate with its
        // name on disk and its download name.
        DataWriteFromFootNoteTable(ref writer);
        writer.WriteEndDocument();
        writer.Close();

        objMain.DownloadTemplate("COMP_" + FileName + "_" + CIN + Session.SessionID + ".xml", "COMP_" + FileName + "_" + CIN + ".xml");
    }
     //End For COMP Report
    
    protected void CreateXMLCOST(bool ISRegistered)
    {
        // Follows the same sequence as CreateXMLCOMP, with the audit main form and the audit form
        // list. Here the company counts as first-year (isPre) when the main record has no end date
        // for the first previous financial year; in that case only the current year is read.
        string ClientId = Session["ClientId"].ToString();
        string uCompID = Session["CompID"].ToString();
        bool isPre = false;
        string YearShow = " (sFinYear='" + Session["FinYear"].ToString() + "')";
        // Without a current-year main record the method returns before creating a file.
        DataSet ds = objMain.GetDataSet("select * from  dbo.tblCA100100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);
        if (ds.Tables[0].Rows.Count == 0)
        {
            return;
        }
        string Year = ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCA100100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + YearShow + " ORDER BY sFinYear desc ");
        SetDimensionTable();
        if (ds.Tables[0].Rows.Count == 0)
        {
            return;
        }

        string OwnershipYear = ds.Tables[0].Rows[0]["DateOfEndOfFirstPreviousFinancialYear"].ToString();
        // An empty first-previous-year end date is the only test for isPre. Any other value widens
        // YearShow and reloads both years newest first.
        isPre = (OwnershipYear == "");
        if (isPre == false)
        {
            YearShow = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";

            ds = objMain.GetDataSet("select * from  dbo.tblCA100100 WHERE nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow);

            ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCA100100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + uCompID + "'  and " + YearShow + " ORDER BY sFinYear desc ");
        }

        GetFootNoteDetailFromDatabase(uCompID, ClientId);
        LevelOfRounding = ds.Tables[0].Rows[0]["LevelOfRoundingUsedInCostStatements"].ToString();
        string CIN = ds.Tables[0].Rows[0]["sCIN"].ToString();
        string FileName = "";
        // The file-name year here is the first four digits plus one, so "2013-2014" gives "2014"
        // and "20142015" gives "2015". This matches incaPrint's default duration context for
        // current-year facts.
        FileName = (Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)) + 1).ToString();
        string serverPath = Server.MapPath("~");
        if (!(System.IO.Directory.Exists(serverPath + "/attachments")))
        {
            System.IO.Directory.CreateDirectory(serverPath + "/attachments");
        }
        string filepath = Server.MapPath("../attachments/COST_" + FileName + "_" + CIN + Session.SessionID + ".xml");
        XmlTextWriter writer = null;
        try
        {
            writer = new XmlTextWriter(filepath, System.Text.Encoding.UTF8);
        }
        catch
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
            return;
        }
        writer.WriteStartDocument();
        writer.WriteComment("K.D.K. Software (I) Pvt. Ltd. *dalsaNex - " + clsVersion.GetVersionName() + "");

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
        writer.WriteAttributeString("xmlns:in-cost-aud", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-aud");
        writer.WriteAttributeString("xmlns:in-cost-type", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-type");
        writer.WriteAttributeString("xmlns:in-aud-rol", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-aud-role");
        writer.WriteAttributeString("xmlns:in-cost", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost");
        writer.WriteAttributeString("xmlns:in-cost-com-role", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-com-role");
        writer.WriteAttributeString("xmlns:in-cost-par", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-par");
        writer.WriteAttributeString("xmlns:in-cost-aud-role", "http://www.icwai.org/in/xbrl/2012-09-07/in-cost-aud-role");

        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CAR/in-cost-aud-2012-09-07.xsd");
        writer.WriteEndElement();

       

        if (OwnershipYear != "")
        {
            string PYear = (Convert.ToInt32(FileName) - 1).ToString();

        }
        if(isPre) 
        {
              string PYear = (Convert.ToInt32(FileName) - 1).ToString();
        }
        else
        {
             string PYear = (Convert.ToInt32(FileName) - 2).ToString();
        }
        // Previous-year bounds come from columns of the current-year row, not from a second
        // record. They are needed by the previous-year contexts written later.
        startDatePre = ds.Tables[0].Rows[0]["DateOfStartOfFirstPreviousFinancialYear"].ToString();
        endDatePre = ds.Tables[0].Rows[0]["DateOfEndOfFirstPreviousFinancialYear"].ToString();

        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + FileName);
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(ds.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();

        writer.WriteEndElement();
        // Kept in fields for the on-demand and dimensional contexts. this.CIN is set before the
        // instant context below is written.
        startDate = ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate =ds.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
        this.CIN = CIN;
        // Picks one fixed instant context to write up front, based on the exact session year
        // string. Any value not listed gets I2012. Other instant contexts are still created on
        // demand by incaPrint.
        if (Session["FinYear"].ToString() == "20142015")
        {
            CreateI2015(ref writer);
        }
        else if (Session["FinYear"].ToString() == "2013-2014")
        {
            CreateI2014(ref writer);
        }
        else if (Session["FinYear"].ToString() == "20122013")
        {
            CreateI2013(ref writer);
        }
        else if (Session["FinYear"].ToString() == "2015-2016")
        {
            CreateI2016(ref writer);
        }
        else if (Session["FinYear"].ToString() == "20162017")
        {
            CreateI2017(ref writer);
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
        // Counter shared by all forms of this report, so fact IDs stay unique within the file.
        long id = 0;
        DataWriteFromTable("tblCA100100", "100100", ClientId, uCompID, ref id, ref writer, " (sFinYear='" + Session["FinYear"].ToString() + "')");

        // Unregistered output again stops after the main form, with an explanatory comment in the
        // file.
        if (!ISRegistered)
        {
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
        }
        else
        {
            Hashtable hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetCAFormList");
            hst.Add("ReportType", "AUD");
            // The audit form list comes from the same procedure with report type "AUD".
            DataSet dsFormType = objMain.GetDataSet("spCAReportlist", CommandType.StoredProcedure, hst);
            if (dsFormType.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= dsFormType.Tables[0].Rows.Count - 1; i++)
                {
                    if (dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "100100")
                    {
                        DataWriteFromTable(dsFormType.Tables[0].Rows[i]["TableName"].ToString(), dsFormType.Tables[0].Rows[i]["FormID"].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                        // Forms in this list get only their own table written; their grid
                        // sub-tables are not walked from here.
                        if (dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "100330" && dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "100340" && dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "100341" && dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "100342" && dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "100343" && dsFormType.Tables[0].Rows[i]["FormID"].ToString() != "100350")
                        {
                            // For this form, its single grid sub-table is written once per
                            // related-party record and product. Each pass gets typed dimension
                            // values built from the party's identifiers, so each party and product
                            // pair gets its own contexts.
                            if (dsFormType.Tables[0].Rows[i]["FormID"].ToString() == "100410")
                            {
                                DataSet dsnew = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblCAFormDetail] where formnameid='" + dsFormType.Tables[0].Rows[i]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblCAFormMaster FM on FD.FieldName=FM.FormNumber");
                                if (dsnew.Tables[0].Rows.Count == 1)
                                {
                                    // Each record row is one party entry and p is its position.
                                    // Rows with the same party data are not merged, because nId is
                                    // carried along.
                                    DataSet ds1 = objMain.GetDataSet("select CINOfRelatedParty,PermanentAccountNumberOfRelatedParty,NameOfRelatedParty,nId from dbo." + dsnew.Tables[0].Rows[0][0].ToString() + " WHERE nIsConsolidate ='" + 0 + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " ");
                                    for (int p = 0; p <= ds1.Tables[0].Rows.Count - 1; p++)
                                    {
                                        // Product names for the same record, matched with
                                        // ISNULL(...,'') so that a NULL column equals the empty
                                        // string ToString returns for DBNull. SqlText doubles any
                                        // quotes in the values.
                                        DataSet ds2 = objMain.GetDataSet("select NameOfProductOrActivity from dbo." + dsnew.Tables[0].Rows[0][0].ToString() + " WHERE nIsConsolidate ='" + 0 + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " and ISNULL(CINOfRelatedParty,'')='" + SqlText(ds1.Tables[0].Rows[p][0].ToString()) + "'and ISNULL(PermanentAccountNumberOfRelatedParty,'')='" + SqlText(ds1.Tables[0].Rows[p][1].ToString()) + "' and ISNULL(nId,'')='" + SqlText(ds1.Tables[0].Rows[p][3].ToString()) + "'");
                                        for (int k = 0; k <= ds2.Tables[0].Rows.Count - 1; k++)
                                        {

                                            string sTableName = dsnew.Tables[0].Rows[0][0].ToString();
                                            string sViewName = "";
                                            string sFormSectionnID = dsnew.Tables[0].Rows[0][1].ToString();
                                            // This filter is passed in the YearShow slot and
                                            // narrows the sub-table to this party's record and
                                            // product.
                                            string sRowFilter = YearShow + " and ISNULL(CINOfRelatedParty,'')='" + SqlText(ds1.Tables[0].Rows[p][0].ToString()) + "' and ISNULL(PermanentAccountNumberOfRelatedParty,'')='" + SqlText(ds1.Tables[0].Rows[p][1].ToString()) + "' and ISNULL(NameOfProductOrActivity,'')='" + SqlText(ds2.Tables[0].Rows[k][0].ToString()) + "' and ISNULL(nId,'')='" + SqlText(ds1.Tables[0].Rows[p][3].ToString()) + "'";
                                            // Typed member values. With CIN "C", account number
                                            // "P", name "N", product "X" and p=0, Axis4 is "C P N
                                            // X 0" and Axis5 is "N C P DOMAIN0". They are passed
                                            // as ProductCode and NameOfRelatedParty, and the
                                            // product name is passed as the third typed value.
                                            string IN_CAR_Name_Axis4 = ds1.Tables[0].Rows[p][0].ToString() + " " + ds1.Tables[0].Rows[p][1].ToString() + " " + ds1.Tables[0].Rows[p][2].ToString() + " " + ds2.Tables[0].Rows[k][0].ToString() + " " + p;
                                            string IN_CAR_Name_Axis5 = ds1.Tables[0].Rows[p][2].ToString() + " " + ds1.Tables[0].Rows[p][0].ToString() + " " + ds1.Tables[0].Rows[p][1].ToString() + " DOMAIN" + p;
                                            DataWriteFromTupleTableSY(sTableName, sViewName, sFormSectionnID, ClientId, uCompID, ref id, ref writer, sRowFilter, IN_CAR_Name_Axis4, IN_CAR_Name_Axis5, ds2.Tables[0].Rows[k][0].ToString());
                                        }
                                    }
                                }


                            }
                            else
                            {
                                // Other audit forms have their grid sub-tables walked the same way
                                // as in the compliance report, using the view when the form master
                                // names one.
                                DataSet dsnew = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblCAFormDetail] where formnameid='" + dsFormType.Tables[0].Rows[i]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblCAFormMaster FM on FD.FieldName=FM.FormNumber");
                                for (int k = 0; k <= dsnew.Tables[0].Rows.Count - 1; k++)
                                {
                                    if (dsnew.Tables[0].Rows[k][2].ToString() == "")
                                    {
                                        DataWriteFromTupleTableSY(dsnew.Tables[0].Rows[k][0].ToString(), dsnew.Tables[0].Rows[k][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                                    }
                                    else
                                    {
                                        DataWriteFromTupleTableSY(dsnew.Tables[0].Rows[k][0].ToString(), dsnew.Tables[0].Rows[k][2].ToString(), dsnew.Tables[0].Rows[k][1].ToString(), ClientId, uCompID, ref id, ref writer, YearShow);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Footnotes go last, after every fact ID has been assigned.
        DataWriteFromFootNoteTable(ref writer);
        writer.WriteEndDocument();
        writer.Close();

        objMain.DownloadTemplate("COST_" + FileName + "_" + CIN + Session.SessionID + ".xml", "COST_" + FileName + "_" + CIN + ".xml");
    }
    //End For Cost Report
    bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, string FormName, string SContextType, int j)
    {
        // Overload that checks ordinary fields rather than previous-year "P" fields.
        return IsUsed(dsFromRecord, dsRecord, FormName, SContextType, j, false);
    }
    /// <summary>
    /// Reports whether record j has any value among the form fields whose period initial differs
    /// from SContextType's first letter. Callers pass the opposite letter of a context to ask about
    /// that context's own period type, or the context ID itself to ask about the other type. Text
    /// blocks are looked up through spCATextBlock. With IsPre set, only fields whose FieldName is
    /// Name+"P" count. Fields that CheckNotAll excludes are ignored, and a missing column counts as
    /// empty.
    /// </summary>
    bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, string FormName, string SContextType, int j, bool IsPre){
        for (int i = 0; i < dsFromRecord.Tables[0].Rows.Count; i++)
        {
            if (dsFromRecord.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) != SContextType.ToUpper().Substring(0, 1))
            {
                if (dsFromRecord.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                {
                    Hashtable hst = new Hashtable();
                    hst.Clear();
                    hst.Add("Action", "GetCATextBlockDetail");
                    hst.Add("uCompID", Session["CompID"].ToString());
                    hst.Add("nClientId", Session["ClientId"].ToString());
                    hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                    hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                    hst.Add("FormId", FormName);
                    hst.Add("TagId", dsFromRecord.Tables[0].Rows[i]["nID"].ToString());

                    DataSet dsTextBlock = objMain.GetDataSet("spCATextBlock", CommandType.StoredProcedure, hst);
                    if (dsTextBlock.Tables[0].Rows.Count > 0)
                    {

                        // A text block counts as used only when its stored value is not empty
                        // after HTMLText.
                        string Value = HTMLText(dsTextBlock.Tables[0].Rows[0]["TagValue"].ToString());
                        if (CheckNotAll(dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()) == false && Value != "")
                        {
                            return true;
                        }

                    }
                }
                else
                    if (IsPre == true)
                    {
                        if (dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString() == dsFromRecord.Tables[0].Rows[i]["Name"].ToString() + "P" && CheckNotAll(dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()) == false)
                        {
                            try
                            {
                                // Indexing by a field name that the record set lacks throws. The
                                // empty catch treats that case as "no value" and moves on to the
                                // next field.
                                if (dsRecord.Tables[0].Rows[j][dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()].ToString() != "")
                                {
                                    return true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (CheckNotAll(dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()) == false)
                    {
                        try
                        {
                            if (dsRecord.Tables[0].Rows[j][dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()].ToString() != "")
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
        return false;
    }
    /// <summary>
    /// Replaces each line feed with "&lt;br/&gt;" and leaves carriage returns in place, so "a\r\nb"
    /// becomes "a\r&lt;br/&gt;b". WriteValue later escapes the angle brackets as text.
    /// </summary>
    string HTMLText(string sValue)
     {
         sValue = sValue.Replace("\n", "<br/>");
        return sValue;
     }

    /// <summary>
    /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example "it's"
    /// becomes "it''s".
    /// </summary>
    string SqlText(string sValue)
    {
        return sValue.Replace("'", "''");
    }


    /// <summary>
    /// Writes one footnote link holding a locator, a footnote resource and an arc for each
    /// collected row, numbered from 1. Row 2, for example, gets labels "value2" and "footnote2",
    /// joined by an arc from value2 to footnote2. Nothing is written when no footnotes were
    /// collected.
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
                 // href holds the counter value after incaPrint incremented it, which is the same
                 // number as the fact's "TAG" id, so the locator resolves to that fact.
                 writer.WriteAttributeString("xlink:href", "#TAG" + dr["href"].ToString());
                 writer.WriteAttributeString("xlink:label", "value" + i.ToString());
                 writer.WriteEndElement();



                 writer.WriteStartElement("link:footnote");
                 writer.WriteAttributeString("xlink:type", "resource");
                 writer.WriteAttributeString("xlink:label", "footnote" + i.ToString());
                 writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/footnote");
                 writer.WriteAttributeString("xml:lang", "en");
                 // The stored footnote text is written as escaped element content under the
                 // English language tag.
                 writer.WriteValue(dr["Defail"].ToString());
                 writer.WriteEndElement();

                 writer.WriteStartElement("link:footnoteArc");
                 writer.WriteAttributeString("xlink:type", "arc");
                 writer.WriteAttributeString("xlink:arcrole", "http://www.xbrl.org/2003/arcrole/fact-footnote");
                 writer.WriteAttributeString("xlink:from", "value" + i.ToString());
                 writer.WriteAttributeString("xlink:to", "footnote" + i.ToString());
                 writer.WriteAttributeString("order", "1.0");
                 writer.WriteEndElement();
                 i++;
             }
             writer.WriteEndElement();
         }
     }
     /// <summary>
     /// Minimal writer with a fixed "in-ca" prefix. Empty values are skipped, and a non-negative ID
     /// is incremented into the id attribute. It does no unit, decimals, context creation or
     /// footnote handling.
     /// </summary>
     protected void incaPrint(string Tag, ref long ID, string Ref, string Value, ref XmlTextWriter writer)
     {
         if (Value == "") return;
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
     /// Overload that fixes the unit to INR and passes the IsPre mode through.
     /// </summary>
     protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, int IsPre, string contextRef, string TagID)
     {
         incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", IsPre, contextRef, TagID);
     }
     /// <summary>
     /// Overload used by the table writers. It fixes the unit to INR and IsPre to 0, so footnotes
     /// are looked up under the fact's own year.
     /// </summary>
     protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, string contextRef, string TagID)
     {
         incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", 0, contextRef, TagID);
     }
     /// <summary>
     /// Writes one fact. A field excluded by CheckNotAll or an empty value returns before anything
     /// is written, so no ID is used up. The context reference is derived when it is not given, and
     /// a context it names that is not yet written is created first. The id, decimals, contextRef
     /// and unitRef attributes are then chosen by data type, the value is formatted, and numeric
     /// and string facts register their footnote.
     /// </summary>
     protected void incaPrint(string Prefix, string Tag, ref long ID, string datatype, string PeriodType, string Year, string Value, ref XmlTextWriter writer, string sPid, string unitRef, int IsPre, string contextRef, string TagID)
     {
         if (CheckNotAll(Tag) == true)
         {
             return;
         }
         if (Value == "")
         {
             return;
         }
         if (contextRef == "")
         {
             // The default reference is the period initial plus the first year plus one.
             // PeriodType "instant" with Year "2013-2014" gives "I2014"; "duration" with the same
             // year gives "D2014".
             contextRef = PeriodType.Substring(0, 1).ToUpper() + (Convert.ToInt64(Year.Substring(0, 4)) + 1).ToString();
         }
         // Creates the matching fixed instant context just before this fact. With session year
         // "2013-2014", current facts resolve to I2014 and get the current end date, while
         // previous-year facts resolve to I2013, whose year test matches, and get the previous end
         // date.
         if (contextRef == "I2017")
         {

             CreateI2017(ref writer);
         }
         if (contextRef == "I2016")
         {
             
             CreateI2016(ref writer);
         }
         if (contextRef == "I2015")
         {
             CreateI2015(ref writer);
         }
         if (contextRef == "I2014")
         {
             CreateI2014(ref writer);
         }
        if (contextRef == "I2013")
        {
            CreateI2013(ref writer);
        }
        if (contextRef == "I2012")
         {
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
         // Previous-year duration facts need their own context, and which ID counts as previous
         // depends on the session year's format. For "20122013" the ID is "D2012" and for
         // "20142015" it is "D2014". For later years it is "D" plus the session's first four
         // digits, so session "20162017" with a record year starting 2015 gives "D2016".
         if (Session["FinYear"].ToString() == "20122013")
         {
             if (contextRef == "D2012")
             {
                 CreateDPreYear(ref writer, "2012");
             }
         }
         else if (Session["FinYear"].ToString() == "20142015")
         {
             if (contextRef == "D2014")
             {
                 CreateDPreYear(ref writer, "2014");
             }
         }
         else if (Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)) > 2015)
         {
             if (contextRef == "D" + Session["FinYear"].ToString().Substring(0, 4))
             {
                 CreateDPreYear(ref writer, Session["FinYear"].ToString().Substring(0, 4));
             }
         }
         else if (contextRef == "D" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1))
         {
             CreateDPreYear(ref writer, (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1).ToString());
         }

         writer.WriteStartElement(Prefix + ":" + Tag);
         // A negative ID, such as the tuple writer's oIDNew of -1, means the fact gets no id
         // attribute and the counter is left unchanged.
         if (ID >= 0)
         {
             ID = ID + 1;
             writer.WriteAttributeString("id", "TAG" + ID.ToString());
         }
         if (datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative")
         {
             // Stored monetary figures are in the rounding unit and are multiplied up to whole
             // amounts, with a decimals attribute per level. In Lakhs, 2.5 becomes 250000 with
             // decimals "-3". In Actual, "1234.50" becomes "1234.5" with decimals "2". A rounding
             // level not listed writes no decimals attribute and leaves the value as it is.
             switch (LevelOfRounding)
             {

                 case "Actual":
                     Value = Convert.ToString(Convert.ToDouble(Value) * 1);
                     writer.WriteAttributeString("decimals", "2");
                     break;
                 case "Thousands":
                     // The product is taken in decimal after converting the double, so 0.1 in
                     // Thousands prints as "100.0", without binary floating-point digits.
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
             // Any zero result, for example "0.00" scaled up, is written as the plain string "0".
             if (Convert.ToDouble(Value) == 0)
             {
                 Value = "0";
             }
         }
         else if (datatype.ToLower() == "shares" || datatype.ToLower() == "pure" || datatype.ToLower() == "percent" || datatype.ToLower() == "percentall" || datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "sharesnotnegative")
         {

             // Share, pure, percent and decimal types are declared with unlimited precision.
             writer.WriteAttributeString("decimals", "INF");
         }
         else if (datatype.ToLower() == "pershare" || datatype.ToLower() == "persharenotnegative")
         {
             writer.WriteAttributeString("decimals", "INF");
         }
         else if (datatype.ToLower() == "int" || datatype.ToLower() == "intnotnegative")
         {

             // Integer types are declared with zero decimals and, further down, use the DecimalNo
             // unit.
             writer.WriteAttributeString("decimals", "0");
         }
         if (PeriodType == "")
         {
             System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Error!!! please contact your Vendor!');", true);
             return;
         }
         if (contextRef == "")
         {
             writer.WriteAttributeString("contextRef", PeriodType.Substring(0, 1).ToUpper() + (Convert.ToInt64(Year.Substring(0, 4)) + 1).ToString());
         }
         else
         {
             writer.WriteAttributeString("contextRef", contextRef);
         }
         // Types with no case in this chain, such as boolean, string and date, get no unitRef.
         if (datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative")
         {
             writer.WriteAttributeString("unitRef", unitRef);
         }
         else if (datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative")
         {
             // Tags in this list use DecimalINR, and every other decimal or decimalnotnegative tag
             // uses DecimalQty.
             if (Tag == "CostPerUnitOfMaterialsConsumed" || Tag == "CostPerUnitOfProcessMaterialsOrChemicalsConsumed" || Tag == "CostPerUnitOfUtilitiesConsumed" || Tag == "CostPerUnitOfDirectEmployees" || Tag == "CostPerUnitOfDirectExpenses" || Tag == "CostPerUnitOfStoresAndSparesConsumed" || Tag == "CostPerUnitOfRepairsAndMaintenance" || Tag == "CostPerUnitOfQualityControl" || Tag == "CostPerUnitOfResearchAndDevelopment" || Tag == "CostPerUnitOfResearchAndDevelopment" || Tag == "CostPerUnitOfTechnicalKnowhowFeeOrRoyalty" || Tag == "CostPerUnitOfDepreciationOrAmortization" || Tag == "CostPerUnitOfOtherProductionOverheads" || Tag == "CostPerUnitOfIndustrySpecificOperatingExpenses" || Tag == "CostPerUnitOfIndustrySpecificOperatingExpenses" || Tag == "CostPerUnitOfTotalInputsAndConversionCost" || Tag == "CostPerUnitOfIncreaseDecreaseInWorkInProgress" || Tag == "CostPerUnitOfCreditsForRecoveries" || Tag == "CostPerUnitOfPrimaryPacking" || Tag == "CostPerUnitOfProductionOrOperations" || Tag == "CostPerUnitOfFinishedGoodsPurchased" || Tag == "CostPerUnitOfProductionAndPurchases" || Tag == "CostPerUnitOfStockAndOtherAdjustments" || Tag == "PerUnitCostOfProductionOrOperationsOfGoodsOrServicesSold" || Tag == "CostPerUnitOfAdministrativeOverheads" || Tag == "CostPerUnitOfSecondaryPacking" || Tag == "CostPerUnitOfSellingAndDistributionOverheads" || Tag == "CostPerUnitOfInterestAndFinancingCharges" || Tag == "PerUnitCostOfSalesOfProductOrActivityGroup" || Tag == "PerUnitNetSalesRealizationOfProductOrActivityGroup" || Tag == "PerUnitMarginAsPerCostAccountsOfProductOrActivityGroup" || Tag == "RateOfMaterialConsumed" || Tag == "RateOfUtilitiesConsumed")
             {
                 writer.WriteAttributeString("unitRef", "DecimalINR");
             }
             else

                 writer.WriteAttributeString("unitRef", "DecimalQty");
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

             writer.WriteAttributeString("unitRef", "DecimalNo");
         }
         else if (datatype.ToLower() == "shares" || datatype.ToLower() == "sharesnotnegative")
         {
             writer.WriteAttributeString("unitRef", "Shares");

         }
         // The "Date" and "Pure" checks are case-sensitive, while the others ignore case. Dates
         // become yyyy-MM-dd, percent values are divided by 100 so that "12.5" becomes "0.125",
         // and booleans are lowercased so that "True" becomes "true".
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
         if (datatype.ToLower() == "decimal" || datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative" || datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "shares" || datatype.ToLower() == "sharesnotnegative" || datatype.ToLower() == "int" || datatype.ToLower() == "intnotnegative" || datatype.ToLower() == "percentall" || datatype.ToLower() == "string")
         {

             if (sPid == "0" || sPid != "0")
             {
                 // IsPre 0 and 1 look up footnotes under the fact's own year. IsPre 2 looks under
                 // the following year and expects the nine-character dashed form, so Year
                 // "2013-2014" gives "2014-2015". Any other IsPre value registers nothing.
                 // ID.ToString() is the value after the increment, matching the fact's id.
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
                     string nextYear = Year.Substring(5, 4) + "-" + (Convert.ToInt16(Year.Substring(5, 4)) + 1).ToString();
                     SetfootnoteTable(TagID, ID.ToString(), sPid, nextYear);
                 }
             }
         }
         writer.WriteEndElement();
     }

     /// <summary>
     /// Recreates the collected-footnote table with href and Defail columns, then loads every
     /// stored footnote for the company and client into dsFootNote. The consolidation flag defaults
     /// to "0" when the session has none. This must run before any incaPrint call, because
     /// SetfootnoteTable reads one table and appends to the other.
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
         {
             hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
         }
         else
         {
             hst.Add("nIsConsolidate", "0");
         }

         dsFootNote = objMain.GetDataSet("spCAFootNote", CommandType.StoredProcedure, hst);
     }
     protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear)
     {
         SetfootnoteTable(TagName, href, PId, sFinYear, false);
     }
        /// <summary>
        /// Copies the first stored footnote whose Tagid, nPId and sFinYear match into the collected
        /// table, under the fact's href. A fact with no match adds nothing. Several facts sharing
        /// the same tag, parent and year each get their own copy.
        /// </summary>
        protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear, bool isPrevious)
        {
            DataTable DT = dsFootNote.Tables[0];
            DataRow[] dr = DT.Select("Tagid='" + TagName + "' And nPId='" + PId + "' And sFinYear='" + sFinYear + "'");
        if (dr.Length > 0)
        {
            DataRow drInt = dtFootNoteNew.NewRow();
            drInt["href"] = href;
            drInt["Defail"] = dr[0]["TagValue"].ToString();
            dtFootNoteNew.Rows.Add(drInt);
        }
     }
     /// <summary>
     /// Parses with the current culture and formats the result as yyyy-MM-dd. An empty string stays
     /// empty, and text that is not a date throws FormatException.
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
     /// Turns a percentage into a fraction: "12.5" gives "0.125". An empty or unparseable value
     /// gives "0.00".
     /// </summary>
     protected string XmlPercent(string cVal)
     {
         string sPercent;
         if (cVal != "")
         {
             try
             {
                 sPercent = Convert.ToString(Convert.ToDecimal(cVal) / 100);
             }
             catch
             {
                 sPercent = "0.00";
             }
         }
         else
         {
             return "0.00";
         }
         return sPercent;
     }

     /// <summary>
     /// Writes the non-grid fields of a form whose table holds one record per year. The
     /// consolidation flag is fixed to "0", and records are read newest year first. One record
     /// writes each field once. Two records write each field twice, once with each record's own
     /// year, so the facts fall into separate current and previous contexts. With any other record
     /// count nothing is written for the form.
     /// </summary>
     protected void DataWriteFromTable(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
     {
         string sIsConsolidate = "0";
         DataSet ds = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + sIsConsolidate + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' and " + YearShow + " order by sFinYear desc");
         if (ds.Tables[0].Rows.Count > 0)
         {
             // Field list for the form. It keeps rows that have a FieldName, are shown in the
             // report and are not grid tables, and drops the "P" variants, whose FieldName equals
             // Name+"P". PreYear marks fields that have such a variant. Results are ordered by
             // nID.
             DataSet dsFormType = objMain.GetDataSet("SELECT A.*,case when C.Name IS null then 0 else 1 end  as 'PreYear' FROM   tblcaformdetail AS A left join (select * From tblcaformdetail where FieldName=Name + 'P') as C on A.Name=c.Name and a.FormNameid=c.FormNameid WHERE NOT EXISTS(select * From tblcaformdetail AS B where B.FieldName=B.Name + 'P' AND A.nID=B.nID) and A.FieldName<>'' and A.FormNameid='" + FormName + "' and A.DisplayinReport =1 and A.ElementType<>'GridTable' order by a.nID");
             if (ds.Tables[0].Rows.Count == 1)
             {
                 for (int i = 0; i < dsFormType.Tables[0].Rows.Count; i++)
                 {
                     // Any failure on one field, such as a column missing from the record, is
                     // swallowed so the remaining fields are still written.
                     try
                     {
                         string Value = "";
                         if (dsFormType.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                         {
                             Hashtable hst = new Hashtable();
                             hst.Clear();
                             hst.Add("Action", "GetCATextBlockDetail");
                             hst.Add("uCompID", Session["CompID"].ToString());
                             hst.Add("nClientId", Session["ClientId"].ToString());
                             hst.Add("sFinYear", ds.Tables[0].Rows[0]["sFinYear"].ToString());
                             hst.Add("FormId", FormName);
                             hst.Add("nIsConsolidate", "0");
                             hst.Add("TagId", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                             
                             DataSet dsTextBlock = objMain.GetDataSet("spCATextBlock", CommandType.StoredProcedure, hst);
                             if (dsTextBlock.Tables[0].Rows.Count > 0)
                             {
                                 Value = HTMLText(dsTextBlock.Tables[0].Rows[0]["TagValue"].ToString());
                             }
                         }
                         else
                         {
                             Value = ds.Tables[0].Rows[0][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                         }
                         // Fields whose itemlistid is "100" are passed as boolean, so their values
                         // are lowercased. All facts here get IDs from the shared counter and a
                         // parent ID of "0" for the footnote lookup.
                         incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[0]["sFinYear"].ToString(), Value, ref writer, "0", "", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                     }
                     catch
                     {
                     }
                 }
             }
             else if (ds.Tables[0].Rows.Count == 2)
             {
                 // Row 0 is the newer year because of the descending sort. With years "2014-2015"
                 // and "2013-2014", the two facts resolve to "D2015" and "D2014", or to the "I"
                 // equivalents for instant fields.
                 for (int i = 0; i < dsFormType.Tables[0].Rows.Count; i++)
                 {
                     string Value1 = "";
                     string Value2 = "";
                     if (dsFormType.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                     {
                         Value1 = "";
                         Value2 = "";
                         Hashtable hst = new Hashtable();
                         hst.Clear();
                         hst.Add("Action", "GetCATextBlockDetail");
                         hst.Add("uCompID", Session["CompID"].ToString());
                         hst.Add("nClientId", Session["ClientId"].ToString());
                         // Text blocks are fetched once per year, using each record's own
                         // sFinYear.
                         hst.Add("sFinYear", ds.Tables[0].Rows[0]["sFinYear"].ToString());
                         hst.Add("FormId", FormName);
                         hst.Add("TagId", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                         DataSet dsTextBlock = objMain.GetDataSet("spCATextBlock", CommandType.StoredProcedure, hst);
                         if (dsTextBlock.Tables[0].Rows.Count > 0)
                         {
                             Value1 = HTMLText(dsTextBlock.Tables[0].Rows[0]["TagValue"].ToString());
                         }

                         hst.Clear();
                         hst.Add("Action", "GetCATextBlockDetail");
                         hst.Add("uCompID", Session["CompID"].ToString());
                         hst.Add("nClientId", Session["ClientId"].ToString());
                         hst.Add("sFinYear", ds.Tables[0].Rows[1]["sFinYear"].ToString());
                         hst.Add("FormId", FormName);
                         hst.Add("TagId", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                         dsTextBlock = objMain.GetDataSet("spCATextBlock", CommandType.StoredProcedure, hst);
                         if (dsTextBlock.Tables[0].Rows.Count > 0)
                         {
                             Value2 = HTMLText(dsTextBlock.Tables[0].Rows[0]["TagValue"].ToString());
                         }


                         incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[0]["sFinYear"].ToString(), Value1, ref writer, "0", "", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                         incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[1]["sFinYear"].ToString(), Value2, ref writer, "0", "", dsFormType.Tables[0].Rows[i]["nID"].ToString());

                     }
                     else
                     {

                         // The exact "Monetary" type is written as 0 for a year that is empty when
                         // the other year has a value, so both years appear. If both years are
                         // empty, both are skipped. Because the comparison is case-sensitive,
                         // "MonetaryNotNegative" fields take the plain branch, where an empty year
                         // is dropped.
                         if (dsFormType.Tables[0].Rows[i]["DataType"].ToString() == "Monetary")
                         {
                             if (ds.Tables[0].Rows[0][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "" && ds.Tables[0].Rows[1][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "")
                             {
                                 Value1 = "";
                                 Value2 = "";
                             }
                             else
                             {

                                 Value1 = ds.Tables[0].Rows[0][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                 Value2 = ds.Tables[0].Rows[1][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                 if (Value1 == "")
                                 { Value1 = "0"; }
                                 if (Value2 == "")
                                 { Value2 = "0"; }
                             }
                         }
                         else
                         {
                             Value1 = ds.Tables[0].Rows[0][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                             Value2 = ds.Tables[0].Rows[1][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                         }


                         incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[0]["sFinYear"].ToString(), Value1, ref writer, "0", "", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                         incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[1]["sFinYear"].ToString(), Value2, ref writer, "0", "", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                     }
                 }
             }

         }
     }

        #region SetDimensionNames
        /// <summary>
        /// Starts a fresh table of written context IDs for this report. AddRowDimension reads it,
        /// so it must run before the first dimensional context.
        /// </summary>
        void SetDimensionTable()
        {
            Hashtable hst = new Hashtable();
            dtDimension = new DataTable();
            dtDimension.Columns.Add("Name", typeof(string));
        }
        DataTable dtDimension;
        /// <summary>
        /// Returns true and records the ID the first time a context ID is seen, and false after
        /// that. Callers write a context only on true, so no context ID is written twice in one
        /// file.
        /// </summary>
        protected bool AddRowDimension(string sName)
        {

            DataRow[] dr = dtDimension.Select("Name='" + sName + "'");
            if (dr.Length == 0)
            {
                DataRow drInt = dtDimension.NewRow();
                drInt["Name"] = sName;
                dtDimension.Rows.Add(drInt);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Footnotes collected while facts are written. href holds the fact's counter value and
        /// Defail holds the footnote text.
        /// </summary>
        private DataTable dtFootNoteNew;

        /// <summary>
        /// Comma-joined axis names and member values from the last MakeContext call, read by
        /// CheckNotAll. DataWriteFromTupleTableSY clears them when it starts a table. FormNameList
        /// selects which exclusion table CheckNotAll applies.
        /// </summary>
        string AxisList = "";
        string MemberList = "";
        string FormNameList = "";
        /// <summary>
        /// Builds the axis-and-member part of a context ID from axis rows 1 onward; row 0 is
        /// skipped. The pairs are joined with no separator: axes "AAxis" and "BAxis" with values
        /// "XMember" and "YMember" give "AAxis_XMemberBAxis_YMember". It also records the same
        /// pairs for CheckNotAll.
        /// </summary>
        protected string MakeContext(DataTable AxisTable, DataSet dsRecord, int j)
        {
            string Context = "";
            AxisList = "";
            MemberList = "";
            for (int i = 1; i < AxisTable.Rows.Count; i++)
            {
                Context += AxisTable.Rows[i][0].ToString() + "_" + dsRecord.Tables[0].Rows[j][AxisTable.Rows[i][0].ToString()].ToString();
                AxisList = AxisList + AxisTable.Rows[i][0].ToString() + ",";
                MemberList = MemberList + dsRecord.Tables[0].Rows[j][AxisTable.Rows[i][0].ToString()].ToString() + ",";
            }
            return Context;
        }
    #region SetCheckToReport
    /// <summary>
    /// Returns true when a field is to be left out for the current axis and member values. Under
    /// form "201101", on the intangible carrying-amount axis, the listed amortisation and
    /// impairment fields are excluded under the gross member, and the listed addition fields under
    /// the accumulated member. Form "201001" does the same for the tangible fields. Every pairing
    /// of recorded axis and member is tried, not only matching positions.
    /// </summary>
    bool CheckNotAll(string FieldName)
    {
        string[] sAxisName = AxisList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        string[] sMemberName = MemberList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

        for (int k = 0; k < sAxisName.Length; k++)
        {
            for (int i = 0; i < sMemberName.Length; i++)
            {
                switch (FormNameList)
                {
                    case "201101":
                        if (sAxisName[k].ToString() == "CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis")
                        {
                            if (sMemberName[i].ToString() == "GrossCarryingAmountMember")
                            {
                                switch (FieldName)
                                {
                                    case "AmortizationIntangibleAssets":
                                    case "ImpairmentLossRecognisedInProfitOrLossIntangibleAssets":
                                    case "ReversalOfImpairmentLossRecognisedInProfitOrLossIntangibleAssets":
                                        
                                        return true;
                                        break;
                                }
                            }
                            else if (sMemberName[i].ToString() == "AccumulatedAmortizationAndImpairmentMember")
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
                                        break;
                                }
                            }
                        }
                        break;


                    case "201001":
                        if (sAxisName[k].ToString() == "CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis")
                        {
                            if (sMemberName[i].ToString() == "GrossCarryingAmountMember")
                            {
                                switch (FieldName)
                                {
                                    case "DepreciationTangibleAssets":
                                    case "ImpairmentLossRecognisedInProfitOrLossTangibleAssets":
                                    case "ReversalOfImpairmentLossRecognisedInProfitOrLossTangibleAssets":
                                        return true;
                                        break;
                                }

                            }
                            else if (sMemberName[i].ToString() == "AccumulatedDepreciationAndImpairmentMember")
                            {
                                switch (FieldName)
                                {
                                    case "AdditionsOtherThanThroughBusinessCombinationsTangibleAssets":
                                    case "AcquisitionsThroughBusinessCombinationsTangibleAssets":
                                    case "RevaluationIncreaseDecreaseTangibleAssets":
                                    case "IncreaseDecreaseThroughNetExchangeDifferencesTangibleAssets":
                                        return true;
                                        break;
                                }
                            }

                        }
                        break;
                }
            }

        }

        return false;
    }
    #endregion

    #endregion

    /// <summary>
    /// Looks up a member name among the form's detail rows and returns the namespace prefix of the
    /// first match by control order. It returns "" when there is none, and callers then fall back
    /// to the axis's own prefix.
    /// </summary>
    protected string getprefix(string tagName, string FormName)
    {
        DataSet ds = objMain.GetDataSet("select * from tblcaformdetail WHERE formnameid='" + SqlText(FormName) + "' and name='" + SqlText(tagName) + "' order by controlid");
        if (ds.Tables[0].Rows.Count > 0)
        {
            return ds.Tables[0].Rows[0]["NSPrefix"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Overload that reads from the table itself, with no view.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        DataWriteFromTupleTableSY(TableName, "", FormName, ClientId, uCompID, ref id, ref writer, YearShow);
    }

    /// <summary>
    /// Overload with no typed dimension values, so contexts are built from the record's explicit
    /// axis members.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string ViewName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        DataWriteFromTupleTableSY(TableName, ViewName, FormName, ClientId, uCompID, ref id, ref writer, YearShow, "", "", "");
    }

     /// <summary>
     /// Writes a grid table: for each record it creates a start context, and a second context for
     /// the other period type when needed, then writes every reportable field into the right one.
     /// For one group form it also recurses into the child tables of each group. Typed axes take
     /// their values from ProductCode, NameOfRelatedParty and the product identification argument.
     /// Context IDs include the record's year, so current and previous records get separate
     /// contexts.
     /// </summary>
     protected void DataWriteFromTupleTableSY(string TableName, string ViewName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow, string ProductCode, string NameOfRelatedParty, string IdentificationDetailsForProductOrActivity)
     {
         // Counter for facts that must not get an id. It stays at -1, so incaPrint neither writes
         // an id nor advances the shared counter.
         long oIDNew = -1;
         string sIsConsolidate = "0";
         if (Session["IsConsolidated"] != null)
         {
             sIsConsolidate = Session["IsConsolidated"].ToString();
         }

         // Rows come newest year first, and the view is used in place of the table when a view
         // name is given. The consolidation flag comes from the session here, unlike
         // DataWriteFromTable, which fixes it to "0".
         DataSet ds = objMain.GetDataSet("select * from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + sIsConsolidate + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc");
         AxisList = "";
         MemberList = "";
         if (ds.Tables[0].Rows.Count > 0)
         {
             // Reportable fields only: members, axes, abstract elements and hidden fields are left
             // out, along with the optional ParentChildList exclusion, ordered by nID.
             DataSet dsFormType = objMain.GetDataSet("SELECT FD.* FROM tblcaFormDetail FD INNER JOIN tblcaFormMAster FM ON FD.FormNAmeID = FM.FormNumber WHERE FD.FormNAmeID='" + FormName + "' and FM.InsertTableName='" + TableName + "' and Datatype<>'Member' and ElementType <>'AxisTyped'  and ElementType <>'Axis' and displayinreport=1 and (ElementType<>'Abstract' AND NOT (Abstract = 1 AND DataType = 'na')) " + ParentChildList.Replace("a.", "") + " ORDER BY nID ASC");
             // A form with no reportable fields writes nothing, not even contexts.
             if (dsFormType.Tables[0].Rows.Count == 0)
             {
                 return;
             }
             for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
             {

                 // YIndicatorEnd starts as two spaces, whose first character matches no period
                 // initial. Until a second context is built, every fact therefore goes to the
                 // start context.
                 string YIndicatorStart = "";
                 string YIndicatorEnd = "  ";
                 string DomainElementName = "  ";
                 // These forms use a typed axis. Their contexts carry one typed member whose value
                 // comes from the product code or the axis label, instead of explicit members.
                 if (FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "100351" || FormName == "100301" || FormName == "1003611" || FormName == "1003621" || FormName == "200301" || FormName == "2004011" || FormName == "2004021")
                 {
                     // The start context takes the first field's period initial and the record's
                     // first four year digits: "duration" and "2013-2014" give "D_2013".
                     YIndicatorStart = dsFormType.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + ds.Tables[0].Rows[j]["sFinYear"].ToString().Substring(0, 4);

                     DataTable dtAxis = objMain.GetDataTable("SELECT Name,NSPrefix,Label FROM tblcaFormDetail FD WHERE FD.FormNAmeID='" + FormName + "' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                     if (FormName == "100321")
                     {
                         // For this group form the product code is the upper-cased group name plus
                         // "DOMAIN" and the row number. "Steel bars" in row 0 gives "STEEL
                         // BARSDOMAIN1", and spaces and punctuation are then stripped, giving
                         // "STEELBARSDOMAIN1".
                         ProductCode = ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper() + "DOMAIN" + (j + 1).ToString();
                         YIndicatorStart = YIndicatorStart + "_" + System.Text.RegularExpressions.Regex.Replace(ProductCode.Replace(" ", ""), "[`~!@#$%^&*()\\-+\\\\=|\\]{[};:'\",<.>/?]", "");
                     }
                     else if (ProductCode != "")
                     {
                         YIndicatorStart = YIndicatorStart + "_" + System.Text.RegularExpressions.Regex.Replace(ProductCode.Replace(" ", ""), "[`~!@#$%^&*()\\-+\\\\=|\\]{[};:'\",<.>/?]", "");
                     }
                     else
                     {
                         // Without a product code the ID uses the axis name, its domain and the
                         // row number. "NameOfRelatedPartyAxis" in row 0 gives
                         // "D_2013_NameOfRelatedPartyAxisin-cost-par:NameofRelatedPartyDomain1",
                         // and the colon then becomes '_'.
                         YIndicatorStart = YIndicatorStart + "_" + dtAxis.Rows[1][0].ToString() + GetDomain(dtAxis.Rows[1][0].ToString()) + (j + 1).ToString();
                     }
                     YIndicatorStart = YIndicatorStart.Replace(":","_");
                     // Passing the opposite letter makes IsUsed check the fields of the start
                     // context's own period type. A context is written only if one of them has a
                     // value and the ID has not been written yet.
                     if (IsUsed(dsFormType, ds, FormName, YIndicatorStart.StartsWith("D") == true ? "I" : "D", j) == true)
                     {
                         if (AddRowDimension(YIndicatorStart))
                         {
                             writer.WriteStartElement("xbrli:context");
                             writer.WriteAttributeString("id", YIndicatorStart);
                             writer.WriteStartElement("xbrli:entity");
                             writer.WriteStartElement("xbrli:identifier");
                             writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                             writer.WriteValue(CIN);
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                             writer.WriteStartElement("xbrli:period");
                             if (YIndicatorStart.ToUpper().Substring(0, 1) == "I")
                             {
                                 // Records from the session year use the current period dates, and
                                 // previous-year records use the previous ones.
                                 if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                                 if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                             writer.WriteAttributeString("dimension", dtAxis.Rows[1][1].ToString() + ":" + dtAxis.Rows[1][0].ToString());
                             writer.WriteStartElement(GetDomain(dtAxis.Rows[1][0].ToString()));
                             // The typed value is the product code when one is set. Otherwise it
                             // is the axis label without "[axis]" plus the row number, so a label
                             // "Name of party [axis]" in row 0 gives "Name of party 1".
                             if (ProductCode != "")
                             {
                                 writer.WriteValue(ProductCode);
                             }
                             else
                             {
                                 writer.WriteValue(ProductCode + dtAxis.Rows[1][2].ToString().Replace("[axis]", "") + (j + 1).ToString());
                             }
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                         }
                     }
                     else
                     {
                     }
                     // Finds the first field of the other period type and writes one context for
                     // it. The loop stops if no field of that type has a value, or if the context
                     // ID was already written.
                     for (int i = 0; i < dsFormType.Tables[0].Rows.Count; i++)
                     {
                         if (dsFormType.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) != YIndicatorStart.ToUpper().Substring(0, 1))
                         {
                             if (IsUsed(dsFormType, ds, FormName, YIndicatorStart, j) == false)
                             {
                                 break;
                             }

                             YIndicatorEnd = dsFormType.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + ds.Tables[0].Rows[j]["sFinYear"].ToString().Substring(0, 4);
                             dtAxis = objMain.GetDataTable("SELECT Name,NSPrefix,Label FROM tblcaFormDetail FD WHERE FD.FormNAmeID='" + FormName + "' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                             // The second context ID adds the cleaned product code, axis name,
                             // domain and row number to the period initial and year.
                             YIndicatorEnd = YIndicatorEnd + "_" + System.Text.RegularExpressions.Regex.Replace(ProductCode.Replace(" ", ""), "[`~!@#$%^&*()\\-+\\\\=|\\]{[};:'\",<.>/?]", "") + dtAxis.Rows[1][0].ToString() + GetDomain(dtAxis.Rows[1][0].ToString()) + (j + 1).ToString();
                             YIndicatorEnd = YIndicatorEnd.Replace(":", "_");
                             if (AddRowDimension(YIndicatorEnd) == false)
                             {
                                 break;

                             }
                             writer.WriteStartElement("xbrli:context");
                             writer.WriteAttributeString("id", YIndicatorEnd);
                             writer.WriteStartElement("xbrli:entity");
                             writer.WriteStartElement("xbrli:identifier");
                             writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                             writer.WriteValue(CIN);
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                             writer.WriteStartElement("xbrli:period");
                             if (YIndicatorEnd.ToUpper().Substring(0, 1) == "I")
                             {
                                 if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                                 if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                             writer.WriteAttributeString("dimension", dtAxis.Rows[1][1].ToString() + ":" + dtAxis.Rows[1][0].ToString());
                             writer.WriteStartElement(GetDomain(dtAxis.Rows[1][0].ToString()));
                             // The typed value is built from the product code, the axis label
                             // without "[axis]" and the row number, even when a product code is
                             // set.
                             writer.WriteValue(ProductCode + dtAxis.Rows[1][2].ToString().Replace("[axis]", "") + (j + 1).ToString());
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                             writer.WriteEndElement();
                             break;
                         }
                     }
                 }
                 else
                 {
                         // For the other forms the context ID is the period initial, the year, the
                         // upper-cased cleaned product code and MakeContext's axis-member pairs.
                         // With axis "AAxis" at member "XMember", year "2013-2014" and no product
                         // code, the ID is "D_2013_AAxis_XMember".
                         YIndicatorStart = dsFormType.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + ds.Tables[0].Rows[j]["sFinYear"].ToString().Substring(0, 4);
                         DataTable dtAxis = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblcaFormDetail FD WHERE FD.FormNAmeID=" + FormName + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                         YIndicatorStart = YIndicatorStart + "_" + System.Text.RegularExpressions.Regex.Replace(ProductCode.Replace(" ", ""), "[`~!@#$%^&*()\\-+\\\\=|\\]{[};:'\",<.>/?]", "").ToUpper() + MakeContext(dtAxis, ds, j);

                         if (IsUsed(dsFormType, ds, FormName, YIndicatorStart.StartsWith("D") == true ? "I" : "D", j) == true)
                         {
                             if (AddRowDimension(YIndicatorStart))
                             {
                                 writer.WriteStartElement("xbrli:context");
                                 writer.WriteAttributeString("id", YIndicatorStart);
                                 writer.WriteStartElement("xbrli:entity");
                                 writer.WriteStartElement("xbrli:identifier");
                                 writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                 writer.WriteValue(CIN);
                                 writer.WriteEndElement();
                                 writer.WriteEndElement();
                                 writer.WriteStartElement("xbrli:period");
                                 if (YIndicatorStart.ToUpper().Substring(0, 1) == "I")
                                 {
                                     if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                                     if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                                 // Three named axes get typed members from the passed-in values,
                                 // and every other axis gets an explicit member taken from the
                                 // record's column of the same name.
                                 for (int k = 1; k < dtAxis.Rows.Count; k++)
                                 {

                                     if (dtAxis.Rows[k][0].ToString() == "IdentificationOfProductOrActivityGroupAxis")
                                     {
                                         writer.WriteStartElement("xbrdi:typedMember");
                                         writer.WriteAttributeString("dimension", dtAxis.Rows[k][1].ToString() + ":" + dtAxis.Rows[k][0].ToString());
                                         writer.WriteStartElement(GetDomain(dtAxis.Rows[k][0].ToString()));
                                         writer.WriteValue(ProductCode);
                                         writer.WriteEndElement();
                                         writer.WriteEndElement();
                                     }
                                     else if (dtAxis.Rows[k][0].ToString() == "NameOfRelatedPartyAxis")
                                     {
                                         writer.WriteStartElement("xbrdi:typedMember");
                                         writer.WriteAttributeString("dimension", dtAxis.Rows[k][1].ToString() + ":" + dtAxis.Rows[k][0].ToString());
                                         writer.WriteStartElement(GetDomain(dtAxis.Rows[k][0].ToString()));
                                         writer.WriteValue(NameOfRelatedParty.ToUpper());
                                         writer.WriteEndElement();
                                         writer.WriteEndElement();
                                     }
                                     else if (dtAxis.Rows[k][0].ToString() == "IdentificationDetailsForProductOrActivityAxis")
                                     {
                                         writer.WriteStartElement("xbrdi:typedMember");
                                         writer.WriteAttributeString("dimension", dtAxis.Rows[k][1].ToString() + ":" + dtAxis.Rows[k][0].ToString());
                                         writer.WriteStartElement(GetDomain(dtAxis.Rows[k][0].ToString()));
                                         writer.WriteValue(IdentificationDetailsForProductOrActivity.ToUpper());
                                         writer.WriteEndElement();
                                         writer.WriteEndElement();
                                     }
                                     else
                                     {
                                         writer.WriteStartElement("xbrdi:explicitMember");
                                         writer.WriteAttributeString("dimension", dtAxis.Rows[k][1].ToString() + ":" + dtAxis.Rows[k][0].ToString());
                                         // The member's prefix is looked up by name. When none is
                                         // found the axis's prefix is used, so member "XMember" on
                                         // an axis with prefix "in-cost" is written as
                                         // "in-cost:XMember".
                                         string sprefix = getprefix(ds.Tables[0].Rows[j][dtAxis.Rows[k][0].ToString()].ToString(), FormName);
                                         if (sprefix == "")
                                         {
                                             sprefix = dtAxis.Rows[k][1].ToString();
                                         }
                                         writer.WriteValue(sprefix + ":" + ds.Tables[0].Rows[j][dtAxis.Rows[k][0].ToString()].ToString());
                                         writer.WriteEndElement();
                                     }
                                 }

                                 writer.WriteEndElement();
                                 writer.WriteEndElement();
                             }
                         }
                         else
                         {
                         }
                         // Builds the second context for the other period type, as in the typed
                         // branch, with the explicit members repeated.
                         for (int i = 0; i < dsFormType.Tables[0].Rows.Count; i++)
                         {
                             if (dsFormType.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) != YIndicatorStart.ToUpper().Substring(0, 1))
                             {
                                 if (IsUsed(dsFormType, ds, FormName, YIndicatorStart, j) == false)
                                 {
                                     break;
                                 }
                                 
                                 YIndicatorEnd = dsFormType.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + ds.Tables[0].Rows[j]["sFinYear"].ToString().Substring(0, 4);
                                 dtAxis = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblcaFormDetail FD WHERE FD.FormNAmeID=" + FormName + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                 YIndicatorEnd = YIndicatorEnd + "_" + MakeContext(dtAxis, ds, j);
                                 if (AddRowDimension(YIndicatorEnd) == false)
                                 {
                                     break;

                                 }
                                 writer.WriteStartElement("xbrli:context");
                                 writer.WriteAttributeString("id", YIndicatorEnd);
                                 writer.WriteStartElement("xbrli:entity");
                                 writer.WriteStartElement("xbrli:identifier");
                                 writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                 writer.WriteValue(CIN);
                                 writer.WriteEndElement();
                                 writer.WriteEndElement();
                                 writer.WriteStartElement("xbrli:period");
                                 if (YIndicatorEnd.ToUpper().Substring(0, 1) == "I")
                                 {
                                     if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                                     if (Session["FinYear"].ToString() == ds.Tables[0].Rows[j]["sFinYear"].ToString())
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
                                 for (int k = 1; k < dtAxis.Rows.Count; k++)
                                 {

                                     writer.WriteStartElement("xbrdi:explicitMember");
                                     writer.WriteAttributeString("dimension", dtAxis.Rows[k][1].ToString() + ":" + dtAxis.Rows[k][0].ToString());
                                     string sprefix = getprefix(ds.Tables[0].Rows[j][dtAxis.Rows[k][0].ToString()].ToString(), FormName);
                                     if (sprefix == "")
                                     {
                                         sprefix = dtAxis.Rows[k][1].ToString();
                                     }
                                     writer.WriteValue(sprefix + ":" + ds.Tables[0].Rows[j][dtAxis.Rows[k][0].ToString()].ToString());
                                     writer.WriteEndElement();
                                 }
                                 writer.WriteEndElement();
                                 writer.WriteEndElement();
                                 break;
                             }
                         }
                 }
                 // Writes the record's facts once its contexts exist. Each field goes to the start
                 // context, unless its period initial matches the second context's.
                 for (int i = 0; i < dsFormType.Tables[0].Rows.Count; i++)
                 {
                     if (dsFormType.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                     {
                         Hashtable hst = new Hashtable();
                         hst.Clear();
                         hst.Add("Action", "GetCATextBlockDetail");
                         hst.Add("uCompID", Session["CompID"].ToString());
                         hst.Add("nClientId", Session["ClientId"].ToString());
                         hst.Add("sFinYear", ds.Tables[0].Rows[j]["sFinYear"].ToString());
                         hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                         hst.Add("FormId", FormName);
                         hst.Add("TagId", dsFormType.Tables[0].Rows[i]["nID"].ToString());
                         // nPID ties the text block to this grid record rather than to the form as
                         // a whole.
                         hst.Add("nPID", ds.Tables[0].Rows[j]["nId"].ToString());
                        
                         DataSet dsTextBlock = objMain.GetDataSet("spcaTextBlock", CommandType.StoredProcedure, hst);
                         if (dsTextBlock.Tables[0].Rows.Count > 0)
                         {
                             string Value = HTMLText(dsTextBlock.Tables[0].Rows[0]["TagValue"].ToString());

                             // A field whose period initial differs from the second context's goes
                             // to the start context, which also covers the case where no second
                             // context was built.
                             if (dsFormType.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) != YIndicatorEnd.ToUpper().Substring(0, 1))
                             {
                                 incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref oIDNew, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[j]["sFinYear"].ToString(), Value, ref writer, ds.Tables[0].Rows[j]["nId"].ToString(), YIndicatorStart, dsFormType.Tables[0].Rows[i]["nID"].ToString());
                             }
                             else
                             {
                                 incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref oIDNew, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[j]["sFinYear"].ToString(), Value, ref writer, ds.Tables[0].Rows[j]["nId"].ToString(), YIndicatorEnd, dsFormType.Tables[0].Rows[i]["nID"].ToString());
                             }
                             // Text-block facts are written with the -1 counter, so they carry no
                             // id, and the counter is reset for the next field.
                             oIDNew = -1;
                         }
                     }
                     else if (dsFormType.Tables[0].Rows[i]["Name"].ToString() + "P" == dsFormType.Tables[0].Rows[i]["FieldName"].ToString())
                     {

                         // "P" fields are written only for records whose year starts with 2010.
                         // Unless a second context already exists, they go into an opening-balance
                         // instant context such as "I_Op_2010_AAxis_XMember".
                         if (ds.Tables[0].Rows[j]["sFinYear"].ToString().Substring(0, 4) == "2010")
                         {
                             if (YIndicatorEnd == "  ")
                             {
                                 YIndicatorEnd = dsFormType.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_Op_" + ds.Tables[0].Rows[j]["sFinYear"].ToString().Substring(0, 4);
                                 DataTable dtAxis = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblcaFormDetail FD WHERE FD.FormNAmeID=" + FormName + " and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                 YIndicatorEnd = YIndicatorEnd + "_" + MakeContext(dtAxis, ds, j);
                                 // The IsPre flag limits the check to "P" fields of the context's
                                 // own period type.
                                 if (IsUsed(dsFormType, ds, FormName, YIndicatorEnd.StartsWith("D") == true ? "I" : "D", j, true) == true)
                                 {
                                     if (AddRowDimension(YIndicatorEnd))
                                     {
                                         writer.WriteStartElement("xbrli:context");
                                         writer.WriteAttributeString("id", YIndicatorEnd);
                                         writer.WriteStartElement("xbrli:entity");
                                         writer.WriteStartElement("xbrli:identifier");
                                         writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                         writer.WriteValue(CIN);
                                         writer.WriteEndElement();
                                         writer.WriteEndElement();
                                         writer.WriteStartElement("xbrli:period");
                                         // The opening instant is the day before the previous
                                         // year's start date.
                                         writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
                                         writer.WriteEndElement();
                                         writer.WriteStartElement("xbrli:scenario");
                                         for (int k = 1; k < dtAxis.Rows.Count; k++)
                                         {
                                             writer.WriteStartElement("xbrdi:explicitMember");
                                             writer.WriteAttributeString("dimension", dtAxis.Rows[k][1].ToString() + ":" + dtAxis.Rows[k][0].ToString());
                                             string sprefix = getprefix(ds.Tables[0].Rows[j][dtAxis.Rows[k][0].ToString()].ToString(), FormName);
                                             if (sprefix == "")
                                             {
                                                 sprefix = dtAxis.Rows[k][1].ToString();
                                             }

                                             writer.WriteValue(sprefix + ":" + ds.Tables[0].Rows[j][dtAxis.Rows[k][0].ToString()].ToString());
                                             writer.WriteEndElement();
                                         }
                                         writer.WriteEndElement();
                                         writer.WriteEndElement();
                                     }
                                 }
                             }

                             // Failures such as a missing column are swallowed so the remaining
                             // fields are still written.
                             try
                             {
                                 incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[j]["sFinYear"].ToString(), ds.Tables[0].Rows[j][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString(), ref writer, ds.Tables[0].Rows[j]["nId"].ToString(), YIndicatorEnd, dsFormType.Tables[0].Rows[i]["nID"].ToString());
                             }
                             catch { }
                             oIDNew = -1;
                         }
                     }
                     else
                     {

                         // Ordinary fields go to the start context when their period initial
                         // differs from the second context's, and to the second context otherwise.
                         // They use the shared counter, so they get IDs and can carry footnotes.
                         if (dsFormType.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) != YIndicatorEnd.ToUpper().Substring(0, 1))
                         {
                             try
                             {
                                 incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[j]["sFinYear"].ToString(), ds.Tables[0].Rows[j][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString(), ref writer, ds.Tables[0].Rows[j]["nId"].ToString(), YIndicatorStart, dsFormType.Tables[0].Rows[i]["nID"].ToString());
                             }
                             catch { }
                         }
                         else
                         {
                             try
                             {
                                 incaPrint(dsFormType.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormType.Tables[0].Rows[i]["Name"].ToString(), ref id, (dsFormType.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormType.Tables[0].Rows[i]["DataType"].ToString()), dsFormType.Tables[0].Rows[i]["PeriodType"].ToString(), ds.Tables[0].Rows[j]["sFinYear"].ToString(), ds.Tables[0].Rows[j][dsFormType.Tables[0].Rows[i]["FieldName"].ToString()].ToString(), ref writer, ds.Tables[0].Rows[j]["nId"].ToString(), YIndicatorEnd, dsFormType.Tables[0].Rows[i]["nID"].ToString());
                             }
                             catch { }
                         }
                         oIDNew = -1;
                     }
                 }
                 // For the group form, each group's child tables are written right after the
                 // group's own facts. The same DOMAIN value is passed as the product code, so the
                 // child contexts share the group's typed member.
                 if (FormName == "100321")
                 {
                     string sFinYear = " (sFinYear='" + Session["FinYear"].ToString() + "')";
                     string FinYear = "";
                     // When the record reports previous-year figures, the children read both
                     // years, and the group's name and code are also written for the previous
                     // year.
                     if (ds.Tables[0].Rows[j]["WhetherPreviousYearFiguresAreReported"].ToString().ToLower() == "true")

                     {
                         sFinYear = " (sFinYear='" + genInfo.getPreviousYear(Session["Finyear"].ToString()) + "' OR sFinYear='" + Session["Finyear"].ToString() + "')";
                         FinYear = genInfo.getPreviousYear(Session["Finyear"].ToString());
                         try
                         {


                             // Rebuilt like the group's own product code, with spaces removed and
                             // punctuation stripped, so the previous-year facts carry the same
                             // domain suffix as the group's contexts.
                             string ProductCodeDom = ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper().Replace(" ", "") + "DOMAIN" + (j+1).ToString();
                               ProductCodeDom= System.Text.RegularExpressions.Regex.Replace(ProductCodeDom.Replace(" ", ""), "[`~!@#$%^&*()\\-+\\\\=|\\]{[};:'\",<.>/?]", "");

                             // The context ID is "D_", the previous year's first four characters,
                             // "_" and the cleaned domain. "83" and "84" are passed as the tag IDs
                             // for the footnote lookup, and the "Element" type writes the value
                             // without units or decimals.
                             incaPrint("in-cost", "NameOfProductOrActivityGroup", ref oIDNew, "Element", "duration", FinYear, ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString(), ref writer, ds.Tables[0].Rows[j]["nId"].ToString(), "D_" + FinYear.Substring(0, 4) + "_" + ProductCodeDom, "83");
                             incaPrint("in-cost", "ProductOrActivityGroupCode", ref oIDNew, "Element", "duration", FinYear, ds.Tables[0].Rows[j]["ProductOrActivityGroupCode"].ToString(), ref writer, ds.Tables[0].Rows[j]["nId"].ToString(), "D_" + FinYear.Substring(0, 4) + "_" + ProductCodeDom, "84");

                         }
                         catch { }
                     }

                     // Child rows are matched to this group by its code and by
                     // ProductOrActivityGroupCodenID equal to the group record's nId. SqlText
                     // doubles any quotes in the code.
                     DataWriteFromTupleTableSY("tblCA100331", ViewName, "100331", ClientId, uCompID, ref id, ref writer, "( " + sFinYear + " ) and NameOfProductOrActivityGroup='" + SqlText(ds.Tables[0].Rows[j]["productoractivitygroupcode"].ToString()) + "'  and ProductOrActivityGroupCodenID='" + ds.Tables[0].Rows[j]["nId"].ToString() + "' ", ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper() + "DOMAIN" + (j + 1).ToString(), "", "");
                     DataWriteFromTupleTableSY("tblCA1003401", ViewName, "1003401", ClientId, uCompID, ref id, ref writer, "( " + sFinYear + " ) and NameOfProductOrActivityGroup='" + SqlText(ds.Tables[0].Rows[j]["productoractivitygroupcode"].ToString()) + "' and ProductOrActivityGroupCodenID='" + ds.Tables[0].Rows[j]["nId"].ToString() + "'", ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper() + "DOMAIN" + (j + 1).ToString(), "", "");

                     // These children are read through their views but matched on
                     // ProductOrActivityGroupCode rather than NameOfProductOrActivityGroup.
                     DataWriteFromTupleTableSY("tblCA1003411", "vwcatblCA1003411", "1003411", ClientId, uCompID, ref id, ref writer, "( " + sFinYear + " ) and ProductOrActivityGroupCode='" + SqlText(ds.Tables[0].Rows[j]["productoractivitygroupcode"].ToString()) + "' and ProductOrActivityGroupCodenID='" + ds.Tables[0].Rows[j]["nId"].ToString() + "'", ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper() + "DOMAIN" + (j + 1).ToString(), "", "");
                     DataWriteFromTupleTableSY("tblCA1003421", "vwcatblCA1003421", "1003421", ClientId, uCompID, ref id, ref writer, "( " + sFinYear + " ) and ProductOrActivityGroupCode='" + SqlText(ds.Tables[0].Rows[j]["productoractivitygroupcode"].ToString()) + "' and ProductOrActivityGroupCodenID='" + ds.Tables[0].Rows[j]["nId"].ToString() + "'", ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper() + "DOMAIN" + (j + 1).ToString(), "", "");
                     DataWriteFromTupleTableSY("tblCA1003431", "vwcatblCA1003431", "1003431", ClientId, uCompID, ref id, ref writer, "( " + sFinYear + " ) and ProductOrActivityGroupCode='" + SqlText(ds.Tables[0].Rows[j]["productoractivitygroupcode"].ToString()) + "' and ProductOrActivityGroupCodenID='" + ds.Tables[0].Rows[j]["nId"].ToString() + "'", ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper() + "DOMAIN" + (j + 1).ToString(), "", "");


                     DataWriteFromTupleTableSY("tblCA100351", ViewName, "100351", ClientId, uCompID, ref id, ref writer, "( " + sFinYear + " ) and NameOfProductOrActivityGroup='" + SqlText(ds.Tables[0].Rows[j]["productoractivitygroupcode"].ToString()) + "' and ProductOrActivityGroupCodenID='" + ds.Tables[0].Rows[j]["nId"].ToString() + "'", ds.Tables[0].Rows[j]["NameOfProductOrActivityGroup"].ToString().ToUpper() + "DOMAIN" + (j + 1).ToString(), "", "");
                    

                 }
             }

         }
     }
    #endregion
}
