/*
 * Builds an XBRL instance document for the profit-and-loss report of the client, assessment and
 * financial year held in session. The document is written to a per-session file under attachments
 * and then handed to objMain.DownloadTemplate. CreateXMLPLSY reads the general details from
 * tblSYnew400100 joined to the client master view, and includes the prior year only when the
 * incorporation date differs from the start of the reporting period. It writes the root
 * namespaces, the schema reference, contexts, units and general facts, then the form tables listed
 * by a stored procedure (only when registered), then footnotes. Page fields such as the IsWriteI
 * flags, LevelOfRounding, startDate, endDate and CIN are set along the way, and one counter is
 * passed by ref through every writer call.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using System.Text;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
	protected void CreateXMLPLSY(bool ISRegistered)
	{
		// Single quotes are doubled because both ids are pasted into SQL string literals below; a
		// missing session key throws here before any query runs.
		string anIDClient = Session["ClientId"].ToString().Replace("'", "''");
		string anIDAssessment = Session["CompID"].ToString().Replace("'", "''");
		bool dateFlag = false;

		// These are page fields, so all fifteen flags are cleared at the start of each run and no
		// value from an earlier call carries into this one.
		IsWriteI2010 = false;
		IsWriteI2011 = false;
		IsWriteI2012 = false;
		IsWriteI2013 = false;
		IsWriteI2014 = false;
		IsWriteI2015 = false;
		IsWriteI2016 = false;
		IsWriteI2017 = false;
		IsWriteI2018 = false;
		IsWriteI2019 = false;
		IsWriteI2020 = false;
		IsWriteI2021 = false;
		IsWriteI2022 = false;
		IsWriteI2023 = false;
		IsWriteI2024 = false;

		// SQL fragment for the current year only, e.g. session year 2014-15 gives "
		// (sFinYear='2014-15')"; it may be widened to two years further down.
		string FinYear = " (sFinYear='" + Session["FinYear"].ToString().Replace("'", "''") + "')";

		//*** Set Table Heading*****
		SetDimensionTable();

		//for general details
		DataSet theGeneralDS = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId='" + anIDClient + "' AND uCompID='" + anIDAssessment + "' and " + FinYear + "");


		// Without a general-details row for the current year the method returns before any file is
		// created, so nothing is downloaded.
		if (theGeneralDS.Tables[0].Rows.Count == 0)
		{
			return;
		}

		// EOYDate holds the DateOfStartOfReportingPeriod value of the current year, which is
		// compared with the incorporation date below.
		string EOYDate = theGeneralDS.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();


		// Same filter joined to the client master view; the descending sFinYear order is what puts
		// the current year in Rows[0] and, when present, the prior year in Rows[1].
		theGeneralDS = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + anIDClient + "' AND CM.uCompID='" + anIDAssessment + "'  and " + FinYear + " ORDER BY sFinYear desc ");
		if (theGeneralDS.Tables[0].Rows.Count == 0)
		{
			return;
		}

		string IncDate = theGeneralDS.Tables[0].Rows[0]["dDateofIncorporation"].ToString();

		// The two values are compared as text, so they must match exactly. Equal means the company
		// was incorporated at the start of this period, and only the current year is reported.
		dateFlag = (IncDate == EOYDate) ? true : false;

		if (dateFlag == false)
		{
			// Widens the filter to the current year or the year returned by
			// genInfo.getPreviousYear, so the re-query can return a second row for the prior
			// period.
			FinYear = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()).Replace("'", "''") + "' or sFinYear='" + Session["FinYear"].ToString().Replace("'", "''") + "')";

			theGeneralDS = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId='" + anIDClient + "' AND uCompID='" + anIDAssessment + "' and " + FinYear + "");

			// This query joins tblSYnew400100, as the first join did. Every later
			// read of theGeneralDS uses this result, so its column names must match the ones used
			// below.
			theGeneralDS = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + anIDClient + "' AND CM.uCompID='" + anIDAssessment + "'  and " + FinYear + " ORDER BY sFinYear desc ");
		}



		// Called before any fact is written; the footnotes themselves are emitted near the end by
		// DataWriteFromFootNoteTable.
		GetFootNoteDetailFromDatabase(anIDAssessment, anIDClient);

		// LevelOfRounding is a page field taken from the current-year row, Rows[0].
		LevelOfRounding = theGeneralDS.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();

		string CINOfCompany = theGeneralDS.Tables[0].Rows[0]["sCIN"].ToString();

		//***start written xml for instance***
		string yearValue = "";
		string yearValuePre = "";
		// Takes the first four characters of sFinYear and adds one, e.g. "2014-15" gives "2015"
		// and the context id "D2015". A value shorter than four characters or not numeric there
		// throws.
		yearValue = (Convert.ToInt64(theGeneralDS.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4)) + 1).ToString() ; 

		// Read once here and used later to choose between the two cash-flow tables.
		string TypeofCashFlowStatement = theGeneralDS.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
		// Creates the attachments folder under the application root if it does not exist yet.
		string TargetPath = Server.MapPath("~");
		if (!Directory.Exists(TargetPath + "/attachments"))
			Directory.CreateDirectory(TargetPath + "/attachments");
		// Including Session.SessionID in the server-side name keeps files from concurrent sessions
		// for the same CIN and year apart.
		string theFileName = Server.MapPath("../attachments/PL_" + yearValue + "_" + CINOfCompany + Session.SessionID + ".xml");
		XmlTextWriter theInstancedDocumentWritter;
		try
		{
			// If the file cannot be opened for writing, the user is sent to the message page with
			// the AccessPermission id and nothing else is generated.
			theInstancedDocumentWritter = new XmlTextWriter(theFileName, Encoding.UTF8);
		}
		catch
		{
			Response.Redirect("~/forms/Mesage.aspx?MessageId=AccessPermission");
			return;
		}

		// The root element carries every namespace prefix used by the element and attribute names
		// written below, declared as plain attributes.
		theInstancedDocumentWritter.WriteStartDocument();
		theInstancedDocumentWritter.WriteComment("Example Software Ltd. *dalsaNex - " + clsVersion.GetVersionName() + "");
		theInstancedDocumentWritter.WriteStartElement("xbrli:xbrl");

		theInstancedDocumentWritter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
		theInstancedDocumentWritter.WriteAttributeString("xsi:schemaLocation", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd");

		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-ca", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:ref", "http://xbrl.org/2006/ref");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-ci-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap/in-ci-ent");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-ca-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca/in-ca-ent");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-ca-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-roles");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-ca-types", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-types");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-gaap", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-gaap-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap-roles");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-roles");
		theInstancedDocumentWritter.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");

		// The schema reference tells XBRL processors which taxonomy entry point the facts belong
		// to.
		theInstancedDocumentWritter.WriteStartElement("link:schemaRef");
		theInstancedDocumentWritter.WriteAttributeString("xlink:type", "simple");
		theInstancedDocumentWritter.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CnI/in-ci-ent-2012-03-31.xsd");
		theInstancedDocumentWritter.WriteEndElement();

		// yearValuePre is derived from Rows[1] in the same way as yearValue, e.g. "2013-14" gives
		// "2014"; it stays empty when only one row exists.
		if (theGeneralDS.Tables[0].Rows.Count > 1)
		{
			yearValuePre = (Convert.ToInt64(theGeneralDS.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) + 1).ToString();
		}


		//for cf if statement start
		if (dateFlag == false && theGeneralDS.Tables[0].Rows.Count > 1)
		{
			// The prior-year context reads Rows[1] directly. This branch runs only when dateFlag is
			// false and the prior year has a row in the database.
			theInstancedDocumentWritter.WriteStartElement("xbrli:context");
			// Prior-year duration context, e.g. "D2014"; the prior-year general facts below point
			// at this id.
			theInstancedDocumentWritter.WriteAttributeString("id", "D" + yearValuePre);
			theInstancedDocumentWritter.WriteStartElement("xbrli:entity");
			theInstancedDocumentWritter.WriteStartElement("xbrli:identifier");
			theInstancedDocumentWritter.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
			theInstancedDocumentWritter.WriteValue(CINOfCompany);
			theInstancedDocumentWritter.WriteEndElement();
			theInstancedDocumentWritter.WriteEndElement();
			theInstancedDocumentWritter.WriteStartElement("xbrli:period");
			theInstancedDocumentWritter.WriteElementString("xbrli:startDate", XmlDate(theGeneralDS.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
			theInstancedDocumentWritter.WriteElementString("xbrli:endDate", XmlDate(theGeneralDS.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
			theInstancedDocumentWritter.WriteEndElement(); //period
			theInstancedDocumentWritter.WriteEndElement(); //context

			//cf new code
			startDatePre = theGeneralDS.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString();
			endDatePre = theGeneralDS.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString();
			//cf new code
		}
		//for cf if statement end

		theInstancedDocumentWritter.WriteStartElement("xbrli:context");
		// Current-year duration context; every current-year fact written below uses "D" +
		// yearValue as its context reference.
		theInstancedDocumentWritter.WriteAttributeString("id", "D" + yearValue);
		theInstancedDocumentWritter.WriteStartElement("xbrli:entity");
		theInstancedDocumentWritter.WriteStartElement("xbrli:identifier");
		theInstancedDocumentWritter.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
		theInstancedDocumentWritter.WriteValue(CINOfCompany);
		theInstancedDocumentWritter.WriteEndElement();
		theInstancedDocumentWritter.WriteEndElement();
		theInstancedDocumentWritter.WriteStartElement("xbrli:period");
		theInstancedDocumentWritter.WriteElementString("xbrli:startDate", XmlDate(theGeneralDS.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
		theInstancedDocumentWritter.WriteElementString("xbrli:endDate", XmlDate(theGeneralDS.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
		theInstancedDocumentWritter.WriteEndElement();
		theInstancedDocumentWritter.WriteEndElement();

		//cf new code
		startDate = theGeneralDS.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
		// Current-year dates and the CIN are also kept in page fields, next to the prior-year ones
		// set above.
		endDate = theGeneralDS.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
		CIN = CINOfCompany;
		//cf new code

		//ref2
		theInstancedDocumentWritter.WriteStartElement("xbrli:unit");
		// The unit ids written here (INR, INRPerShare, Shares, Pure, DecimalINR, DecimalNo,
		// DecimalQty) are the names numeric facts can refer to; each appears once.
		theInstancedDocumentWritter.WriteAttributeString("id", "INR");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "iso4217:INR");
		theInstancedDocumentWritter.WriteEndElement();

		theInstancedDocumentWritter.WriteStartElement("xbrli:unit");
		// Per-share amounts are expressed as a divide unit, with INR as numerator and shares as
		// denominator.
		theInstancedDocumentWritter.WriteAttributeString("id", "INRPerShare");
		theInstancedDocumentWritter.WriteStartElement("xbrli:divide");
		theInstancedDocumentWritter.WriteStartElement("xbrli:unitNumerator");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "iso4217:INR");
		theInstancedDocumentWritter.WriteEndElement();
		theInstancedDocumentWritter.WriteStartElement("xbrli:unitDenominator");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "xbrli:shares");
		theInstancedDocumentWritter.WriteEndElement();
		theInstancedDocumentWritter.WriteEndElement();
		theInstancedDocumentWritter.WriteEndElement();


		theInstancedDocumentWritter.WriteStartElement("xbrli:unit");
		theInstancedDocumentWritter.WriteAttributeString("id", "Shares");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "xbrli:shares");
		theInstancedDocumentWritter.WriteEndElement();

		theInstancedDocumentWritter.WriteStartElement("xbrli:unit");
		theInstancedDocumentWritter.WriteAttributeString("id", "Pure");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "xbrli:pure");
		theInstancedDocumentWritter.WriteEndElement();

		theInstancedDocumentWritter.WriteStartElement("xbrli:unit");
		theInstancedDocumentWritter.WriteAttributeString("id", "DecimalINR");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "num:INR");
		theInstancedDocumentWritter.WriteEndElement();

		theInstancedDocumentWritter.WriteStartElement("xbrli:unit");
		theInstancedDocumentWritter.WriteAttributeString("id", "DecimalNo");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "num:No.");
		theInstancedDocumentWritter.WriteEndElement();

		theInstancedDocumentWritter.WriteStartElement("xbrli:unit");
		theInstancedDocumentWritter.WriteAttributeString("id", "DecimalQty");
		theInstancedDocumentWritter.WriteElementString("xbrli:measure", "num:Qty");
		theInstancedDocumentWritter.WriteEndElement();
		//ref2 end

		//** write for general details***************
		long intCounter = 0;

		// intCounter starts at zero and is passed by ref to every writer, so its value carries on
		// across all later calls instead of restarting.
		incaPrint("NameOfCompany", ref intCounter, "D" + yearValue,
					theGeneralDS.Tables[0].Rows[0]["sCompanyName"].ToString(), ref theInstancedDocumentWritter);


		incaPrint("CorporateIdentityNumber", ref intCounter, "D" + yearValue,
					CINOfCompany, ref theInstancedDocumentWritter);

		incaPrint("PermanentAccountNumberOfEntity", ref intCounter, "D" + yearValue,
				 theGeneralDS.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref theInstancedDocumentWritter);

		incaPrint("AddressOfRegisteredOfficeOfCompany", ref intCounter, "D" + yearValue,
					theGeneralDS.Tables[0].Rows[0]["FullAddress"].ToString(), ref theInstancedDocumentWritter);

		incaPrint("TypeOfIndustry", ref intCounter, "D" + yearValue,
				 theGeneralDS.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref theInstancedDocumentWritter);

		incaPrint("PeriodCoveredByFinancialStatements", ref intCounter, "D" + yearValue,
				theGeneralDS.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref theInstancedDocumentWritter);

		// Dates go through XmlDate before being written, in the same way as the context start and
		// end dates above.
		incaPrint("DateOfStartOfReportingPeriod", ref intCounter, "D" + yearValue,
				XmlDate(theGeneralDS.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref theInstancedDocumentWritter);

		incaPrint("DateOfEndOfReportingPeriod", ref intCounter, "D" + yearValue,
				XmlDate(theGeneralDS.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref theInstancedDocumentWritter);

		// Only the session value "0" counts as standalone; any other value, not only "1", is
		// reported as consolidated.
		incaPrint("NatureOfReportStandaloneConsolidated", ref intCounter, "D" + yearValue,
				((Session["IsConsolidated"].ToString() == "0") ? "Standalone" : "Consolidated"), ref theInstancedDocumentWritter);

		// The report content and currency are fixed strings, not read from the database.
		incaPrint("ContentOfReport", ref intCounter, "D" + yearValue,
				"Statement of Profit & Loss", ref theInstancedDocumentWritter);

		incaPrint("DescriptionOfPresentationCurrency", ref intCounter, "D" + yearValue,
				"INR", ref theInstancedDocumentWritter);

		incaPrint("LevelOfRoundingUsedInFinancialStatements", ref intCounter, "D" + yearValue,
				theGeneralDS.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref theInstancedDocumentWritter);
		//**for consolidated**

		if (Session["IsConsolidated"].ToString() == "0")
		{
			// Board-meeting date and product-category facts are written for standalone reports
			// only.
			incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref intCounter, "D" + yearValue,
					 XmlDate(theGeneralDS.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref theInstancedDocumentWritter);

			incaPrint("DescriptionOfPrincipalProductOrServicesCategory", ref intCounter, "D" + yearValue,
					theGeneralDS.Tables[0].Rows[0]["DescriptionOfPrincipalProductOrServicesCategory"].ToString(), ref theInstancedDocumentWritter);

			incaPrint("TotalNumberOfProductOrServiceCategory", ref intCounter, "D" + yearValue,
					theGeneralDS.Tables[0].Rows[0]["TotalNumberOfProductOrServiceCategory"].ToString(), ref theInstancedDocumentWritter);
		}
		//for pre year
		if (theGeneralDS.Tables[0].Rows.Count > 1)
		{
			// Prior-year period facts are written whenever a second row exists, against the "D" +
			// yearValuePre context.
			incaPrint("PeriodCoveredByFinancialStatements", ref intCounter, "D" + yearValuePre,
				theGeneralDS.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref theInstancedDocumentWritter);

			incaPrint("DateOfStartOfReportingPeriod", ref intCounter, "D" + yearValuePre,
				XmlDate(theGeneralDS.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref theInstancedDocumentWritter);

			incaPrint("DateOfEndOfReportingPeriod", ref intCounter, "D" + yearValuePre,
					XmlDate(theGeneralDS.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref theInstancedDocumentWritter);
		}
		//***End general detail**********************************


		//***start  metadata*******************************************
		if (Session["IsConsolidated"].ToString() == "0" )
		{
			// The metadata tuple table is written for standalone reports only. It is also skipped
			// in the form loop below, so it can never be written twice.
			DataWriteFromTupleTableSY("tblSYnew400101", "400101", anIDClient, anIDAssessment,
									  ref intCounter, ref theInstancedDocumentWritter, FinYear);
		}
		//***end  metadata*******************************************

		if (ISRegistered == false)
		{
			// An unregistered run writes only this comment in place of form data. Footnotes and
			// document closing still follow, so the file is still well-formed XML and is still
			// downloaded.
			theInstancedDocumentWritter.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");

		}
		else
		{
			Hashtable arguments;
			DataSet dsFormType;
			int i;
			DataSet dsFormName;
			int j;

			arguments = new Hashtable();
			arguments.Clear();
			arguments.Add("Action", "GetSYFormListCustom1415");
			arguments.Add("ReportType", "PL");
			// new Guid throws FormatException if the session CompID is not in a GUID format.
			arguments.Add("CompId", new Guid(Session["CompID"].ToString()));
			arguments.Add("ClientId", Session["ClientId"].ToString());
			arguments.Add("FinYear", Session["FinYear"].ToString());
			arguments.Add("IsConsolidated", Session["IsConsolidated"].ToString());

			//Get Available form list
			dsFormType = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, arguments);

			if (dsFormType.Tables[0].Rows.Count > 0)
			{
				for (i = 0; i <= dsFormType.Tables[0].Rows.Count - 1; i++)
				{

					// The general-details and metadata tables were already written above and are
					// skipped here to avoid duplicate facts.
					if (dsFormType.Tables[0].Rows[i]["TableName"].ToString() != "tblSYnew400100" &&
						dsFormType.Tables[0].Rows[i]["TableName"].ToString() != "tblSYnew400101")
					{
						if (dsFormType.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" ||
							dsFormType.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400")
						{
							// Only one cash-flow table is written. "Direct Method" in any letter
							// case selects tblsynew100300; any other value, including empty,
							// selects tblsynew100400.
							if (dsFormType.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" && TypeofCashFlowStatement.ToLower() == "direct method")
							{
								DataWriteFromTable(dsFormType.Tables[0].Rows[i]["TableName"].ToString(), dsFormType.Tables[0].Rows[i]["FormID"].ToString(), anIDClient, anIDAssessment,
										  ref intCounter, ref theInstancedDocumentWritter, FinYear);
							}
							else if (dsFormType.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400" && TypeofCashFlowStatement.ToLower() != "direct method")
							{
								DataWriteFromTable(dsFormType.Tables[0].Rows[i]["TableName"].ToString(), dsFormType.Tables[0].Rows[i]["FormID"].ToString(), anIDClient, anIDAssessment,
										  ref intCounter, ref theInstancedDocumentWritter, FinYear);
							}
						}
						else
						{

							DataWriteFromTable(dsFormType.Tables[0].Rows[i]["TableName"].ToString(), dsFormType.Tables[0].Rows[i]["FormID"].ToString(), anIDClient, anIDAssessment,
										 ref intCounter, ref theInstancedDocumentWritter, FinYear);
						}

						// Lists the grid tables of this form. Column 0 is InsertTableName, 1 is
						// FormNumber and 2 is DisplayTableName; because of the left join, columns
						// 0–2 can be empty when no master row matches.
						dsFormName = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail1415] where formnameid='" + dsFormType.Tables[0].Rows[i]["FormID"].ToString().Replace("'", "''") + "' and status<>'O' and elementtype='GridTable')FD left join tblSYFormMaster1415 FM on FD.FieldName=FM.FormNumber");
						for (j = 0; j <= dsFormName.Tables[0].Rows.Count - 1; j++)
						{
							// An empty DisplayTableName (a null value also prints as empty)
							// selects the overload without it; otherwise the display name is
							// passed as the second argument.
							if (dsFormName.Tables[0].Rows[j][2].ToString() == "")
							{
								DataWriteFromTupleTableSY(dsFormName.Tables[0].Rows[j][0].ToString(), dsFormName.Tables[0].Rows[j][1].ToString(), anIDClient, anIDAssessment, ref intCounter, ref theInstancedDocumentWritter, FinYear);

							}
							else
							{
								DataWriteFromTupleTableSY(dsFormName.Tables[0].Rows[j][0].ToString(), dsFormName.Tables[0].Rows[j][2].ToString(), dsFormName.Tables[0].Rows[j][1].ToString(), anIDClient, anIDAssessment, ref intCounter, ref theInstancedDocumentWritter, FinYear);
							}
						}
					}
				}
			}
		}


		//***start footnote*********************************************
		DataWriteFromFootNoteTable(ref theInstancedDocumentWritter);
		//***end  footnote*********************************************



		theInstancedDocumentWritter.WriteEndDocument();
		// Close flushes the writer and releases the file. This must happen before DownloadTemplate
		// reads the file from disk.
		theInstancedDocumentWritter.Close();

		// The stored name contains the session id, while the download name replaces it with STD or
		// CON, e.g. "PL_2015_STD_" + CIN + ".xml".
		objMain.DownloadTemplate("PL_" + yearValue + "_" + CINOfCompany + Session.SessionID + ".xml", "PL_" + yearValue + "_" + ((Session["IsConsolidated"].ToString() == "0") ? "STD" : "CON") + "_" + CINOfCompany + ".xml");

	}
}
