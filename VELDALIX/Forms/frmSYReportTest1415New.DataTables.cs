/*
 * Writes report facts for one client, company and form into a shared XmlTextWriter, reading values
 * from the database through objMain. DataWriteFromTable loads up to two financial-year rows from a
 * data table, plus the form's field list from tblSYFormDetail1415. It then hands each field's
 * value, year and metadata to incaPrint, where the writer and the running id are passed by
 * reference and shared across calls. Text-block fields are fetched separately through a stored
 * procedure, using the hst parameter collection that is cleared and refilled before each call. The
 * remaining methods build SQL filter fragments keyed by form id, test a query for any non-empty
 * value, test axis/member/field combinations held in the page's AxisList, MemberList and
 * FormNameList, and look up a tag's namespace prefix.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Data.SqlClient;
public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page
{
    /// <summary>
    /// Makes a value fit inside a single-quoted SQL literal by doubling each single quote, so it's
    /// becomes it''s; null becomes an empty string, so the query still gets a well-formed ''
    /// literal. Every literal that the methods below build from session, client or form values
    /// passes through here.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Emits the facts for one form. It reads the data rows for the client, company and
    /// consolidation mode, ordered by sFinYear descending, so row 0 is always the later year. It
    /// reads the reportable fields of the form, then writes one fact per field when one row
    /// matched, or a current and previous pair when two rows matched. The ref id and writer are
    /// threaded through every incaPrint call, so the order of calls here is the order of the
    /// output.
    /// </summary>
    protected void DataWriteFromTable(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        // Consolidation mode defaults to "0" when the session holds no flag; the value filters the
        // data query and is passed to the text-block procedure.
        string IsConsolidate = "0";
        if (Session["IsConsolidated"] != null)
        {
            IsConsolidate = Session["IsConsolidated"].ToString();
        
        }
        // For these two forms the caller's YearShow condition is discarded, and the query is
        // limited to the session financial year instead. Session["FinYear"] must be set, or
        // ToString on null throws before any query runs.
        if (FormName == "400500" || FormName=="301000")
        {
            YearShow = " (sFinYear='" + EscapeSqlText(Session["FinYear"].ToString()) + "')";
        }
        // YearShow is inserted unescaped after "and", so it must be a complete SQL predicate. An
        // empty value would leave a dangling "and" and make the query fail. The descending sort on
        // the year string puts "2015-2016" before "2014-2015".
        DataSet dsData = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + EscapeSqlText(IsConsolidate) + "' and nClientId='" + EscapeSqlText(ClientId) + "' AND uCompID='" + EscapeSqlText(uCompID) + "' and " + YearShow + " order by sFinYear desc");

        // No matching rows means nothing is written for this form.
        if (dsData.Tables[0].Rows.Count > 0)
        {
            // The field list keeps only rows with a field name that are marked for the report and
            // are not grid tables or status 'O'. Ordering by controlid fixes the output order.
            DataSet dsFormDetail = objMain.GetDataSet("SELECT * FROM tblSYFormDetail1415 WHERE FieldName<>'' and FormNameid='" + EscapeSqlText(FormName) + "' and DisplayinReport =1 and ElementType<>'GridTable' and status<>'O' order by controlid");
            // Exactly one row and exactly two rows are the only handled cases; three or more data
            // rows fall through both branches and write nothing.
            if (dsData.Tables[0].Rows.Count == 1)
            {
                for (int i = 0; i < dsFormDetail.Tables[0].Rows.Count; i++)
                {
                    // Each field is wrapped separately, so one failing field, such as a missing
                    // column or a bad year string, is skipped silently and the loop goes on to the
                    // next.
                    try
                    {
                        string textval = "";
                        // The datatype test here is case-insensitive, so "TextBlock" and
                        // "textblock" both take the stored-procedure path.
                        if (dsFormDetail.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                        {
                            // hst is shared page state; it is cleared so that parameters from an
                            // earlier call do not reach this one.
                            hst.Clear();
                            hst.Add("Action", "GetSYTextBlockDetail");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            // The text block is looked up for the year of the single data row, not
                            // the session year.
                            hst.Add("sFinYear", dsData.Tables[0].Rows[0]["sFinYear"].ToString());
                            hst.Add("nIsConsolidate", IsConsolidate);
                            hst.Add("FormId", FormName);
                            hst.Add("TagId", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());

                            // Only the first returned row's TagValue is used; if the procedure
                            // returns no rows, textval stays empty and an empty value is written.
                            DataSet ds = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, hst);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // The "<table" test is case-sensitive, so markup written as
                                // "<TABLE" goes through HTMLText1 rather than HTMLText.
                                if (ds.Tables[0].Rows[0]["TagValue"].ToString().Contains("<table"))
                                {
                                    textval = HTMLText(ds.Tables[0].Rows[0]["TagValue"].ToString());

                                }
                                else
                                {
                                    textval = HTMLText1(ds.Tables[0].Rows[0]["TagValue"].ToString());

                                }
                            }
                        }
                        else
                        {
                            // The field list's FieldName names a column of the data table; if that
                            // column does not exist the indexer throws and the catch skips the
                            // field.
                            textval = dsData.Tables[0].Rows[0][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                        }

                        // Fields whose FieldName is the Name with "P" appended, for example Name
                        // "Revenue" and FieldName "RevenueP", are handled apart. The value is
                        // reread from the data row, replacing any text-block value, and is written
                        // through the incaPrint overload that takes the extra number 1.
                        if (dsFormDetail.Tables[0].Rows[i]["Name"].ToString() + "P" == dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString())
                        {
                            textval = dsData.Tables[0].Rows[0][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                            string textval1 = dsData.Tables[0].Rows[0][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();

                            // When a value is present, blanks become "0"; when both are blank they
                            // stay empty and are written as empty.
                            if (textval != "" || textval1 != "")
                            {
                                if (textval == "")
                                {
                                    textval = "0";
                                }

                                if (textval1 == "")
                                {
                                    textval1 = "0";
                                }
                            }

                            // The fact is written unless the value is exactly "0" or "0.00" and
                            // IsPreviousYearNotThere returns true. The match is on the literal
                            // string, so "0.0" or an empty value still passes the first test and
                            // is written.
                            if ((textval.Equals("0.00") == false && textval.Equals("0") == false) || IsPreviousYearNotThere() == false)
                            {
                                int pYearStart = 0;
                                // This takes the first four characters of sFinYear as the start
                                // year. For "2014-2015", pYearStart is 2013 and prevyear is
                                // "2013-2014". A year that is not numeric throws, and the catch
                                // below skips the item.
                                pYearStart = Convert.ToInt16(dsData.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4)) - 1;
                                string prevyear = pYearStart.ToString() + "-" + dsData.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4);

                                // An itemlistid of "100" overrides the stored datatype with
                                // "boolean"; every other field keeps its DataType. The fact is
                                // labelled with the data row's sFinYear.
                                incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                      dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                        dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                       dsData.Tables[0].Rows[0]["sFinYear"].ToString(),
                                       textval,
                                       ref writer, "0", 1, "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            }
                        }
                        else
                        {
                            // In consolidated mode the eleven percentage-of-equity-shares fields
                            // listed here are left out entirely; every other field is written.
                            if (IsConsolidate == "1")
                            {
                                if (dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernment" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOtherBodyCorporates" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernmentCompanies" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByPublicFinancialCompanies" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByNationalisedOrOtherBanks" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMutualFunds" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByVentureCapital" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByForeignHoldings" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByDirectorsAndRelatedParties" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMajorShareholders" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOthers")
                                {
                                    incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                      dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                        dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                       dsData.Tables[0].Rows[0]["sFinYear"].ToString(),
                                       textval,
                                       ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                                }
                            }
                            else
                            {
                                // In standalone mode every field is written with its single-year
                                // value.
                                incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                     dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                       dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                      dsData.Tables[0].Rows[0]["sFinYear"].ToString(),
                                      textval,
                                      ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            else if (dsData.Tables[0].Rows.Count == 2)
            {
                // Two data rows: row 0 holds the later year and row 1 the earlier, because of the
                // descending sort. Each field normally yields two facts, row 0's first.
                for (int i = 0; i < dsFormDetail.Tables[0].Rows.Count; i++)
                {
                    try
                    {
                        string textval = "";
                        string textval1 = "";
                        // Text blocks are fetched once per year, with identical parameters except
                        // sFinYear, so the two years can carry different text.
                        if (dsFormDetail.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                        {
                            textval = "";
                            textval1 = "";
                            // Both locals are reset before each field's lookups, so a field whose
                            // procedure returns no rows writes empty text rather than the previous
                            // field's text.
                            hst.Clear();
                            hst.Add("Action", "GetSYTextBlockDetail");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            hst.Add("sFinYear", dsData.Tables[0].Rows[0]["sFinYear"].ToString());
                            hst.Add("nIsConsolidate", IsConsolidate);
                            hst.Add("FormId", FormName);
                            hst.Add("TagId", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());

                            DataSet ds = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, hst);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                if (ds.Tables[0].Rows[0]["TagValue"].ToString().Contains("<table"))
                                {
                                    textval = HTMLText(ds.Tables[0].Rows[0]["TagValue"].ToString());

                                }
                                else
                                {
                                    textval = HTMLText1(ds.Tables[0].Rows[0]["TagValue"].ToString());

                                }
                            }

                            // hst is cleared again before the second lookup; it reuses the same
                            // keys, now with row 1's year.
                            hst.Clear();
                            hst.Add("Action", "GetSYTextBlockDetail");
                            hst.Add("uCompID", Session["CompID"].ToString());
                            hst.Add("nClientId", Session["ClientId"].ToString());
                            hst.Add("sFinYear", dsData.Tables[0].Rows[1]["sFinYear"].ToString());
                            hst.Add("nIsConsolidate", IsConsolidate);
                            hst.Add("FormId", FormName);
                            hst.Add("TagId", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());

                            ds = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, hst);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                if (ds.Tables[0].Rows[0]["TagValue"].ToString().Contains("<table"))
                                {
                                    textval1 = HTMLText(ds.Tables[0].Rows[0]["TagValue"].ToString());

                                }
                                else
                                {
                                    textval1 = HTMLText1(ds.Tables[0].Rows[0]["TagValue"].ToString());

                                }
                            }

                            // Both years are written for every text block, even when one or both
                            // lookups returned nothing.
                            incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                     dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                     dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                    dsData.Tables[0].Rows[0]["sFinYear"].ToString(),
                                    textval,
                                    ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                     dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                      dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                     dsData.Tables[0].Rows[1]["sFinYear"].ToString(),
                                     textval1,
                                     ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                        }
                        else
                        {
                            // This test is case-sensitive, unlike the "textblock" test above. Only
                            // DataType exactly "Monetary" gets the zero-filling below.
                            if (dsFormDetail.Tables[0].Rows[i]["DataType"].ToString() == "Monetary")
                            {
                                // When both years are blank, both stay blank and two empty facts
                                // are written.
                                if (dsData.Tables[0].Rows[0][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "" && dsData.Tables[0].Rows[1][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString() == "")
                                {
                                    textval = "";
                                    textval1 = "";
                                }
                                else
                                {
                                    // When only one year is blank it becomes "0". For example, 500
                                    // in row 0 and a blank in row 1 give "500" and "0", so the
                                    // pair stays comparable.
                                    textval = dsData.Tables[0].Rows[0][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                    textval1 = dsData.Tables[0].Rows[1][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();

                                    if (textval == "")
                                    {
                                        textval = "0";
                                    }

                                    if (textval1 == "")
                                    {
                                        textval1 = "0";
                                    }
                                }
                            }
                            else
                            {
                                // Non-monetary values are taken as stored, and blanks remain
                                // blank.
                                textval = dsData.Tables[0].Rows[0][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                                textval1 = dsData.Tables[0].Rows[1][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();
                            }

                            // For "P" fields only the earlier row's value is written, once,
                            // through the overload taking the number 2. The datatype is passed as
                            // stored, without the boolean override used elsewhere.
                            if (dsFormDetail.Tables[0].Rows[i]["Name"].ToString() + "P" == dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString())
                            {
                                // textval2 is read from row 1, the earlier year.
                                string textval2 = dsData.Tables[0].Rows[1][dsFormDetail.Tables[0].Rows[i]["FieldName"].ToString()].ToString();

                                int pYearStart = 0;
                                // The label is built from row 1's first four characters. For
                                // sFinYear "2013-2014", pYearStart is 2012 and prevyear is
                                // "2012-2013". A non-numeric prefix throws and the field is
                                // skipped.
                                pYearStart = Convert.ToInt16(dsData.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) - 1;
                                string prevyear = pYearStart.ToString() + "-" + dsData.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4);

                                incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                    dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                      dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                      prevyear,
                                     textval2,
                                     ref writer, "0", 2, "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                            }
                            else
                            {
                                // The same eleven shareholding-percentage fields are dropped in
                                // consolidated mode, now for both years.
                                if (IsConsolidate == "1")
                                {
                                    if (dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernment" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOtherBodyCorporates" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByGovernmentCompanies" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByPublicFinancialCompanies" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByNationalisedOrOtherBanks" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMutualFunds" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByVentureCapital" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByForeignHoldings" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByDirectorsAndRelatedParties" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByMajorShareholders" && dsFormDetail.Tables[0].Rows[i]["Name"].ToString() != "PercentageOfEquitySharesHeldUpByOthers")
                                    {
                                        // The later year is written first, then the earlier one,
                                        // each with its own value and its own sFinYear label.
                                        incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                        dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                          dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                         dsData.Tables[0].Rows[0]["sFinYear"].ToString(),
                                        textval,
                                        ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());

                                        incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                            dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                              dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                             dsData.Tables[0].Rows[1]["sFinYear"].ToString(),
                                             textval1,
                                             ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                                    }
                                }
                                else
                                {
                                    // In standalone mode every non-"P" field gets both facts, in
                                    // the same later-then-earlier order.
                                    incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                          dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                            dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                           dsData.Tables[0].Rows[0]["sFinYear"].ToString(),
                                          textval,
                                          ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());

                                    incaPrint(dsFormDetail.Tables[0].Rows[i]["NSPrefix"].ToString(), dsFormDetail.Tables[0].Rows[i]["Name"].ToString(), ref  id,
                                        dsFormDetail.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : dsFormDetail.Tables[0].Rows[i]["DataType"].ToString(),
                                          dsFormDetail.Tables[0].Rows[i]["PeriodType"].ToString(),
                                         dsData.Tables[0].Rows[1]["sFinYear"].ToString(),
                                         textval1,
                                         ref writer, "0", "", dsFormDetail.Tables[0].Rows[i]["nID"].ToString());
                                }
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
    }

    /// <summary>
    /// Convenience overload that forwards to the other DataWriteFromTupleTableSY overload, passing
    /// an empty string as the second argument and everything else unchanged.
    /// </summary>
    protected void DataWriteFromTupleTableSY(string TableName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        DataWriteFromTupleTableSY(TableName, "", FormName, ClientId, uCompID, ref id, ref writer, YearShow);
    }

    /// <summary>
    /// Runs the query and reports whether any row has a non-empty first column. A DBNull converts
    /// to "" and so counts as empty; an empty result set gives false.
    /// </summary>
    protected bool CheckData(string Query)
    {
        DataSet ds = objMain.GetDataSet(Query);
        // The loop stops at the first non-empty value; only column 0 of each row is examined.
        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            if (ds.Tables[0].Rows[i][0].ToString() != "")
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true when, for the current FormNameList, some axis in AxisList paired with some
    /// member in MemberList makes FieldName one of the listed exceptions. The comma-separated lists
    /// have empty entries removed and are compared as a full cross product, not position by
    /// position. Empty lists or an unlisted form give false.
    /// </summary>
    protected bool CheckNotAll(string FieldName)
    {
        string[] axisList = AxisList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        string[] memberList = MemberList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < axisList.Length; i++)
        {
            for (int j = 0; j < memberList.Length; j++)
            {
                // The switch is on the page's FormNameList, not on a parameter, so that field must
                // be set for the right form before this is called.
                switch (FormNameList)
                {
                    case "201101":
                        // For form "201101": with AxisList holding this axis and MemberList
                        // holding "GrossCarryingAmountMember", a FieldName of
                        // "AmortizationIntangibleAssets" returns true on the first matching pair.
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
                        // This break leaves only the switch; the axis and member loops continue,
                        // so a later pair can still return true.
                        break;
                    case "200201":
                        // For the reserves form, only the deposit repayment reserve member has
                        // exceptions: the dividend appropriation and securities premium adjustment
                        // fields.
                        if (axisList[i].ToString() == "ComponentsOfReservesAxis")
                        {
                            if (memberList[j].ToString() == "DepositRepaymentReserveMember")
                            {
                                switch (FieldName)
                                {
                                    case "InterimEquityDividendAppropriation":
                                    case "InterimPreferredDividendAppropriation":
                                    case "InterimSpecialDividendAppropriation":
                                    case "InterimDividendAppropriation":
                                    case "FinalEquityDividendAppropriation":
                                    case "FinalPreferredDividendAppropriation":
                                    case "FinalSpecialDividendAppropriation":
                                    case "FinalDividendAppropriation":
                                    case "DividendAppropriation":
                                    case "EquityDividendTaxAppropriation":
                                    case "PreferredDividendTaxAppropriation":
                                    case "DividendTaxAppropriation":
                                    case "SecuritiesPremiumAdjustedBonusShares":
                                    case "SecuritiesPremiumAdjustedWritingOffDiscountExpensesIssueSharesDebentures":
                                    case "SecuritiesPremiumAdjustedWritingOffPreliminaryExpenses":
                                    case "SecuritiesPremiumAdjustedPremiumPayableRedemptionPreferenceSharesDebentures":
                                    case "SecuritiesPremiumAdjustedPurchaseOwnSharesOtherSecuritiesUnderSection68":
                                        return true;
                                }
                            }
                        }
                        break;
                    case "201001":
                        // Form "201001" mirrors the intangible-asset rules, using the
                        // tangible-asset axis, members and field names.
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
        return false;
    }

    /// <summary>
    /// Returns a SQL fragment starting with " and " that excludes the listed members on the form's
    /// axis column, for appending to a WHERE clause. Unknown form ids return "", which adds no
    /// condition. Forms 201001 and 201002 share one filter, and so do 201101 and 201102.
    /// </summary>
    protected string getParentList(string FormID)
    {
        switch (FormID)
        {
            case "200101":
                return " and ClassesOfShareCapitalAxis not in('EquitySharesMember','PreferenceSharesMember','ShareCapitalMember') ";
            case "300603":
                return " and CategoriesOfManufacturedAndTradedGoodsAxis not in('ManufacturedGoodsMember','TradedGoodsMember','ManufacturedAndTradedGoodsMember') ";
            case "200201":
                return " and ComponentsOfReservesAxis not in('RevaluationReserveMember','OtherReservesMember','ReservesMember') ";
            case "200301":
                // The borrowing-classification list is long; every member in it is excluded for
                // form 200301.
                return " and ClassificationOfBorrowingsAxis not in('BondsDebenturesMember','DebenturesMember','TermLoansMember','RupeeTermLoansFromBanksMember','ForeignCurrencyTermLoansFromBanksMember','RupeeTermLoansFromOthersMember','RupeeTermLoansFromOthersMember','OtherExternalCommercialBorrowingsMember','LoansRepayableOnDemandMember','DeferredPaymentForAcquisitionOfFixedAssetsMember','DeferredSalesTaxLoanMember','DeferredPaymentForeignSourcesMember','DeferredPaymentIndianSourcesMember','DepositsMember','LoansTakenForFixedAssetsMember','OtherLoansAndAdvancesOthersMember','LoansAndAdvancesFromRelatedPartiesMember') ";
            case "200604":
                return " and ClassificationOfLoansAndAdvancesAxis not in('LoansAndAdvancesToRelatedPartiesMember','OtherLoansAndAdvancesMember','AdvanceTaxMember') ";
            case "200606":
                return " and ClassificationOfInventoriesAxis not in('WasteMember','OtherInventoriesOthersMember','ScrapMember','CompanyTotalInventoriesMember') ";
            case "400405":
                return " and ShareholdingPatternAxis not in('ShareholdersMember','PromotersMember','IndianMember','ForeignMember','PublicShareholdingMember','InstitutionsMember','NonInstitutionsMember','NonInstitutionsCorporateBodiesMember','IndividualsMember') ";
            case "201002":
            case "201001":
                return " and ClassesOfTangibleAssetsAxis not in('ResidentialBuildingMember','OfficeBuildingMember','FactoryBuildingMember','OtherBuildingMember','FactoryEquipmentsMember','EmissionReductionEquipmentMember','OtherPollutionReductionEquipmentMember','OtherPlantAndEquipmentMember','ShipsVesselsMember','AircraftsHelicoptersMember','MotorVehiclesMember','OtherEquipmentsMember','OtherTangibleAssetsMember') ";
            case "201103":
                return " and MaterialIndividualIntangibleAssetsAxis not in('GoodwillOnConsolidationSubsidiariesMember','GoodwillOnInvestmentsJointVenturesMember','BrandsMember','TradeMarksMember','CopyrightsMember','PatentsMember','OtherIntellectualPropertyRightsMember','ServicesAndOperatingRightsMember','RecipesMember','FormulaeMember','ModelsMember','DesignsMember','PrototypesMember','LicensesMember','ExplorationLicenseMember','FranchiseMember','KnowhowMember','CommercialContractualRightsMember','OtherIntangibleAssetsOthersMember') ";
            case "201102":
            case "201101":
                return " and ClassesOfIntangibleAssetsAxis not in('GoodwillOnConsolidationSubsidiariesMember','GoodwillOnInvestmentsJointVenturesMember','BrandsMember','TradeMarksMember','CopyrightsMember','PatentsMember','OtherIntellectualPropertyRightsMember','ServicesAndOperatingRightsMember','RecipesMember','FormulaeMember','ModelsMember','DesignsMember','PrototypesMember','LicensesMember','ExplorationLicenseMember','FranchiseMember','KnowhowMember','CommercialContractualRightsMember','OtherIntangibleAssetsOthersMember') ";
            case "201301":
                return " and EnterprisesPrimaryReportableSegmentsAxis not in('PrimaryReportableSegmentsMember','MaterialReconcilingItemsForPrimaryReportableSegmentsMember') ";
            case "201302":
                return " and EnterprisesSecondaryReportableSegmentsAxis not in('SecondaryReportableSegmentsMember','MaterialReconcilingItemsForSecondaryReportableSegmentsMember') ";
            case "300606":
                // Form 300606 excludes the twenty numbered raw-material members.
                return " and DetailsOfRawMaterialsSparePartsAndComponentsConsumedAxis not in('RawMaterialsConsumed1Member','RawMaterialsConsumed2Member','RawMaterialsConsumed3Member','RawMaterialsConsumed4Member','RawMaterialsConsumed5Member','RawMaterialsConsumed6Member','RawMaterialsConsumed7Member','RawMaterialsConsumed8Member','RawMaterialsConsumed9Member','RawMaterialsConsumed10Member','RawMaterialsConsumed11Member','RawMaterialsConsumed12Member','RawMaterialsConsumed13Member','RawMaterialsConsumed14Member','RawMaterialsConsumed15Member','RawMaterialsConsumed16Member','RawMaterialsConsumed17Member','RawMaterialsConsumed18Member','RawMaterialsConsumed19Member','RawMaterialsConsumed20Member') ";
            case "400410":
                return " and IndebtednessAxis not in('IndebtednessMember') ";
            default:
                return "";
        }
    }

    /// <summary>
    /// Returns a narrower exclusion fragment than getParentList, mostly a single member per form.
    /// The fragment starts with "and" and has no leading space, so the caller must already end its
    /// SQL with a space. Unknown ids return "".
    /// </summary>
    protected string RemoveParent(string FormId)
    {
        switch (FormId)
        {
            case "200101":
                return "and ClassesOfShareCapitalAxis not in ('ShareCapitalMember') ";
            case "200201":
                return "and ComponentsOfReservesAxis not in ('ReservesMember')";
            case "200606":
                return "and ClassificationOfInventoriesAxis not in ('CompanyTotalInventoriesMember')";
            case "400405":
                return "and ShareholdingPatternAxis not in ('ShareholdersMember')";
            case "400403":
                return "and PrincipalBusinessActivitiesOfCompanyAxis not in ('ProductOrServiceMember')";
            case "200702":
                // Form 200702 filters on two axes. The first value is compared exactly as written,
                // including spaces and brackets.
                return "and ShareholdingPatternOfPromotersAndPublicAxis not in ('Shareholding pattern of promoters and public [Member]') and ClassificationBasedOnNationalityOrOriginAxis not in('ClassificationBasedOnNationalityOrOriginMember')";
            case "400408":
                // Form 400408 also filters on two axes: the top-ten shareholder axis and the
                // change-in-shareholding axis.
                return "and NameOfTop10ShareholderAxis not in ('NameOfTop10ShareholderMember') and ChangeInShareholdingAxis not in ('ShareholdingMember')";
            case "400409":
                return "and ChangeInShareholdingAxis not in ('ShareholdingMember')";
            case "400407":
                return "and ChangeInShareholdingAxis not in ('ShareholdingMember')";
            case "400410":
                // This form gives the same condition as getParentList returns for 400410, apart
                // from the leading space.
                return "and IndebtednessAxis not in ('IndebtednessMember')";
            case "300603":
                return "and CategoriesOfManufacturedAndTradedGoodsAxis not in ('ManufacturedAndTradedGoodsMember')";
            default:
                return "";
        }
    }

    /// <summary>
    /// Finds the namespace prefix for a tag by looking up the form's field rows. Only the first six
    /// characters of FormName are used as the form id, so a longer name maps to its six-character
    /// base form; a name shorter than six characters makes Substring throw.
    /// </summary>
    protected string getprefix(string tagName, string FormName)
    {
        // Rows with status 'O' are excluded, and ordering by controlid makes the first-defined row
        // win when a tag name appears more than once.
        DataSet ds = objMain.GetDataSet("select * from tblSYFormDetail1415 WHERE formnameid='" + EscapeSqlText(FormName.Substring(0, 6)) + "' and name='" + EscapeSqlText(tagName) + "' and status<>'O' order by controlid");
        if (ds.Tables[0].Rows.Count > 0)
        {
            return ds.Tables[0].Rows[0]["NSPrefix"].ToString();
        }
        // An unknown tag returns an empty prefix rather than null.
        return "";
    }
}
