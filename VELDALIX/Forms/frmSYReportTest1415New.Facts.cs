/*
 * Writes XBRL facts and their footnotes for a report form, taking values from DataSets and session
 * data. Each incaPrint overload drops empty or excluded values, derives a contextRef from the
 * period type and year, calls the matching CreateI method for instant years, then writes the fact
 * with id, decimals, contextRef and unitRef attributes and its formatted value. After writing the
 * value it may queue a footnote through SetfootnoteTable. That method reads dsFootNote and appends
 * to dtFootNoteNew, both set up by GetFootNoteDetailFromDatabase, so that method has to run first;
 * DataWriteFromFootNoteTable later turns the queued rows into one footnoteLink. IsUsed decides
 * whether a record row has anything to report, and the dimension and context helpers track axis
 * names and build context keys in the shared AxisList and MemberList fields.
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
using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{    
    private bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, String FormName, String SContextType, int j)
    {

        // Passing IsPre false means every non-textblock field of row j is checked, not only those
        // whose FieldName ends in "P".
        return this.IsUsed(dsFromRecord, dsRecord, FormName, SContextType, j, false);
    }

    /// <summary>
    /// Returns true as soon as one tag definition in dsFromRecord has a non-empty value, and false
    /// when none has one or the table is empty. Tags whose PeriodType shares its first letter with
    /// SContextType are skipped. Textblock tags are looked up through the stored procedure, and
    /// other tags are read from the FieldName column of row j in dsRecord.
    /// </summary>
    private bool IsUsed(DataSet dsFromRecord, DataSet dsRecord, String FormName, String SContextType, int j, bool IsPre)
    {

        for (int i = 0; i < dsFromRecord.Tables[0].Rows.Count; i++)
        {
            // Only first letters are compared, case-insensitively. This comparison is outside any
            // try, so an empty PeriodType or SContextType makes Substring throw.
            if (dsFromRecord.Tables[0].Rows[i]["PeriodType"].ToString().ToUpper().Substring(0, 1) == SContextType.ToUpper().Substring(0, 1))
            {
                continue;
            }

            if (dsFromRecord.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
            {
                // hst is the class-level Hashtable, so it is cleared first to drop parameters left
                // from an earlier call before this lookup's parameters are added.
                hst.Clear();
                hst.Add("Action", "GetSYTextBlockDetail");
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("nClientId", Session["ClientId"].ToString());
                // The financial year comes from row 0 of dsRecord, not row j, so every record row
                // looks up the same year's textblock.
                hst.Add("sFinYear", dsRecord.Tables[0].Rows[0]["sFinYear"].ToString());
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                hst.Add("FormId", FormName);
                hst.Add("TagId", dsFromRecord.Tables[0].Rows[i]["nID"].ToString());

                DataSet ds = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, hst);
                // Only the first returned row's TagValue is considered; no row means this tag does
                // not count.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string tmpValues = "";
                    // This test for "<table" is case-sensitive, while DataWriteFromFootNoteTable
                    // lowercases the text before the same test.
                    if (ds.Tables[0].Rows[0]["TagValue"].ToString().Contains("<table"))
                    {
                        tmpValues = HTMLText(ds.Tables[0].Rows[0]["TagValue"].ToString());
                    }
                    else
                    {
                        tmpValues = HTMLText1(ds.Tables[0].Rows[0]["TagValue"].ToString());
                    }

                    // A textblock counts only when CheckNotAll does not exclude its FieldName and
                    // the converted text is non-empty.
                    if (!CheckNotAll(dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()) && tmpValues != "")
                    {
                        return true;
                    }
                }
            }
            else if (IsPre)
            {
                // In the IsPre pass only fields named as their Name plus a trailing "P" are
                // checked. For example, Name "Revenue" matches FieldName "RevenueP" but not
                // "Revenue".
                if (dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString() == dsFromRecord.Tables[0].Rows[i]["Name"].ToString() + "P" && !CheckNotAll(dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()))
                {
                    // Indexing dsRecord by FieldName throws when that column is absent or row j
                    // does not exist. The empty catch treats such a field as unused and moves on
                    // to the next tag definition.
                    try
                    {
                        if (dsRecord.Tables[0].Rows[j][dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()].ToString() != "")
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        ;
                    }
                }
            }
            else
            {
                if (!CheckNotAll(dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()))
                {
                    // This is the same lookup as in the IsPre branch, applied to every field
                    // CheckNotAll lets through. A missing column or an out-of-range j is swallowed
                    // in the same way.
                    try
                    {
                        if (dsRecord.Tables[0].Rows[j][dsFromRecord.Tables[0].Rows[i]["FieldName"].ToString()].ToString() != "")
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        ;
                    }
                }
            }
        }
        // This is reached when no tag had a value, including when dsFromRecord's first table has
        // no rows.
        return false;
    }

    /// <summary>
    /// Replaces each "\n" with "&lt;br/&gt;" and leaves carriage returns and all other text
    /// unchanged. For example, "a\r\nb" becomes "a\r&lt;br/&gt;b".
    /// </summary>
    private string HTMLText(string sValue)
    {
        sValue = sValue.Replace("\n", "<br/>");        
        return sValue;
    }

    /// <summary>
    /// Does the same newline replacement as HTMLText. IsUsed uses it for textblocks that contain no
    /// "&lt;table".
    /// </summary>
    private string HTMLText1(string sValue)
    {
        sValue = sValue.Replace("\n", "<br/>");        
        return sValue;
    }    

    /// <summary>
    /// Writes every queued footnote inside a single footnoteLink, and writes nothing when
    /// dtFootNoteNew has no rows. Each row produces a locator pointing at the fact id "TAG"+href, a
    /// footnote resource holding the row's text, and an arc joining the two. The counter i keeps
    /// labels unique; for example, the third row gives value3 and footnote3, with an arc from
    /// value3 to footnote3.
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
                // href holds the numeric id passed in from incaPrint, so "#TAG"+href matches the
                // id attribute already written on that fact.
                writer.WriteAttributeString("xlink:href", "#TAG" + dr["href"].ToString());
                writer.WriteAttributeString("xlink:label", "value" + i.ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("link:footnote");
                writer.WriteAttributeString("xlink:type", "resource");
                writer.WriteAttributeString("xlink:label", "footnote" + i.ToString());
                writer.WriteAttributeString("xlink:role", "http://www.xbrl.org/2003/role/footnote");
                writer.WriteAttributeString("xml:lang", "en");
                // If the text contains "<table" in any letter case, its newlines become <br/>;
                // otherwise the text is written unchanged. WriteValue escapes markup characters,
                // so any HTML appears as escaped text inside the footnote.
                if (dr["Defail"].ToString().ToLower().Contains("<table"))
                {
                    writer.WriteValue(HTMLText(dr["Defail"].ToString()));
                }
                else
                {
                    writer.WriteValue(dr["Defail"].ToString());
                }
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
            // Closes the footnoteLink only after all rows, so every locator, footnote and arc sits
            // inside the one extended link.
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes a single in-ca fact with a contextRef supplied by the caller. Both early returns come
    /// before WriteStartElement, so skipping a value leaves no element open and leaves ID
    /// unchanged. ID is shared across calls: when it is non-negative it is incremented before use,
    /// so a first fact with ID 0 gets id "TAG1". A negative ID writes no id attribute and is not
    /// changed.
    /// </summary>
    protected void incaPrint(String Tag, ref long ID, String Ref, String Value, ref XmlTextWriter writer)
    {
        if (Value == "")
        {
            return;
        }

        if (String.IsNullOrEmpty(Ref))
        {
            return;
        }

        writer.WriteStartElement("in-ca:" + Tag);

        if (ID >= 0)
        {
            ID++;
            writer.WriteAttributeString("id", "TAG" + ID.ToString());
        }

        writer.WriteAttributeString("contextRef", Ref);
        if (Tag.Equals("NumberOfEmployeesInTheCompanyAtTheEndOfTheFinancialYear"))
        {
            writer.WriteAttributeString("unitRef", "DecimalQty");
            writer.WriteAttributeString("decimals", "2");
            // Only this tag gets a unit and two decimals here. The leading "0" lets a value like
            // ".5" parse as "0.5", written as "0.50"; "12.5" becomes "012.5" and is written as
            // "12.50". A negative or non-numeric value throws.
            Value = String.Format("{0:0.00}", String.Format("{0:0.00}", decimal.Parse("0" + Value)));
        }

        writer.WriteValue(Value);
        // Looks up the tag's nID in tblSYFormDetail1415 for FormNameID '400100' with a status
        // other than 'O', doubling any quotes in Tag. A footnote is looked up only when such a row
        // exists.
        DataTable dtTagNo = objMain.GetDataTable("SELECT nID FROM tblSYFormDetail1415 WHERE FieldName='" + Tag.Replace("'", "''") + "' and status<>'O' AND FormNameID='400100'");       
        if (dtTagNo.Rows.Count > 0)
        {                      
            string sFinYear = "";
            string nTagIdNo = dtTagNo.Rows[0][0].ToString();
            // This takes the four characters after the first, so Ref "D2015" gives "2015". A Ref
            // shorter than five characters throws here.
            string yearCheck = Ref.Substring(1, 4);
            // If the context year equals the first year of the session FinYear, the footnote is
            // looked up under the previous financial year. For example, "2015-2016" gives
            // "2014-2015", and the undashed "20152016" gives "20142015".
            if (yearCheck == Convert.ToInt64((Session["FinYear"].ToString()).Substring(0, 4)).ToString())
            {
                long pYearStart = Convert.ToInt64((Session["FinYear"].ToString()).Substring(0, 4)) - 1;
                sFinYear = pYearStart.ToString() + ((Session["FinYear"].ToString()).Contains("-") ? ("-" + (Convert.ToInt64((Session["FinYear"].ToString()).Substring(5, 4)) - 1).ToString()) : (Convert.ToInt64((Session["FinYear"].ToString()).Substring(4, 4)) - 1).ToString());
            }
            else
            {
                sFinYear = Session["FinYear"].ToString();
            }
          
            // PId is fixed at "0" for this overload. The href passed is ID after the increment
            // above, which is the number written into the fact's id.
            SetfootnoteTable(nTagIdNo, ID.ToString(), "0", sFinYear);
        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Delegates with unitRef "INR" and passes IsPre through unchanged.
    /// </summary>
    protected void incaPrint(String Prefix, String Tag, ref long ID, String datatype, String PeriodType, String Year, String Value, ref XmlTextWriter writer, string sPid, int IsPre, string contextRef, string TagID)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", IsPre, contextRef, TagID);
    }

    /// <summary>
    /// Delegates with unitRef "INR" and IsPre 0.
    /// </summary>
    protected void incaPrint(String Prefix, String Tag, ref long ID, String datatype, String PeriodType, String Year, String Value, ref XmlTextWriter writer, string sPid, string contextRef, string TagID)
    {
        incaPrint(Prefix, Tag, ref ID, datatype, PeriodType, Year, Value, ref writer, sPid, "INR", 0, contextRef, TagID);
    }

    /// <summary>
    /// Writes one fact, preceded by any context its I-year needs. The steps run in a fixed order:
    /// filters that return without writing anything, derivation of contextRef, the CreateI call,
    /// the element with id, decimals, contextRef and unitRef, the formatted value, and finally a
    /// footnote lookup. All attributes must be written before WriteValue, so a monetary value is
    /// scaled during the decimals step but only written further down.
    /// </summary>
    protected void incaPrint(String Prefix, String Tag, ref long ID, String datatype, String PeriodType, String Year, String Value, ref XmlTextWriter writer, string sPid, string unitRef, int IsPre, string contextRef, string TagID)
    {
        // Tags excluded by CheckNotAll and empty values write nothing and leave ID unchanged.
        if (CheckNotAll(Tag))
        {
            return;
        }

        if (Value == "")
        {
            return;
        }

        // For the two director identification tags, a value made only of whitespace also counts as
        // empty.
        if (Tag.ToLower() == "directoridentificationnumberofkeymanagerialpersonnelordirector" || Tag.ToLower() == "directoridentificationnumberofdirector")
        {
            if (Value.Trim() == "")
            {
                return;
            }
        }

        // An empty contextRef is built from the uppercased first letter of PeriodType and the last
        // four digits of the year. For example, "instant" with "2014-2015" gives "I2015", and so
        // does "20142015". On this path an empty PeriodType throws.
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

        // For prior-year calls (IsPre 1) with contexts I2018 through I2024, the listed TagIDs are
        // dropped whenever IsPreviousYearNotThere returns true. The same test is repeated once for
        // each year.
        if (contextRef == "I2018" && IsPre == 1 && IsPreviousYearNotThere())
        {
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                return;
            }
        }

        if (contextRef == "I2019" && IsPre == 1 && IsPreviousYearNotThere())
        {
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                return;
            }
        }

        if (contextRef == "I2020" && IsPre == 1 && IsPreviousYearNotThere())
        {
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                return;
            }
        }

        if (contextRef == "I2021" && IsPre == 1 && IsPreviousYearNotThere())
        {
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                return;
            }
        }

        if (contextRef == "I2022" && IsPre == 1 && IsPreviousYearNotThere())
        {
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                return;
            }
        }

        if (contextRef == "I2023" && IsPre == 1 && IsPreviousYearNotThere())
        {
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                return;
            }
        }
        
        if (contextRef == "I2024" && IsPre == 1 && IsPreviousYearNotThere())
        {
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                return;
            }
        }

        // Each contextRef from I2010 to I2024 calls its own CreateI method before the fact element
        // is opened, so anything that method writes comes before the fact. Any other contextRef
        // calls nothing here.
        if (contextRef == "I2010")
        {
            CreateI2010(ref writer);
        }

        if (contextRef == "I2011")
        {
            CreateI2011(ref writer);
        }

        if (contextRef == "I2012")
        {
            CreateI2012(ref writer);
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

        if (contextRef == "I2016")
        {
            CreateI2016(ref writer);
        }

        if (contextRef == "I2017")
        {
            CreateI2017(ref writer);
        }

        if (contextRef == "I2018")
        {
            CreateI2018(ref writer);
        }

        if (contextRef == "I2019")
        {
            CreateI2019(ref writer);
        }

        if (contextRef == "I2020")
        {
            CreateI2020(ref writer);
        }

        if (contextRef == "I2021")
        {
            CreateI2021(ref writer);
        }

        if (contextRef == "I2022")
        {
            CreateI2022(ref writer);
        }

        if (contextRef == "I2023")
        {
            CreateI2023(ref writer);
        }

        if (contextRef == "I2024")
        {
            CreateI2024(ref writer);
        }

        // The element name is Prefix, a colon and Tag. ID numbering works as in the short
        // overload: a first fact with ID 0 gets "TAG1".
        writer.WriteStartElement(Prefix + ":" + Tag);

        if (ID >= 0)
        {
            ID++;
            writer.WriteAttributeString("id", "TAG" + ID.ToString());
        }

        // For monetary datatypes the decimals depend on the tag and on LevelOfRounding. A
        // LevelOfRounding value that matches no case writes no decimals attribute and leaves the
        // value unscaled.
        if (datatype == "Monetary" || datatype == "MonetaryNotNegative")
        {
            // These two tags get decimals INF, and their value is written as entered.
            if (Tag.ToLower() == "nominalvalueperdebenture" || Tag.ToLower() == "numberofdebentures")
            {
                writer.WriteAttributeString("decimals", "INF");
            }
            else
            {
                // Share-capital tags keep their value as entered; only the decimals attribute is
                // chosen in this branch.
                if (Tag.ToLower() == "valueofsharesissued" || Tag.ToLower() == "valueofsharesauthorised" || Tag.ToLower() == "valueofsharessubscribedandfullypaid" || Tag.ToLower() == "valueofsharessubscribedbutnotfullypaid" || Tag.ToLower() == "valueofsharessubscribed" || Tag.ToLower() == "valueofsharescalled" || Tag.ToLower() == "valueofsharespaidup" || Tag.ToLower() == "callsunpaidbyothers" || Tag.ToLower() == "callsunpaid" || Tag.ToLower() == "forfeitedshares" || Tag.ToLower() == "forfeitedsharesreissued" || Tag.ToLower() == "callsunpaidbydirectors" || Tag.ToLower() == "callsunpaidbyofficers" || Tag.ToLower() == "callsunpaidbydirectorsandofficers")
                {
                    // With chkcalculation checked, these five share value tags take their decimals
                    // from comparing two totals in tblsynew200101. Both totals cover the same
                    // client, company, consolidation flag and year, and only rows whose
                    // ClassesOfShareCapitalAxis is not one of the three listed members.
                    if ((Tag.ToLower() == "valueofsharespaidup" || Tag.ToLower() == "valueofsharessubscribed" || Tag.ToLower() == "valueofsharessubscribedandfullypaid" || Tag.ToLower() == "valueofsharessubscribedbutnotfullypaid" || Tag.ToLower() == "valueofsharesissued") && chkcalculation.Checked == true)
                    {
                        // This divisor is applied to the summed tag column before it is compared
                        // with the share capital total; for Lakhs it is 100000.
                        int startOfTag1Value = 1;
                        switch (LevelOfRounding)
                        {
                            case "Actual":
                                startOfTag1Value = 1;
                                break;
                            case "Thousands":
                                startOfTag1Value = 1000;
                                break;
                            case "Lakhs":
                                startOfTag1Value = 100000;
                                break;
                            case "Millions":
                                startOfTag1Value = 1000000;
                                break;
                            case "Crores":
                                startOfTag1Value = 10000000;
                                break;
                            case "Billions":
                                startOfTag1Value = 1000000000;
                                break;
                        }
                        // Tag.ToLower() is used as a column name, so each of these tags must exist
                        // as a column of tblsynew200101. Session values and Year have their single
                        // quotes doubled. Grouping by sFinYear for a single year yields at most
                        // one row.
                        DataSet dsShareSum = objMain.GetDataSet("select sum(sharecapital) as sharecapital, sum(" + Tag.ToLower() + ") as tag1value " +
                            ",sFinYear,min(nId) nID from tblsynew200101 " +
                            "WHERE nIsConsolidate ='" + Session["IsConsolidated"].ToString().Replace("'", "''") + "'" +
                            " and nClientId='" + Session["ClientId"].ToString().Replace("'", "''") + "' AND uCompID='" + Session["CompID"].ToString().Replace("'", "''") + "'" +
                            " AND  (sFinYear='" + Year.Replace("'", "''") + "')  and ClassesOfShareCapitalAxis not in('EquitySharesMember','PreferenceSharesMember','ShareCapitalMember') group by sFinYear order by sFinYear desc");

                        double shareCapitalSum = dsShareSum.Tables[0].Rows.Count > 0 ? Convert.ToDouble(dsShareSum.Tables[0].Rows[0][0]) : 0;
                        double tagSum = dsShareSum.Tables[0].Rows.Count > 0 ? Convert.ToDouble(dsShareSum.Tables[0].Rows[0][1]) / startOfTag1Value : 0;
                        // When the totals differ, shareCapitalSum coarser precision is written. For Lakhs that
                        // is -5, against -3 when they match.
                        if (shareCapitalSum != tagSum)
                        {
                            switch (LevelOfRounding)
                            {
                                case "Actual":
                                    writer.WriteAttributeString("decimals", "0");
                                    break;
                                case "Thousands":
                                    writer.WriteAttributeString("decimals", "-3");
                                    break;
                                case "Lakhs":
                                    writer.WriteAttributeString("decimals", "-5");
                                    break;
                                case "Millions":
                                    writer.WriteAttributeString("decimals", "-6");
                                    break;
                                case "Crores":
                                    writer.WriteAttributeString("decimals", "-7");
                                    break;
                                case "Billions":
                                    writer.WriteAttributeString("decimals", "-9");
                                    break;
                            }
                        }
                        else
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
                    }
                    else if (Tag.ToLower() == "valueofsharespaidup" && chkcalculation1.Checked == true)
                    {
                        int startOfTag2Value = 1;
                        switch (LevelOfRounding)
                        {
                            case "Actual":
                                startOfTag2Value = 1;
                                break;
                            case "Thousands":
                                startOfTag2Value = 1000;
                                break;
                            case "Lakhs":
                                startOfTag2Value = 100000;
                                break;
                            case "Millions":
                                startOfTag2Value = 1000000;
                                break;
                            case "Crores":
                                startOfTag2Value = 10000000;
                                break;
                            case "Billions":
                                startOfTag2Value = 1000000000;
                                break;
                        }
                        DataSet dsShareSum = objMain.GetDataSet("select sum(sharecapital) as sharecapital, sum(" + Tag.ToLower() + ") as tag1value " +
                            ",sFinYear,min(nId) nID from tblsynew200101 " +
                            "WHERE nIsConsolidate ='" + Session["IsConsolidated"].ToString().Replace("'", "''") + "'" +
                            " and nClientId='" + Session["ClientId"].ToString().Replace("'", "''") + "' AND uCompID='" + Session["CompID"].ToString().Replace("'", "''") + "'" +
                            " AND  (sFinYear='" + Year.Replace("'", "''") + "')  and ClassesOfShareCapitalAxis not in('EquitySharesMember','PreferenceSharesMember','ShareCapitalMember') group by sFinYear order by sFinYear desc");

                        // Equal totals, including the case where no row is returned, select the
                        // finer decimals in the second switch.
                        double shareCapitalSum = dsShareSum.Tables[0].Rows.Count > 0 ? Convert.ToDouble(dsShareSum.Tables[0].Rows[0][0]) : 0;
                        double tagSum = dsShareSum.Tables[0].Rows.Count > 0 ? Convert.ToDouble(dsShareSum.Tables[0].Rows[0][1]) / startOfTag2Value : 0;
                        if (shareCapitalSum != tagSum)
                        {
                            switch (LevelOfRounding)
                            {
                                case "Actual":
                                    writer.WriteAttributeString("decimals", "0");
                                    break;
                                case "Thousands":
                                    writer.WriteAttributeString("decimals", "-3");
                                    break;
                                case "Lakhs":
                                    writer.WriteAttributeString("decimals", "-5");
                                    break;
                                case "Millions":
                                    writer.WriteAttributeString("decimals", "-6");
                                    break;
                                case "Crores":
                                    writer.WriteAttributeString("decimals", "-7");
                                    break;
                                case "Billions":
                                    writer.WriteAttributeString("decimals", "-9");
                                    break;
                            }
                        }
                        else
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
                    }
                    else
                    {
                        // For the remaining share tags, or when neither checkbox applies, the
                        // decimals come from the rounding level alone, with no comparison of
                        // totals.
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
                }
                else
                {
                    // Other monetary values are scaled from the rounding unit to whole rupees by
                    // multiplying by the unit's power of ten. For example, "12.5" in Thousands
                    // gives 12500, and in Lakhs 1250000. Non-numeric values throw.
                    switch (LevelOfRounding)
                    {
                        case "Actual":
                            // For Actual the value is only round-tripped through double, with no
                            // scaling.
                            Value = Convert.ToString(Convert.ToDouble(Value) * 1);
                            writer.WriteAttributeString("decimals", "2");
                            break;
                        case "Thousands":
                            // Converting to decimal before multiplying keeps the product a
                            // decimal, so 0.1 in Thousands becomes "100.0" rather than a binary
                            // fraction.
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
                }
            }
        }

        // Counts, ratios, percentages and decimal quantities get decimals INF whatever
        // LevelOfRounding is, and their values are never scaled.
        if (datatype.ToLower() == "shares" || datatype.ToLower() == "pure" || datatype.ToLower() == "percent" || datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "sharesnotnegative")
        {
            writer.WriteAttributeString("decimals", "INF");
        }

        // Per-share amounts also get decimals INF and are not scaled.
        if (datatype.ToLower() == "pershare" || datatype.ToLower() == "persharenotnegative")
        {
            writer.WriteAttributeString("decimals", "INF");
        }

        // An empty PeriodType registers a browser alert and returns before any contextRef,
        // unitRef, value or footnote is written.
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
            // For the listed TagIDs in a prior-year call (IsPre 1), the instant contextRef written
            // is one year earlier than the one given. For example, I2019 is written as I2018.
            if (TagID == "4065" || TagID == "3975" || TagID == "3976" || TagID == "3977" || TagID == "3978" || TagID == "4066" || TagID == "4067" || TagID == "4068")
            {
                if (IsPre == 1)
                {
                    if (contextRef == "I2015")
                    {
                        writer.WriteAttributeString("contextRef", "I2014");
                    }

                    if (contextRef == "I2016")
                    {
                        writer.WriteAttributeString("contextRef", "I2015");
                    }

                    if (contextRef == "I2017")
                    {
                        writer.WriteAttributeString("contextRef", "I2016");
                    }

                    if (contextRef == "I2018")
                    {
                        writer.WriteAttributeString("contextRef", "I2017");
                    }

                    if (contextRef == "I2019")
                    {
                        writer.WriteAttributeString("contextRef", "I2018");
                    }

                    if (contextRef == "I2020")
                    {
                        writer.WriteAttributeString("contextRef", "I2019");
                    }

                    if (contextRef == "I2021")
                    {
                        writer.WriteAttributeString("contextRef", "I2020");
                    }

                    if (contextRef == "I2022")
                    {
                        writer.WriteAttributeString("contextRef", "I2021");
                    }

                    if (contextRef == "I2023")
                    {
                        writer.WriteAttributeString("contextRef", "I2022");
                    }

                    if (contextRef == "I2024")
                    {
                        writer.WriteAttributeString("contextRef", "I2023");
                    }
                }
                else
                {
                    // For a current-year call, these TagIDs keep the contextRef as given.
                    writer.WriteAttributeString("contextRef", contextRef);
                }
            }
            else
            {
                writer.WriteAttributeString("contextRef", contextRef);
            }
        }

        // The unitRef follows the datatype: monetary facts use the unitRef passed in ("INR"
        // through the shorter overloads); decimals use DecimalQty; pure and percent use Pure;
        // per-share uses INRPerShare; and shares use Shares. Date, Boolean and String facts get no
        // unitRef.
        if (datatype == "Monetary" || datatype == "MonetaryNotNegative")
        {            
            writer.WriteAttributeString("unitRef", unitRef);
        }
        else if (datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative")
        {
            writer.WriteAttributeString("unitRef", "DecimalQty");
        }
        else if (datatype.ToLower() == "pure" || datatype.ToLower() == "percent")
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

        // Dates are written as yyyy-MM-dd, percent and Pure values go through XmlPercent, booleans
        // are lowercased, and anything else, including a monetary value scaled above, is written
        // as it stands.
        if (datatype == "Date")
        {
            writer.WriteValue(XmlDate(Value));
        }
        else if (datatype.ToLower() == "percent" || datatype == "Pure")
        {
            writer.WriteValue(XmlPercent(Value));
        }
        else if (datatype.ToLower() == "boolean")
        {
            writer.WriteValue(Value.ToLower());
        }
        else
        {
            writer.WriteValue(Value);
        }
        
        // Footnotes are looked up only for these datatypes, so Date and Boolean facts never get
        // one. The href passed is the id just written on the fact.
        if (datatype.ToLower() == "monetary" || datatype.ToLower() == "monetarynotnegative" || datatype.ToLower() == "decimal" || datatype.ToLower() == "decimalnotnegative" || datatype.ToLower() == "pershare" || datatype.ToLower() == "persharenotnegative" || datatype.ToLower() == "shares" || datatype.ToLower() == "sharesnotnegative" || datatype.ToLower() == "pure" || datatype.ToLower() == "percent" || datatype.ToLower() == "string")
        {
            if (sPid == "0" || sPid != "0")
            {
                // Both IsPre 0 and IsPre 1 look up the footnote under Year unchanged.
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
                    // For IsPre 2 the footnote year starts at the second year of Year, so
                    // "2014-2015" gives "2015-2016". This reads positions 5 to 8 and therefore
                    // expects a dashed Year. IsPre values other than 0, 1 and 2 add no footnote.
                    string PYear = Year.Substring(5, 4)+ "-" + (Convert.ToInt16(Year.Substring(5, 4)) + 1).ToString()  ;
                    SetfootnoteTable(TagID, ID.ToString(), sPid, PYear);
                }
            }
        }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Loads every footnote for the company, client and session financial year into dsFootNote
    /// through spFootNote1415, and resets dtFootNoteNew to an empty table with href and Defail
    /// columns. Calling it again discards any footnotes queued so far. It uses a local Hashtable,
    /// so the class-level hst is left as it was.
    /// </summary>
    protected void GetFootNoteDetailFromDatabase(string uCompID, string ClientId)
    {
        Hashtable hst = new Hashtable();
        dtFootNoteNew = new DataTable();
        dtFootNoteNew.Columns.Add("href", typeof(string));
        dtFootNoteNew.Columns.Add("Defail", typeof(string));

        hst.Clear();
        hst.Add("Action", "GetSYAllFootNoteDetail");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientId", ClientId);
        hst.Add("sFinYear", Session["FinYear"].ToString());
        // When the session has no IsConsolidated value, the consolidation flag is sent as "0".
        if (Session["IsConsolidated"] != null)
        {
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        }
        else
        {
            hst.Add("nIsConsolidate", "0");
        }
        dsFootNote = objMain.GetDataSet("spFootNote1415", CommandType.StoredProcedure, hst);
    }

    protected void SetfootnoteTable(string TagName, string href, string PId, string sFinYear)
    {
        SetfootnoteTable(TagName, href, PId, sFinYear, false);
    }

    /// <summary>
    /// Queues at most one footnote per call: the text of the first dsFootNote row matching TagID,
    /// nPId and sFinYear is stored against href, so DataWriteFromFootNoteTable can point at fact
    /// "TAG"+href. If no row matches, nothing is queued. The three values are placed in the Select
    /// filter between single quotes.
    /// </summary>
    protected void SetfootnoteTable(string TagID, string href, string PId, string sFinYear, bool isPrevious)
    {
        DataRow[] dr = dsFootNote.Tables[0].Select("TagID='" + TagID + "' And nPId='" + PId + "' And sFinYear='" + sFinYear + "'");
        if (dr.Length > 0)
        {
            DataRow drnew = dtFootNoteNew.NewRow();
            drnew["href"] = href;
            drnew["Defail"] = dr[0]["TagValue"].ToString();
            dtFootNoteNew.Rows.Add(drnew);
        }
    }

    /// <summary>
    /// Returns "" for an empty string. Otherwise it parses the text with Convert.ToDateTime under
    /// the current culture, which throws on unparseable text, and formats the result as yyyy-MM-dd.
    /// </summary>
    protected string XmlDate(string cDate)
    {
        if (cDate != "")
        {
            return Convert.ToDateTime(cDate).ToString("yyyy-MM-dd");
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Turns a percentage into a fraction, so "12.5" gives "0.125". Empty or unparseable input
    /// returns "0.00".
    /// </summary>
    protected string XmlPercent(string cVal)
    {
        string value ;
        if (cVal != "")
        {
            try
            {
                value = "" + Convert.ToString(Convert.ToDecimal(cVal) / 100);
            }
            catch
            {
                value = "0.00";

            }
        }
        else
        {
            return "0.00";
        }

        return value;
    }

    /// <summary>
    /// Creates an empty one-column table of names that AddRowDimension and isDimensionAdded query,
    /// so it has to be called before either of them.
    /// </summary>
    protected void SetDimensionTable()
    {
        dtDimension = new DataTable();
        dtDimension.Columns.Add("Name", typeof(string));
    }

    /// <summary>
    /// Adds sName and returns true when it is not already present; a duplicate returns false, so
    /// callers can act only once per name. The name is placed in the Select filter between single
    /// quotes.
    /// </summary>
    protected bool AddRowDimension(string sName)
    {
        DataRow[] dr = dtDimension.Select("Name='" + sName + "'");
        if (dr.Length == 0)
        {
            DataRow dr1 = dtDimension.NewRow();
            dr1["Name"] = sName;
            dtDimension.Rows.Add(dr1);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reports whether sName is already in the table, without adding it.
    /// </summary>
    protected bool isDimensionAdded(string sName)
    {
        DataRow[] dr = dtDimension.Select("Name='" + sName + "'");
        if (dr.Length == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Builds a context key from row j of dsRecord by pairing each axis name with that row's
    /// member, with no separator between pairs; row 0 of AxisTable is skipped. For an AxisTable
    /// whose later rows are ClassAxis and TypeAxis, with members "Equity" and "Cash", the key is
    /// "ClassAxis_EquityTypeAxis_Cash", AxisList is "ClassAxis,TypeAxis," and MemberList is
    /// "Equity,Cash,". With one row or fewer, all three are empty.
    /// </summary>
    protected string MakeContext(DataTable AxisTable, DataSet dsRecord, int j)
    {
        string sReturnValue = "";
        AxisList = "";
        MemberList = "";
        for (int k = 1; k < AxisTable.Rows.Count; k++)
        {
            sReturnValue = sReturnValue + AxisTable.Rows[k][0].ToString() + "_" + dsRecord.Tables[0].Rows[j][(AxisTable.Rows[k][0]).ToString()].ToString();
            AxisList = AxisList + AxisTable.Rows[k][0].ToString() + ",";
            MemberList = MemberList + dsRecord.Tables[0].Rows[j][(AxisTable.Rows[k][0]).ToString()].ToString() + ",";
        }
        return sReturnValue;
    }

    /// <summary>
    /// Builds the key from the position j instead of row data. Each axis is followed by GetDomain
    /// of AxisTable's row 1 and then j+1. For a single axis "ClassAxis" and j 2, the key is
    /// "ClassAxis_" + GetDomain("ClassAxis") + "3", and MemberList is "Class3,". AxisList and
    /// MemberList are reset first and keep a trailing comma.
    /// </summary>
    protected string MakeContext1(DataTable AxisTable, DataSet dsRecord, int j)
    {
        string sReturnValue = "";
        AxisList = "";
        MemberList = "";
        for (int k = 1; k < AxisTable.Rows.Count; k++)
        {
            sReturnValue = sReturnValue + AxisTable.Rows[k][0].ToString() + "_" + GetDomain(AxisTable.Rows[1][0].ToString()) + (j + 1).ToString();
            AxisList = AxisList + AxisTable.Rows[k][0].ToString() + ",";
            MemberList = MemberList + AxisTable.Rows[k][0].ToString().Replace("Axis", "") + (j + 1).ToString() + ",";
        }
        return sReturnValue;
    }    
}
