/*
 * Turns one multi-row form's stored rows into XBRL on the caller's XmlTextWriter. The rows are
 * selected by client, company, consolidation flag and year filter. DataWriteFromTupleTableSY runs
 * once or twice depending on the year filter. Each run first prints year-level aggregate facts for
 * tags flagged Nillable -1 or -2. It then walks every data row, builds context ids from period
 * letter, year and axis members, and prints each displayable tag through incaPrint against the
 * current, other-period or opening-balance context. It uses page fields such as CIN, hst, objMain,
 * ParentChildList and the start and end dates, and helpers such as IsUsed, AddRowDimension,
 * MakeContext and getprefix.
 */
#region using

using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ic = iTextSharp.text;

#endregion

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page
{
    /// <summary>
    /// Function to generate Xbrl file.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2202")]
    protected void DataWriteFromTupleTableSY(string TableName, string ViewName, string FormName, string ClientId, string uCompID, ref long id, ref XmlTextWriter writer, string YearShow)
    {
        // Number of year passes. It stays 1 when YearShow is used as given and becomes 2 for the
        // recognised two-year filters. In two-year mode pass 0 rebuilds YearShow for the year
        // before the session year and pass 1 for the session year itself. All prior-year contexts
        // and facts are therefore written before any current-year ones.
        int FormLoopCnt = 1;
        // FormNameList keeps the form name exactly as passed. FormName itself is later cut to six
        // characters or has SQL conditions appended, so other members of the page read the full
        // value from here.
        FormNameList = FormName;
        // uCompID sits between single quotes in every query below, so each embedded quote is
        // doubled, for example A'B becomes A''B. A null argument becomes an empty string instead
        // of throwing.
        uCompID = (uCompID ?? "").Replace("'", "''");
        // ClientId is spliced into the queries without quotes, so it is first forced through a
        // long. Text that is not a whole number throws FormatException before any query runs, and
        // a null string becomes 0. The result is written with the invariant culture, so it carries
        // no group separators.
        ClientId = Convert.ToInt64(ClientId).ToString(System.Globalization.CultureInfo.InvariantCulture);
        // These three forms ignore the caller's YearShow and are filtered on the session financial
        // year alone. Session["FinYear"] must exist, because ToString on a missing entry throws
        // NullReferenceException. Quotes in the year text are doubled in the same way as uCompID.
        if (FormName == "400501" || FormName == "301001" || FormName == "301002")
        {
            YearShow = " (sFinYear='" + Session["FinYear"].ToString().Replace("'", "''") + "')";
        }
        // Only these exact strings, in both the hyphenated and the eight-digit year format, switch
        // on two-year mode. A filter that differs even in spacing, or names a pair not listed,
        // stays a single pass and is sent as given. The same applies to the three forms above,
        // because their rebuilt single-year filter never equals one of these strings.
        if (YearShow == " (sFinYear='2010-2011' or sFinYear='2011-2012')" || YearShow == " (sFinYear='20112012' or sFinYear='20122013')" || YearShow == " (sFinYear='2012-2013' or sFinYear='2013-2014')" || YearShow == " (sFinYear='20132014' or sFinYear='20142015')" || YearShow == " (sFinYear='2014-2015' or sFinYear='2015-2016')" || YearShow == " (sFinYear='20152016' or sFinYear='20162017')" || YearShow == " (sFinYear='2016-2017' or sFinYear='2017-2018')")
        {
            FormLoopCnt = 2;
        }

        // Everything below runs once per year pass. dsTableData, both tag lists and all context
        // ids are rebuilt each time, so a two-year call finishes one year completely before
        // starting the next.
        for (int Loopcnt = 0; Loopcnt < FormLoopCnt; Loopcnt++)
        {
            // Form codes are six characters. Trimming here also removes any condition that an
            // earlier year pass appended for forms 201001 and 201101, so every pass starts from
            // the plain code. The pass that needs such a suffix adds it again.
            if (FormName.Length > 6)
            {
                FormName = FormName.Substring(0, 6);
            }
            if (FormLoopCnt == 2)
            {
                if (Loopcnt == 0)
                {
                    // Prior-year filter. The first four characters of the session year are the
                    // start year, and the end year sits at offset 5 in the hyphenated format or
                    // offset 4 in the eight-digit one; both are reduced by one. Example:
                    // '2015-2016' gives sFinYear='2014-2015', and '20152016' gives
                    // sFinYear='20142015'. The session year needs at least nine characters when
                    // hyphenated and eight otherwise, or Substring throws.
                    YearShow = "  (sFinYear='" + (Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)) - 1) + (Session["FinYear"].ToString().Contains("-") ? "-" + (Convert.ToInt64(Session["FinYear"].ToString().Substring(5, 4)) - 1) : (Convert.ToInt64(Session["FinYear"].ToString().Substring(4, 4)) - 1).ToString()) + "' )";
                }
                else
                {
                    // Session-year filter for the second pass, built the same way without
                    // subtracting, so '2015-2016' yields sFinYear='2015-2016'. Because the parts
                    // go through Convert.ToInt64, any non-digit text in those positions throws
                    // FormatException.
                    YearShow = " (sFinYear='" + Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)) + (Session["FinYear"].ToString().Contains("-") ? "-" + Convert.ToInt64(Session["FinYear"].ToString().Substring(5, 4)) : Convert.ToInt64(Session["FinYear"].ToString().Substring(4, 4)).ToString()) + "' )";
                }
            }
            // Running id for text-block facts only. It is passed by reference to incaPrint for
            // text blocks and reset to -1 after each one. Every other fact passes the caller's id
            // by reference instead.
            long TuppleID = -1;
            // Consolidation flag used in the queries, defaulting to '0' when the session has no
            // entry. The text block lookup further down reads the session entry directly instead
            // of this variable.
            string IsConsolidatedKey = "0";
            if (Session["IsConsolidated"] != null)
            {
                IsConsolidatedKey = Session["IsConsolidated"].ToString();
            }

            // Row source for the pass is the view when ViewName is non-empty, otherwise the table.
            // RemoveParent adds form-specific filter text after YearShow, and getOrderFields adds
            // sort columns after sFinYear. 'desc' applies only to the last column in that list, so
            // sFinYear sorts descending only when getOrderFields adds nothing. This order sets the
            // row numbers later used in context ids and typed member values.
            DataSet dsTableData = objMain.GetDataSet("select * from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND  " + YearShow + " " + RemoveParent(FormName) + " order by sFinYear" + getOrderFields(FormName) + " desc");

            // AxisList and MemberList are page fields. They are emptied at the start of every
            // pass, so values left from another form or year pass are not kept.
            AxisList = "";
            MemberList = "";

            // With no rows for this year filter, the pass writes nothing at all, not even
            // aggregate facts.
            if (dsTableData.Tables[0].Rows.Count > 0)
            {
                DataSet tags = null;
                // Aggregate candidates are the form's non-obsolete tags (status not 'O') with
                // Nillable -1 or -2, in controlid order. Each is tested below, and its Nillable
                // cell in this in-memory DataSet is overwritten with -1 (print) or 0 (skip), which
                // the print loop reads. This method never writes that change back.
                tags = objMain.GetDataSet("SELECT fieldName,name,PeriodType,NSPrefix,itemlistid,DataType,nID,ElementType,Nillable FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID ='" + FormName + "' and FD.status<>'O' and (Nillable=-1 or Nillable=-2) order by  controlid");

                // sAxis collects SELECT-list items for the per-year aggregate query, each ending
                // in a comma so that sFinYear can follow. sAxisFields is never filled in this
                // method, so the GROUP BY below is on sFinYear alone and yields one row per year.
                string sAxis = "";
                string sAxisFields = "";
                // Each candidate costs one CheckData query per pass.
                for (int i = 0; i < tags.Tables[0].Rows.Count; i++)
                {
                    string sCheckQuery = "";
                    // Text blocks and numeric types are settled inside the switch and end with
                    // continue, which skips the generic check after it. Every other DataType falls
                    // through to that check.
                    switch (tags.Tables[0].Rows[i]["DataType"].ToString())
                    {
                        case "TextBlock":
                            // Text block data lives in tblSYnewTextBlock keyed by TagID, so
                            // presence is checked there rather than in the form table. When
                            // CheckData returns true, the aggregate query returns the literal '[
                            // As per Member(s) ]' under the tag's name instead of reading a
                            // column.
                            sCheckQuery = "select TagValue from dbo.tblSYnewTextBlock WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " and TagID=" + tags.Tables[0].Rows[i]["nID"].ToString() + " ";
                            if (CheckData(sCheckQuery))
                            {
                                // The alias is the tag row's first column, fieldName, so the print
                                // loop can read the placeholder back by FieldName.
                                sAxis = sAxis + " '[ As per Member(s) ]' " + tags.Tables[0].Rows[i][0].ToString() + ",";
                                tags.Tables[0].Rows[i]["Nillable"] = "-1";
                            }
                            else
                                tags.Tables[0].Rows[i]["Nillable"] = "0";
                            continue;
                        // These numeric DataType values share one path and get a per-year SUM when
                        // their column has data.
                        case "Monetary":
                        case "Decimal":
                        case "pershare":
                        case "MonetaryNotNegative":
                        case "shares":
                        case "persharenotnegative":
                        case "sharesnotnegative":
                        case "DecimalNotNegative":
                        case "Pure":
                            // Numeric tags are checked against their own column with the same
                            // client, company, consolidation and year filters. CheckData decides
                            // from this query whether the tag gets a SUM column.
                            sCheckQuery = "select " + tags.Tables[0].Rows[i]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";
                            if (CheckData(sCheckQuery))
                            {
                                // For these four forms the SUM negates the field on rows whose
                                // axis column holds the named member and adds all other rows
                                // unchanged. Example for 201001: a year with a
                                // GrossCarryingamountMember row of 500 and an
                                // AccumulatedDepreciationAndImpairmentMember row of 200 sums to
                                // 500 + (200 * -1) = 300.
                                if (FormName == "201001")
                                {
                                    sAxis = sAxis + "sum(case when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis ='AccumulatedDepreciationAndImpairmentMember' then " + tags.Tables[0].Rows[i]["FieldName"].ToString() + "*-1 else " + tags.Tables[0].Rows[i]["FieldName"].ToString() + " end)" + tags.Tables[0].Rows[i]["FieldName"].ToString() + ",";
                                }
                                else if (FormName == "201101")
                                {
                                    sAxis = sAxis + "sum(case when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis ='AccumulatedAmortizationAndImpairmentMember' then " + tags.Tables[0].Rows[i]["FieldName"].ToString() + "*-1 else " + tags.Tables[0].Rows[i]["FieldName"].ToString() + " end)" + tags.Tables[0].Rows[i]["FieldName"].ToString() + ",";
                                }
                                else if (FormName == "200602")
                                {
                                    sAxis = sAxis + "sum(case when DetailsOfProducingPropertiesAxis ='DepletionMember' then " + tags.Tables[0].Rows[i]["FieldName"].ToString() + "*-1 else " + tags.Tables[0].Rows[i]["FieldName"].ToString() + " end)" + tags.Tables[0].Rows[i]["FieldName"].ToString() + ",";
                                }
                                else if (FormName == "200603")
                                {
                                    sAxis = sAxis + "sum(case when DetailsOfPreproducingPropertiesAxis ='DepletionMember' then " + tags.Tables[0].Rows[i]["FieldName"].ToString() + "*-1 else " + tags.Tables[0].Rows[i]["FieldName"].ToString() + " end)" + tags.Tables[0].Rows[i]["FieldName"].ToString() + ",";
                                }
                                else
                                {
                                    // All other numeric forms get a plain per-year SUM, aliased
                                    // with the field name so it can be read back by FieldName.
                                    sAxis = sAxis + "sum(" + tags.Tables[0].Rows[i]["FieldName"].ToString() + ")" + tags.Tables[0].Rows[i]["FieldName"].ToString() + ",";
                                }
                                tags.Tables[0].Rows[i]["Nillable"] = "-1";
                            }
                            else
                                tags.Tables[0].Rows[i]["Nillable"] = "0";
                            continue;
                    }

                    // Generic types are checked here. The shareholding tags (field
                    // PercentageOfChangeInSharesHeldDuringYear, or nid 3978 or 3982) are tested
                    // only on rows whose ShareholdingPatternAxis is ShareholdersMember. Every
                    // other tag is tested on all rows of the filter.
                    if (tags.Tables[0].Rows[i]["FieldName"].ToString() == "PercentageOfChangeInSharesHeldDuringYear" || tags.Tables[0].Rows[i]["nid"].ToString() == "3978" || tags.Tables[0].Rows[i]["nid"].ToString() == "3982")
                    {
                        sCheckQuery = "select " + tags.Tables[0].Rows[i]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE ShareholdingPatternAxis='ShareholdersMember' and nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";
                    }
                    else
                    {
                        sCheckQuery = "select " + tags.Tables[0].Rows[i]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";
                    }
                    // Same marking as inside the switch: -1 prints the tag from the aggregate row,
                    // 0 skips it, and a tag with data gets the placeholder text.
                    if (CheckData(sCheckQuery))
                    {
                        sAxis = sAxis + " '[ As per Member(s) ]' " + tags.Tables[0].Rows[i][0].ToString() + ",";
                        tags.Tables[0].Rows[i]["Nillable"] = "-1";
                    }
                    else
                        tags.Tables[0].Rows[i]["Nillable"] = "0";
                }
                // The aggregate query runs only if at least one tag qualified; otherwise the pass
                // goes straight to row printing.
                if (sAxis != "")
                {
                    // Returns one row per sFinYear, newest first, holding each qualifying SUM or
                    // placeholder column plus the smallest nId of that year. getParentList
                    // supplies form-specific filter text between YearShow and GROUP BY.
                    DataSet dsUniqueCol = objMain.GetDataSet("select " + sAxis + " sFinYear,min(nId) nID from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " " + getParentList(FormName) + "group by " + sAxisFields + " sFinYear order by sFinYear desc");
                    // For each year row, every tag marked -1 is printed once, in controlid order,
                    // with that row's year.
                    for (int x = 0; x < dsUniqueCol.Tables[0].Rows.Count; x++)
                    {
                        for (int i = 0; i < tags.Tables[0].Rows.Count; i++)
                        {
                            // Tags set to 0 have no column in dsUniqueCol and are passed over.
                            if (tags.Tables[0].Rows[i]["Nillable"].ToString() == "-1")
                            {
                                // isPre is 1 for every aggregate fact. These calls also pass '0'
                                // as the parent id and an empty string in the following argument.
                                int isPre = 1;
                                // The two shareholding tags matched by Name or nID are re-summed
                                // over ShareholdersMember rows only, using the column named by
                                // Name. The printed value is cell [0][0] of that result, which is
                                // the newest year's sum, whichever year row x is being printed.
                                if (tags.Tables[0].Rows[i]["Name"].ToString() == "PercentageOfChangeInSharesHeldDuringYear" || tags.Tables[0].Rows[i]["nID"].ToString() == "3982")
                                {
                                    DataSet dsShareSum = objMain.GetDataSet("select sum( " + tags.Tables[0].Rows[i]["Name"].ToString() + " ),min(nId) nID from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE ShareholdingPatternAxis='ShareholdersMember' and  nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " group by " + sAxisFields + " sFinYear order by sFinYear desc");
                                    // An itemlistid of 100 replaces DataType with 'boolean' for
                                    // incaPrint. Every fact printed in this method applies the
                                    // same override.
                                    incaPrint(tags.Tables[0].Rows[i]["NSPrefix"].ToString(), tags.Tables[0].Rows[i]["Name"].ToString(), ref id, (tags.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[i]["DataType"].ToString()), tags.Tables[0].Rows[i]["PeriodType"].ToString(), dsUniqueCol.Tables[0].Rows[x]["sFinYear"].ToString(), dsShareSum.Tables[0].Rows[0][0].ToString(), ref writer, "0", isPre, "", tags.Tables[0].Rows[i]["nID"].ToString());
                                }
                                else if (tags.Tables[0].Rows[i]["nid"].ToString() == "3978")
                                {
                                    // nid 3978 sums the column named Name plus 'P', so Name 'X'
                                    // reads column 'XP', over ShareholdersMember rows. It also
                                    // prints the first row of the result.
                                    DataSet dsShareSum = objMain.GetDataSet("select sum( " + tags.Tables[0].Rows[i]["Name"].ToString() + "P ),min(nId) nID from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE ShareholdingPatternAxis='ShareholdersMember' and  nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " group by " + sAxisFields + " sFinYear order by sFinYear desc");
                                    incaPrint(tags.Tables[0].Rows[i]["NSPrefix"].ToString(), tags.Tables[0].Rows[i]["Name"].ToString(), ref id, (tags.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[i]["DataType"].ToString()), tags.Tables[0].Rows[i]["PeriodType"].ToString(), dsUniqueCol.Tables[0].Rows[x]["sFinYear"].ToString(), dsShareSum.Tables[0].Rows[0][0].ToString(), ref writer, "0", isPre, "", tags.Tables[0].Rows[i]["nID"].ToString());
                                }
                                else
                                {
                                    // Other tags read their aliased column from this year row.
                                    // That column holds a signed or plain SUM for numeric tags and
                                    // the placeholder text for the rest.
                                    incaPrint(tags.Tables[0].Rows[i]["NSPrefix"].ToString(), tags.Tables[0].Rows[i]["Name"].ToString(), ref id, (tags.Tables[0].Rows[i]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[i]["DataType"].ToString()), tags.Tables[0].Rows[i]["PeriodType"].ToString(), dsUniqueCol.Tables[0].Rows[x]["sFinYear"].ToString(), dsUniqueCol.Tables[0].Rows[x][tags.Tables[0].Rows[i]["FieldName"].ToString()].ToString(), ref writer, "0", isPre, "", tags.Tables[0].Rows[i]["nID"].ToString());
                                }
                            }
                        }
                    }
                }

                // The second tag list replaces the aggregate one. It holds displayable,
                // non-obsolete elements of the form whose master row's InsertTableName equals
                // TableName, excluding Member types, axes, abstract elements and abstract 'na'
                // rows. ParentChildList is a page field with extra filter text written for an
                // alias 'a.'; that prefix is removed because this query uses FD and FM. The
                // controlid order sets the order in which each row's facts are printed.
                tags = objMain.GetDataSet("SELECT FD.* FROM tblSYFormDetail1415 FD INNER JOIN tblSYFormMaster1415 FM ON FD.FormNAmeID = FM.FormNumber WHERE FD.status<>'O' and FD.FormNAmeID='" + FormName + "' and FM.InsertTableName='" + TableName + "' and Datatype<>'Member' and ElementType <>'AxisTyped'  and ElementType <>'Axis' and displayinreport=1 and (ElementType<>'Abstract' AND NOT (Abstract = 1 AND DataType = 'na')) " + ParentChildList.Replace("a.", "") + " ORDER BY controlid ASC");

                // Forms 201001 and 201101 take three passes over the rows. Pass 0 uses dsTableData
                // as read, pass 1 regroups by asset class and subclass with net amounts, and pass
                // 2 regroups by carrying-amount member alone. Every other form takes one pass.
                int passCount = 1;
                if (FormName == "201001" || FormName == "201101")
                {
                    passCount = 3;
                }

                // Passes 1 and 2 replace dsTableData and FormName without restoring them, so each
                // pass starts from the previous pass's changes. The inner row loop re-reads
                // Rows.Count on every iteration and therefore follows the replaced table.
                for (int j = 0; j < passCount; j++)
                {
                    // Row index i supplies the 1-based number (i + 1) used in context ids and
                    // typed member values.
                    for (int i = 0; i < dsTableData.Tables[0].Rows.Count; i++)
                    {
                        // All three context ids are reset for every row. The two-space value of
                        // sPriorContext and sOpeningContext means "not built yet". Its first
                        // character is a space, which differs from period letters such as 'I' or
                        // 'D', so until an other-period context exists every fact goes to
                        // sContext. The opening context is built only while it still holds this
                        // value.
                        string sContext = "";
                        string sPriorContext = "  ";
                        string sOpeningContext = "  ";

                        // For forms in this list the member value is generated from a label and
                        // the row number instead of being read from the row. The axis comes from
                        // the form's second axis row. Every other form, including 201001 and
                        // 201101 in all three passes, builds its scenario from the row's own axis
                        // columns in the else branch.
                        if (FormName == "200302" || FormName == "200401" || FormName == "200501" || FormName == "200608" || FormName == "200609" || FormName == "200701" || FormName == "200703" || FormName == "201303" || FormName == "201304" || FormName == "201601" || FormName == "202001" || FormName == "202301" || FormName == "202401" || FormName == "202402" || FormName == "202403" || FormName == "202501" || FormName == "202502" || FormName == "202503" || FormName == "202601" || FormName == "202602" || FormName == "202801" || FormName == "202802" || FormName == "202803" || FormName == "300401" || FormName == "300403" || FormName == "300701" || FormName == "400101" || FormName == "400202" || FormName == "400301" || FormName == "400302" || FormName == "301001" || FormName == "400401" || FormName == "400402" || FormName == "400404" || FormName == "400406" || FormName == "400411" || FormName == "400412" || FormName == "400413" || FormName == "400414" || FormName == "400415" || FormName == "400416" || FormName == "400417" || FormName == "400501")
                        {

                            // The context id starts with the upper-cased first letter of the first
                            // tag's PeriodType, then the row's start year. Example: PeriodType
                            // 'duration' and sFinYear '2015-2016' give 'D_2015'. This throws
                            // unless the second tag query returned at least one row and sFinYear
                            // has at least four characters.
                            sContext = tags.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);

                            // Reads the form's axis-like elements (typed axes, axes and tables) in
                            // controlid order. Only the row at index 1 is read, so the form needs
                            // at least two such elements.
                            DataTable dsAxis = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID='" + FormName + "' and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                            // Appends the axis name, its domain from GetDomain and the 1-based row
                            // number, for example 'D_2015_' + axis + domain + '1' on the first
                            // row. Each row of a year thus gets its own id.
                            sContext = sContext + "_" + dsAxis.Rows[1][0].ToString() + GetDomain(dsAxis.Rows[1][0].ToString()) + (i + 1);

                            // IsUsed receives the opposite period letter: 'I' for a D context, 'D'
                            // otherwise. The && short-circuits, so AddRowDimension is called only
                            // when IsUsed returns true, and the element is written only when both
                            // agree. sContext keeps its id either way, and facts below still refer
                            // to it.
                            if (IsUsed(tags, dsTableData, FormName, (sContext.StartsWith("D") ? "I" : "D"), i) && AddRowDimension(sContext))
                            {
                                // The context holds the entity, identified by the page's CIN under
                                // a fixed scheme URI, then the period, then a scenario with the
                                // typed dimension member.
                                writer.WriteStartElement("xbrli:context");
                                writer.WriteAttributeString("id", sContext);
                                writer.WriteStartElement("xbrli:entity");
                                writer.WriteStartElement("xbrli:identifier");
                                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                writer.WriteValue(CIN);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:period");
                                // Instant contexts ('I') take one date, and duration contexts take
                                // a start and an end. Current-year dates are used only when the
                                // row's sFinYear equals the session year as text. A row stored in
                                // the other year format therefore gets the prior-year dates.
                                if (sContext.ToUpper().Substring(0, 1) == "I")
                                {
                                    if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                    if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                // The scenario holds one typed member for the second axis row.
                                writer.WriteStartElement("xbrli:scenario");
                                writer.WriteStartElement("xbrdi:typedMember");
                                // The dimension attribute is NSPrefix:AxisName from the axis row.
                                // The child element is named with the same prefix and the domain
                                // name returned by GetDomain.
                                writer.WriteAttributeString("dimension", dsAxis.Rows[1][1].ToString() + ":" + dsAxis.Rows[1][0].ToString());
                                writer.WriteStartElement(dsAxis.Rows[1][1].ToString() + ":" + GetDomain(dsAxis.Rows[1][0].ToString()));

                                // Axes listed here map to a fixed label plus the 1-based row
                                // number, so KeyManagerialPersonnelsAndDirectorsAxis on the first
                                // row gives 'Directors1'. Any other axis uses its name with 'Axis'
                                // removed, so 'FooAxis' on row 3 gives 'Foo3'. Replace removes
                                // every occurrence of 'Axis' in the name, not just the last one.
                                if (dsAxis.Rows[1][0].ToString() == "KeyManagerialPersonnelsAndDirectorsAxis")
                                    writer.WriteValue("Directors" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "SignatoriesOfSecretarialAuditReportAxis")
                                    writer.WriteValue("Signatories" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "GeographicalDisclosureOfRevenueFromCustomersBasedOnCustomerLocationAxis")
                                    writer.WriteValue("Location" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "GeographicalAreasBasedOnCustomerLocationAxis")
                                    writer.WriteValue("Location" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "GeographicalDisclosureOfDetailsOnAssetsBasedOnLocationOfAssetsAxis")
                                    writer.WriteValue("Assets" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "GeographicalAreasBasedOnLocationOfAssetsAxis")
                                    writer.WriteValue("Assets" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "DirectorsSigningFinancialStatementsAxis")
                                    writer.WriteValue("DirectorssigningFS" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "ManagerSigningFinancialStatementsAxis")
                                    writer.WriteValue("Managers" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "TypesOfPrincipalProductOrServicesAxis")
                                    writer.WriteValue("ProductOrServices" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "ContractsArrangementsTransactionsNotAtArmsLengthBasisAxis")
                                    writer.WriteValue("Contracts" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "MaterialContractsArrangementsTransactionsAtArmsLengthBasisAxis")
                                    writer.WriteValue("MaterialContracts" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "AuditorsQualificationsReservationsAdverseRemarksInAuditorsReportAxis")
                                    writer.WriteValue("Auditorsremark" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "CompanySecretaryQualificationOrObservationOrOtherRemarksInSecretarialAuditReportAxis")
                                    writer.WriteValue("CSRemark" + (i + 1));
                                else if (dsAxis.Rows[1][0].ToString() == "ManagerialPersonnelsRemunerationAxis")
                                    writer.WriteValue("Remuneration" + (i + 1));
                                else
                                    writer.WriteValue(dsAxis.Rows[1][0].ToString().Replace("Axis", "") + (i + 1));


                                // Closes, in order, the domain element, typedMember, scenario and
                                // context opened above.
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            }
                            // Finds the first tag whose period letter differs from sContext, so a
                            // form that mixes instant and duration tags gets a second context for
                            // the same row and member. The loop ends after that one context is
                            // written, or as soon as AddRowDimension refuses its id. At most one
                            // such context is therefore written per row.
                            for (int k = 0; k < tags.Tables[0].Rows.Count; k++)
                            {
                                if (tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) != sContext.ToUpper().Substring(0, 1))
                                {
                                    // Here IsUsed receives the whole sContext string rather than a
                                    // single letter.
                                    if (IsUsed(tags, dsTableData, FormName, sContext, i))
                                    {
                                        // sPriorContext has the same shape as sContext with the
                                        // other period letter, for example 'I_2015_...' beside
                                        // 'D_2015_...'. It carries the same year, not the year
                                        // before.
                                        sPriorContext = tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                                        DataTable dsAxisPrecedingPrior = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID='" + FormName + "' and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                        // Uses the same axis suffix as sContext, so the two ids
                                        // differ only in their first letter.
                                        sPriorContext = sPriorContext + "_" + dsAxisPrecedingPrior.Rows[1][0].ToString() + GetDomain(dsAxisPrecedingPrior.Rows[1][0].ToString()) + (i + 1);

                                        // When AddRowDimension returns false, no element is
                                        // written. sPriorContext already holds the id, though, and
                                        // facts of that period type below still reference it.
                                        if (!AddRowDimension(sPriorContext))
                                        {
                                            break;
                                        }
                                        // Same structure as the main context; the period dates
                                        // follow this context's own letter.
                                        writer.WriteStartElement("xbrli:context");
                                        writer.WriteAttributeString("id", sPriorContext);
                                        writer.WriteStartElement("xbrli:entity");
                                        writer.WriteStartElement("xbrli:identifier");
                                        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                        writer.WriteValue(CIN);
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        writer.WriteStartElement("xbrli:period");
                                        if (sPriorContext.ToUpper().Substring(0, 1) == "I")
                                        {
                                            if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                            if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                        // Dimension and member value follow the same rules as for
                                        // sContext, so both contexts of a row name the same
                                        // member.
                                        writer.WriteAttributeString("dimension", dsAxisPrecedingPrior.Rows[1][1].ToString() + ":" + dsAxisPrecedingPrior.Rows[1][0].ToString());
                                        writer.WriteStartElement(dsAxisPrecedingPrior.Rows[1][1].ToString() + ":" + GetDomain(dsAxisPrecedingPrior.Rows[1][0].ToString()));
                                        if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "KeyManagerialPersonnelsAndDirectorsAxis")
                                            writer.WriteValue("Directors" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "SignatoriesOfSecretarialAuditReportAxis")
                                            writer.WriteValue("Signatories" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "GeographicalDisclosureOfRevenueFromCustomersBasedOnCustomerLocationAxis")
                                            writer.WriteValue("Location" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "GeographicalAreasBasedOnCustomerLocationAxis")
                                            writer.WriteValue("Location" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "GeographicalDisclosureOfDetailsOnAssetsBasedOnLocationOfAssetsAxis")
                                            writer.WriteValue("Assets" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "GeographicalAreasBasedOnLocationOfAssetsAxis")
                                            writer.WriteValue("Assets" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "DirectorsSigningFinancialStatementsAxis")
                                            writer.WriteValue("DirectorssigningFS" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "ManagerSigningFinancialStatementsAxis")
                                            writer.WriteValue("Managers" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "TypesOfPrincipalProductOrServicesAxis")
                                            writer.WriteValue("ProductOrServices" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "ContractsArrangementsTransactionsNotAtArmsLengthBasisAxis")
                                            writer.WriteValue("Contracts" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "MaterialContractsArrangementsTransactionsAtArmsLengthBasisAxis")
                                            writer.WriteValue("MaterialContracts" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "AuditorsQualificationsReservationsAdverseRemarksInAuditorsReportAxis")
                                            writer.WriteValue("Auditorsremark" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "CompanySecretaryQualificationOrObservationOrOtherRemarksInSecretarialAuditReportAxis")
                                            writer.WriteValue("CSRemark" + (i + 1));
                                        else if (dsAxisPrecedingPrior.Rows[1][0].ToString() == "ManagerialPersonnelsRemunerationAxis")
                                            writer.WriteValue("Remuneration" + (i + 1));
                                        else
                                            writer.WriteValue(dsAxisPrecedingPrior.Rows[1][0].ToString().Replace("Axis", "") + (i + 1));


                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        // Stops after one extra context for the row.
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Handles forms not in the list. Only 201001 and 201101 have work to
                            // do in passes 1 and 2; pass 0 and every other form use the rows read
                            // at the start.
                            if (j == 1)
                            {
                                // Compares Substring(0, 6) because FormName may already carry the
                                // condition added on an earlier row of this pass.
                                if (FormName.Substring(0, 6) == "201001")
                                {
                                    // FormName now carries an extra SQL condition. The form
                                    // lookups below splice FormName without quotes, so they read
                                    // FormNAmeID=201001 and name!=..., which drops the
                                    // carrying-amount axis from the axis list. From here on
                                    // FormName no longer equals '201001' in string comparisons,
                                    // while Substring(0, 6) still yields the code.
                                    FormName = "201001 and name!='CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis'";

                                    // Pass 1 query. The inner select groups by year, class,
                                    // subclass and carrying-amount member, and splits each
                                    // monetary field into a gross part (suffix 1) and an
                                    // accumulated part (suffix 2); within one group, one part is
                                    // 0. The outer select regroups by year, class and subclass.
                                    string innerSelect1 = "(select ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis, ";
                                    for (int k = 0; k < tags.Tables[0].Rows.Count; k++)
                                    {
                                        // Only fields for which CheckData returns true become
                                        // columns. A tag left out has no column here, so reading
                                        // it later throws inside the caught incaPrint call, and
                                        // that fact is dropped.
                                        string sFieldQuery = "select " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";
                                        if (CheckData(sFieldQuery))
                                        {
                                            // Monetary and MonetaryNotNegative fields are netted,
                                            // while every other type is taken with MIN.
                                            if (tags.Tables[0].Rows[k]["Datatype"].ToString() == "Monetary" || tags.Tables[0].Rows[k]["Datatype"].ToString() == "MonetaryNotNegative")
                                            {
                                                // The net amount per class is gross minus
                                                // accumulated. Example: gross 1000 and accumulated
                                                // 400 for one class and year give 1000 - 400 = 600.
                                                mainSelect = mainSelect + "(sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1)-sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2))as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                // The CASE splits by member inside each inner group.
                                                // Member names are compared as written, including
                                                // 'GrossCarryingamountMember' with its lower-case a.
                                                innerSelect1 = innerSelect1 + "(case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1, (case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='AccumulatedDepreciationAndImpairmentMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2, ";
                                            }
                                            else
                                            {
                                                // Non-monetary fields are reduced with MIN at both
                                                // levels, so a text field keeps its smallest value
                                                // within the group.
                                                mainSelect = mainSelect + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                innerSelect1 = innerSelect1 + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                            }
                                        }
                                    }
                                    // The inner select reads tblSYnew201001 directly rather than
                                    // the view, and it adds no getParentList filter.
                                    innerSelect1 = innerSelect1 + "sFinYear,Min(nID)nID from tblSYnew201001 WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " group by sFinYear,ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis) Query";
                                    // Aliasing the derived table as Query lets the outer select
                                    // group it. MIN(nID) gives each regrouped row an nId, which
                                    // the text blocks and facts below use as the parent id.
                                    mainSelect = mainSelect + " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,ClassesOfTangibleAssetsAxis, SubClassesOfTangibleAssetsAxis";
                                    // Replaces dsTableData. This statement runs again for every
                                    // row index of the pass and returns the same result each time.
                                    dsTableData = objMain.GetDataSet(mainSelect);
                                }
                                else if (FormName.Substring(0, 6) == "201101")
                                {
                                    FormName = "201101 and name!='CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis'";

                                    string innerSelect1 = "(select ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis, ";
                                    for (int k = 0; k < tags.Tables[0].Rows.Count; k++)
                                    {
                                        string sFieldQuery = "select " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";
                                        if (CheckData(sFieldQuery))
                                        {
                                            if (tags.Tables[0].Rows[k]["Datatype"].ToString() == "Monetary" || tags.Tables[0].Rows[k]["Datatype"].ToString() == "MonetaryNotNegative")
                                            {
                                                mainSelect = mainSelect + "(sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1)-sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2))as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                innerSelect1 = innerSelect1 + "(case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1, (case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='AccumulatedAmortizationAndImpairmentMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2, ";
                                            }
                                            else
                                            {
                                                mainSelect = mainSelect + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                innerSelect1 = innerSelect1 + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                            }
                                        }
                                    }
                                    innerSelect1 = innerSelect1 + "sFinYear,Min(nID)nID from tblSYnew201101 WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " group by sFinYear,ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis) Query";
                                    mainSelect = mainSelect + " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,ClassesOfIntangibleAssetsAxis, SubClassesOfIntangibleAssetsAxis";
                                    dsTableData = objMain.GetDataSet(mainSelect);
                                }
                            }
                            else if (j == 2)
                            {
                                // Pass 2 regroups by carrying-amount member alone, across all
                                // classes and subclasses.
                                if (FormName.Substring(0, 6) == "201001")
                                {
                                    // This condition excludes the class and subclass axes from the
                                    // axis lookups instead of the carrying-amount axis.
                                    FormName = "201001 and name not in('ClassesOfTangibleAssetsAxis','SubClassesOfTangibleAssetsAxis')";

                                    string innerSelect1 = "(select CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis, ";
                                    for (int k = 0; k < tags.Tables[0].Rows.Count; k++)
                                    {
                                        // NatureOfOtherTangibleAssets is left out of the pass 2
                                        // columns; the empty branch is what skips it.
                                        if (tags.Tables[0].Rows[k]["FieldName"].ToString() == "NatureOfOtherTangibleAssets")
                                        { }
                                        else
                                        {
                                            // Uses the same CheckData filter as pass 1, on the
                                            // view or the table.
                                            string sFieldQuery = "select " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";
                                            if (CheckData(sFieldQuery))
                                            {
                                                if (tags.Tables[0].Rows[k]["Datatype"].ToString() == "Monetary" || tags.Tables[0].Rows[k]["Datatype"].ToString() == "MonetaryNotNegative")
                                                {
                                                    // Here the parts are added. Each inner group holds a
                                                    // single member, so one part is 0 and the sum is
                                                    // that member's total. Example: the
                                                    // GrossCarryingamountMember group with part 1 = 1000
                                                    // and part 2 = 0 gives 1000.
                                                    mainSelect = mainSelect + "(sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1)+sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2))as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                    innerSelect1 = innerSelect1 + "(case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1, (case  when CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis='AccumulatedDepreciationAndImpairmentMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2, ";
                                                }
                                                else
                                                {
                                                    mainSelect = mainSelect + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                    innerSelect1 = innerSelect1 + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                }
                                            }
                                        }
                                    }
                                    // Unlike pass 1, the inner select adds getParentList for the
                                    // plain form code and groups by year and carrying-amount
                                    // member only.
                                    innerSelect1 = innerSelect1 + "sFinYear,Min(nID)nID from tblSYnew201001 WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " " + getParentList(("201001")) + " group by sFinYear,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis) Query";
                                    mainSelect = mainSelect + " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,CarryingAmountAccumulatedDepreciationAndGrossCarryingAmountAxis";
                                    // dsTableData becomes one row per year and carrying-amount
                                    // member.
                                    dsTableData = objMain.GetDataSet(mainSelect);
                                }
                                else if (FormName.Substring(0, 6) == "201101")
                                {
                                    // Same regrouping as for 201001, using the intangible asset
                                    // axes and tblSYnew201101.
                                    FormName = "201101 and name not in('ClassesOfIntangibleAssetsAxis','SubClassesOfIntangibleAssetsAxis')";

                                    string innerSelect1 = "(select CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis, ";
                                    string mainSelect = "select CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis, ";
                                    for (int k = 0; k < tags.Tables[0].Rows.Count; k++)
                                    {
                                        if (tags.Tables[0].Rows[k]["FieldName"].ToString() == "NatureOfOtherIntangibleAssets")
                                        { }

                                        else
                                        {
                                            string sFieldQuery = "select " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " order by sFinYear desc";
                                            if (CheckData(sFieldQuery))
                                            {
                                                if (tags.Tables[0].Rows[k]["Datatype"].ToString() == "Monetary" || tags.Tables[0].Rows[k]["Datatype"].ToString() == "MonetaryNotNegative")
                                                {
                                                    mainSelect = mainSelect + "(sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1)+sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2))as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                    innerSelect1 = innerSelect1 + "(case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='GrossCarryingamountMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "1, (case  when CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis='AccumulatedAmortizationAndImpairmentMember' then  sum(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ") else 0 end) as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + "2, ";
                                                }
                                                else
                                                {
                                                    mainSelect = mainSelect + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                    innerSelect1 = innerSelect1 + " min(" + tags.Tables[0].Rows[k]["FieldName"].ToString() + ")as " + tags.Tables[0].Rows[k]["FieldName"].ToString() + " ,";
                                                }
                                            }
                                        }
                                    }
                                    innerSelect1 = innerSelect1 + "sFinYear,Min(nID)nID from tblSYnew201101 WHERE nIsConsolidate ='" + IsConsolidatedKey + "' and nClientId=" + ClientId + " AND uCompID='" + uCompID + "' AND " + YearShow + " " + getParentList(("201101")) + " group by sFinYear,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis) Query";
                                    mainSelect = mainSelect + " sFinYear,Min(nID)nID from " + innerSelect1 + " group by sFinYear,CarryingAmountAccumulatedAmortizationAndImpairmentAndGrossCarryingAmountAxis";
                                    dsTableData = objMain.GetDataSet(mainSelect);
                                }
                            }
                            // When the regrouping returns no rows, Rows.Count becomes 0 and the
                            // row loop ends for this pass.
                            if (dsTableData.Tables[0].Rows.Count == 0)
                            {
                                continue;
                            }


                            // Same id prefix as in the list branch. MakeContext then builds the
                            // suffix from the axis rows and this data row's axis values.
                            sContext = tags.Tables[0].Rows[0]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                            // FormNAmeID is compared without quotes here. A plain code is read as
                            // a number, and a condition appended in passes 1 and 2 becomes part of
                            // the WHERE clause.
                            DataTable dsAxis = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                            sContext = sContext + "_" + MakeContext(dsAxis, dsTableData, i);

                            // Same IsUsed and AddRowDimension gate as in the list branch.
                            if (IsUsed(tags, dsTableData, FormName, (sContext.StartsWith("D") ? "I" : "D"), i) && AddRowDimension(sContext))
                            {

                                writer.WriteStartElement("xbrli:context");
                                writer.WriteAttributeString("id", sContext);
                                writer.WriteStartElement("xbrli:entity");
                                writer.WriteStartElement("xbrli:identifier");
                                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                writer.WriteValue(CIN);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteStartElement("xbrli:period");
                                if (sContext.ToUpper().Substring(0, 1) == "I")
                                {
                                    if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                    if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                // Writes one dimension per axis row after the first. Three form
                                // and axis pairs become typed members with fixed namespace names
                                // and the raw column value; all other axes become explicit
                                // members.
                                for (int axisCount = 1; axisCount < dsAxis.Rows.Count; axisCount++)
                                {

                                    // Form 400407 writes PromotersAxis as a typed member holding
                                    // the row's PromotersAxis column value unchanged.
                                    if (FormName == "400407" && dsAxis.Rows[axisCount][0].ToString() == "PromotersAxis")
                                    {
                                        writer.WriteStartElement("xbrdi:typedMember");
                                        writer.WriteAttributeString("dimension", "in-ca:PromotersAxis");
                                        writer.WriteStartElement("in-ca:PromotersDomain");
                                        writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxis.Rows[axisCount][0].ToString()].ToString());
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        continue;
                                    }
                                    else if (FormName == "400409" && dsAxis.Rows[axisCount][0].ToString() == "DirectorsAndKeyManagerialPersonnelAxis")
                                    {
                                        writer.WriteStartElement("xbrdi:typedMember");
                                        writer.WriteAttributeString("dimension", "in-ca:DirectorsAndKeyManagerialPersonnelAxis");
                                        writer.WriteStartElement("in-ca:DirectorsAndKeyManagerialPersonnelDomain");
                                        writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxis.Rows[axisCount][0].ToString()].ToString());
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        continue;
                                    }
                                    else if (FormName == "201201" && dsAxis.Rows[axisCount][0].ToString() == "DefinedBenefitPlansCategoriesAxis")
                                    {
                                        writer.WriteStartElement("xbrdi:typedMember");
                                        writer.WriteAttributeString("dimension", "in-gaap:DefinedBenefitPlansCategoriesAxis");
                                        writer.WriteStartElement("in-gaap:DefinedBenefitPlansCategoriesDomain");
                                        writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxis.Rows[axisCount][0].ToString()].ToString());
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        continue;
                                    }
                                    else
                                    {
                                        // An explicit member has the dimension NSPrefix:AxisName,
                                        // and its value is prefix:member, read from the row's
                                        // column named after the axis.
                                        writer.WriteStartElement("xbrdi:explicitMember");
                                        writer.WriteAttributeString("dimension", dsAxis.Rows[axisCount][1].ToString() + ":" + dsAxis.Rows[axisCount][0].ToString());
                                        // getprefix chooses the member's namespace prefix from the
                                        // member value and the form. When it returns an empty
                                        // string, the axis row's NSPrefix is used instead.
                                        string prefix = getprefix(dsTableData.Tables[0].Rows[i][dsAxis.Rows[axisCount][0].ToString()].ToString(), FormName);
                                        if (prefix == "")
                                            prefix = dsAxis.Rows[axisCount][1].ToString();
                                        writer.WriteValue(prefix + ":" + dsTableData.Tables[0].Rows[i][dsAxis.Rows[axisCount][0].ToString()].ToString());
                                        writer.WriteEndElement();
                                    }
                                }

                                // Closes the scenario and the context; the entity and period were
                                // already closed above.
                                writer.WriteEndElement();

                                writer.WriteEndElement();
                            }
                            // Builds the other-period context for this branch. It works as in the
                            // list branch, but uses MakeContext suffixes and the same per-axis
                            // member rules as sContext.
                            for (int k = 0; k < tags.Tables[0].Rows.Count; k++)
                            {
                                if (tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) != sContext.ToUpper().Substring(0, 1))
                                {
                                    // IsUsed again receives the whole sContext string.
                                    if (IsUsed(tags, dsTableData, FormName, sContext, i))
                                    {
                                        sPriorContext = tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_" + dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                                        DataTable dsAxisPriorPrecede = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                        sPriorContext = sPriorContext + "_" + MakeContext(dsAxisPriorPrecede, dsTableData, i);

                                        // As above, a refused id leaves sPriorContext set but
                                        // writes no element.
                                        if (!AddRowDimension(sPriorContext))
                                        {
                                            break;
                                        }
                                        writer.WriteStartElement("xbrli:context");
                                        writer.WriteAttributeString("id", sPriorContext);
                                        writer.WriteStartElement("xbrli:entity");
                                        writer.WriteStartElement("xbrli:identifier");
                                        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                        writer.WriteValue(CIN);
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        writer.WriteStartElement("xbrli:period");
                                        if (sPriorContext.ToUpper().Substring(0, 1) == "I")
                                        {
                                            if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                            if (Session["FinYear"].ToString() == dsTableData.Tables[0].Rows[i]["sFinYear"].ToString())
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
                                        for (int axisCount = 1; axisCount < dsAxisPriorPrecede.Rows.Count; axisCount++)
                                        {
                                            if (FormName == "400407" && dsAxisPriorPrecede.Rows[axisCount][0].ToString() == "PromotersAxis")
                                            {
                                                writer.WriteStartElement("xbrdi:typedMember");
                                                writer.WriteAttributeString("dimension", "in-ca:PromotersAxis");
                                                writer.WriteStartElement("in-ca:PromotersDomain");
                                                writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxisPriorPrecede.Rows[axisCount][0].ToString()].ToString());
                                                writer.WriteEndElement();
                                                writer.WriteEndElement();
                                                continue;
                                            }
                                            else if (FormName == "400409" && dsAxisPriorPrecede.Rows[axisCount][0].ToString() == "DirectorsAndKeyManagerialPersonnelAxis")
                                            {
                                                writer.WriteStartElement("xbrdi:typedMember");
                                                writer.WriteAttributeString("dimension", "in-ca:DirectorsAndKeyManagerialPersonnelAxis");
                                                writer.WriteStartElement("in-ca:DirectorsAndKeyManagerialPersonnelDomain");
                                                writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxisPriorPrecede.Rows[axisCount][0].ToString()].ToString());
                                                writer.WriteEndElement();
                                                writer.WriteEndElement();
                                                continue;
                                            }
                                            else if (FormName == "201201" && dsAxisPriorPrecede.Rows[axisCount][0].ToString() == "DefinedBenefitPlansCategoriesAxis")
                                            {
                                                writer.WriteStartElement("xbrdi:typedMember");
                                                writer.WriteAttributeString("dimension", "in-gaap:DefinedBenefitPlansCategoriesAxis");
                                                writer.WriteStartElement("in-gaap:DefinedBenefitPlansCategoriesDomain");
                                                writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxisPriorPrecede.Rows[axisCount][0].ToString()].ToString());
                                                writer.WriteEndElement();
                                                writer.WriteEndElement();
                                                continue;
                                            }
                                            else
                                            {
                                                writer.WriteStartElement("xbrdi:explicitMember");
                                                writer.WriteAttributeString("dimension", dsAxisPriorPrecede.Rows[axisCount][1].ToString() + ":" + dsAxisPriorPrecede.Rows[axisCount][0].ToString());
                                                string prefix = getprefix(dsTableData.Tables[0].Rows[i][dsAxisPriorPrecede.Rows[axisCount][0].ToString()].ToString(), FormName);
                                                if (prefix == "")
                                                    prefix = dsAxisPriorPrecede.Rows[axisCount][1].ToString();
                                                writer.WriteValue(prefix + ":" + dsTableData.Tables[0].Rows[i][dsAxisPriorPrecede.Rows[axisCount][0].ToString()].ToString());
                                                writer.WriteEndElement();
                                            }
                                        }
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        // Stops after one extra context for the row.
                                        break;
                                    }
                                }
                            }
                        }

                        // Fact loop. Every displayable tag of the row is printed, with its branch
                        // chosen by DataType, by whether FieldName equals Name plus 'P', and by
                        // form.
                        for (int k = 0; k < tags.Tables[0].Rows.Count; k++)
                        {
                            // Text blocks are not read from the row. Each one is fetched through
                            // spSYTextBlock1415 for this row's year and nId.
                            if (tags.Tables[0].Rows[k]["Datatype"].ToString().ToLower() == "textblock")
                            {
                                // hst is a shared parameter collection. It is cleared first
                                // because the same keys are added again for every text block.
                                hst.Clear();
                                hst.Add("Action", "GetSYTextBlockDetail");
                                // Company, client and consolidation come from the session rather
                                // than from the uCompID and ClientId arguments or
                                // IsConsolidatedKey. Session["IsConsolidated"] must therefore be
                                // set here, even though it was optional above.
                                hst.Add("uCompID", Session["CompID"].ToString());
                                hst.Add("nClientId", Session["ClientId"].ToString());
                                hst.Add("sFinYear", dsTableData.Tables[0].Rows[i]["sFinYear"].ToString());
                                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                                // FormId is FormName as it currently stands, including any
                                // condition appended in passes 1 and 2.
                                hst.Add("FormId", FormName);
                                hst.Add("TagId", tags.Tables[0].Rows[k]["nID"].ToString());
                                // nPID is the row's nId, which ties the text block to this data
                                // row.
                                hst.Add("nPID", dsTableData.Tables[0].Rows[i]["nId"].ToString());
                                // The first returned row's TagValue is the text used.
                                DataSet dsTxt = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, hst);
                                // A tag with no stored text prints nothing and leaves TuppleID
                                // unchanged.
                                if (dsTxt.Tables[0].Rows.Count > 0)
                                {
                                    string textBlockName = "";
                                    // HTML that contains a table goes through HTMLText, and any
                                    // other text goes through HTMLText1.
                                    if (dsTxt.Tables[0].Rows[0]["TagValue"].ToString().Contains("<table"))
                                    {
                                        textBlockName = HTMLText(dsTxt.Tables[0].Rows[0]["TagValue"].ToString());

                                    }
                                    else
                                    {

                                        textBlockName = HTMLText1(dsTxt.Tables[0].Rows[0]["TagValue"].ToString());
                                    }
                                    // A tag whose period letter differs from sPriorContext's goes
                                    // to sContext; otherwise it goes to sPriorContext. While
                                    // sPriorContext is still two spaces, every tag goes to
                                    // sContext.
                                    if (tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) != sPriorContext.ToUpper().Substring(0, 1))
                                    {
                                        // Text blocks pass TuppleID rather than the caller's id,
                                        // and the row's nId as parent id.
                                        incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref TuppleID, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), textBlockName, ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sContext, tags.Tables[0].Rows[k]["nID"].ToString());
                                    }
                                    else
                                    {
                                        incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref TuppleID, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), textBlockName, ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sPriorContext, tags.Tables[0].Rows[k]["nID"].ToString());
                                    }

                                    // Reset after each text block so that the next one starts from
                                    // -1.
                                    TuppleID = -1;
                                }
                            }
                            else if (tags.Tables[0].Rows[k]["Name"].ToString() + "P" == tags.Tables[0].Rows[k]["FieldName"].ToString() && FormName != "400406" && FormName != "400407" && FormName != "400408" && FormName != "400409" && FormName != "400405" && FormName != "400410" && FormName != "201201")
                            {
                                // Handles opening-balance fields, where FieldName equals Name plus
                                // 'P' (Name 'X' with FieldName 'XP'), for forms other than 400405
                                // to 400410 and 201201. They print only on a row from the year
                                // before the session year, using the listed pairs, for example
                                // rowYear '2014' with session '2015-2016'. Each pair names one
                                // year format only, so '2014' with '20152016' does not match and
                                // the tag prints nothing.
                                string rowYear = dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                                if (((rowYear == "2010" && Session["FinYear"].ToString() == "2011-2012")
                                    || (rowYear == "2011" && Session["FinYear"].ToString() == "20122013")
                                    || (rowYear == "2012" && Session["FinYear"].ToString() == "2013-2014")
                                    || (rowYear == "2013" && Session["FinYear"].ToString() == "20142015")
                                    || (rowYear == "2014" && Session["FinYear"].ToString() == "2015-2016")
                                    || (rowYear == "2015" && Session["FinYear"].ToString() == "20162017")
                                    || (rowYear == "2016" && Session["FinYear"].ToString() == "2017-2018")
                                    || (rowYear == "2017" && Session["FinYear"].ToString() == "20182019")
                                    || (rowYear == "2018" && Session["FinYear"].ToString() == "2019-2020")
                                    || (rowYear == "2019" && Session["FinYear"].ToString() == "20202021")
                                    || (rowYear == "2020" && Session["FinYear"].ToString() == "2021-2022")
                                    || (rowYear == "2021" && Session["FinYear"].ToString() == "20222023")
                                    || (rowYear == "2022" && Session["FinYear"].ToString() == "2023-2024"))
                                    && (FormName != "400406" && FormName != "400407" && FormName != "400408" && FormName != "400409" && FormName != "400405" && FormName != "400410" && FormName != "201201"))
                                {
                                    // The opening context is built once per row, for the first
                                    // matching tag, and later tags reuse it.
                                    if (sOpeningContext == "  ")
                                    {
                                        // '_Op_' marks the opening context, and the year is the
                                        // row's own start year. Example: PeriodType 'instant' with
                                        // sFinYear '2014-2015' gives 'I_Op_2014'.
                                        sOpeningContext = tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_Op_" + dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                                        // Reads the axis rows for MakeContext. FormName is spliced
                                        // without quotes, as in the other lookups.
                                        DataTable dsAxisOpening = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                        sOpeningContext = sOpeningContext + "_" + MakeContext(dsAxisOpening, dsTableData, i);

                                        // IsUsed gets a trailing true for opening contexts. As
                                        // before, AddRowDimension is called only when IsUsed
                                        // returns true.
                                        if (IsUsed(tags, dsTableData, FormName, (sOpeningContext.StartsWith("D") ? "I" : "D"), i, true) && AddRowDimension(sOpeningContext))
                                        {
                                            writer.WriteStartElement("xbrli:context");
                                            writer.WriteAttributeString("id", sOpeningContext);
                                            writer.WriteStartElement("xbrli:entity");
                                            writer.WriteStartElement("xbrli:identifier");
                                            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                            writer.WriteValue(CIN);
                                            writer.WriteEndElement();
                                            writer.WriteEndElement();
                                            writer.WriteStartElement("xbrli:period");
                                            if (FormName == "400405" || FormName == "400406" || FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName == "400410")
                                            {
                                                // The opening instant is the day before a start
                                                // date. Convert.ToDateTime parses the page field
                                                // with the current culture, so a start of 1 April
                                                // 2015 gives 31 March 2015.
                                                writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDate).AddDays(-1))));
                                            }
                                            else
                                            {
                                                // Uses the day before startDatePre, the start of the
                                                // prior period.
                                                writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
                                            }
                                            writer.WriteEndElement();
                                            writer.WriteStartElement("xbrli:scenario");
                                            // Every axis here becomes an explicit member, with the
                                            // same getprefix fallback to NSPrefix.
                                            for (int axisCount = 1; axisCount < dsAxisOpening.Rows.Count; axisCount++)
                                            {
                                                writer.WriteStartElement("xbrdi:explicitMember");
                                                writer.WriteAttributeString("dimension", dsAxisOpening.Rows[axisCount][1].ToString() + ":" + dsAxisOpening.Rows[axisCount][0].ToString());
                                                string prefix = getprefix(dsTableData.Tables[0].Rows[i][dsAxisOpening.Rows[axisCount][0].ToString()].ToString(), FormName);
                                                if (prefix == "")
                                                    prefix = dsAxisOpening.Rows[axisCount][1].ToString();
                                                writer.WriteValue(prefix + ":" + dsTableData.Tables[0].Rows[i][dsAxisOpening.Rows[axisCount][0].ToString()].ToString());
                                                writer.WriteEndElement();
                                            }
                                            writer.WriteEndElement();
                                            writer.WriteEndElement();
                                        }
                                    }
                                    // The fact is printed against sOpeningContext whether or not
                                    // its element was written. Any exception, such as the row
                                    // lacking the FieldName column, is caught and dropped, so that
                                    // one tag is left out and the loop carries on.
                                    try
                                    {
                                        // The value is read from the row's 'P' column, and the
                                        // row's nId is the parent id.
                                        incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sOpeningContext, tags.Tables[0].Rows[k]["nID"].ToString());

                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    TuppleID = -1;
                                }
                            }
                            else if (tags.Tables[0].Rows[k]["Name"].ToString() + "P" == tags.Tables[0].Rows[k]["FieldName"].ToString() && FormName == "201201")
                            {
                                // Form 201201 has its own opening-balance branch. Its pair list
                                // matches the one above apart from one extra pair, and its
                                // scenario writes DefinedBenefitPlansCategoriesAxis as a typed
                                // member.
                                string rowYear = dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                                if (((rowYear == "2010" && Session["FinYear"].ToString() == "2011-2012")
                                    || (rowYear == "2011" && Session["FinYear"].ToString() == "20122013")
                                    || (rowYear == "2012" && Session["FinYear"].ToString() == "2013-2014")
                                    || (rowYear == "2013" && Session["FinYear"].ToString() == "20142015")
                                    || (rowYear == "2014" && Session["FinYear"].ToString() == "2015-2016")
                                    || (rowYear == "2015" && Session["FinYear"].ToString() == "20162017")
                                    || (rowYear == "2019" && Session["FinYear"].ToString() == "2017-2018")
                                    || (rowYear == "2016" && Session["FinYear"].ToString() == "2017-2018")
                                    || (rowYear == "2017" && Session["FinYear"].ToString() == "20182019")
                                    || (rowYear == "2018" && Session["FinYear"].ToString() == "2019-2020")
                                    || (rowYear == "2019" && Session["FinYear"].ToString() == "20202021")
                                    || (rowYear == "2020" && Session["FinYear"].ToString() == "2021-2022")
                                    || (rowYear == "2021" && Session["FinYear"].ToString() == "20222023")
                                    || (rowYear == "2022" && Session["FinYear"].ToString() == "2023-2024"))
                                    && (FormName == "201201"))
                                {
                                    if (sOpeningContext == "  ")
                                    {
                                        // Here the year is the row's start year with no
                                        // subtraction; the Int64 round trip leaves the digits
                                        // unchanged, so '2014' stays '2014'.
                                        sOpeningContext = tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_Op_" + Convert.ToString(Convert.ToInt64(dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4))).ToString();
                                        DataTable dsAxisOpening = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");

                                        sOpeningContext = sOpeningContext + "_" + MakeContext(dsAxisOpening, dsTableData, i);

                                        // Same gate as the other opening contexts.
                                        if (IsUsed(tags, dsTableData, FormName, (sOpeningContext.StartsWith("D") ? "I" : "D"), i, true) && AddRowDimension(sOpeningContext))
                                        {
                                            writer.WriteStartElement("xbrli:context");
                                            writer.WriteAttributeString("id", sOpeningContext);
                                            writer.WriteStartElement("xbrli:entity");
                                            writer.WriteStartElement("xbrli:identifier");
                                            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                            writer.WriteValue(CIN);
                                            writer.WriteEndElement();
                                            writer.WriteEndElement();
                                            writer.WriteStartElement("xbrli:period");
                                            if (FormName == "400405" || FormName == "400406" || FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName == "400410")
                                            {
                                                writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDate).AddDays(-1))));
                                            }
                                            else
                                            {
                                                writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
                                            }
                                            writer.WriteEndElement();
                                            writer.WriteStartElement("xbrli:scenario");
                                            for (int axisCount = 1; axisCount < dsAxisOpening.Rows.Count; axisCount++)
                                            {
                                                // DefinedBenefitPlansCategoriesAxis gets a typed
                                                // member holding the raw column value, and the other
                                                // axes are explicit members.
                                                if (FormName == "201201" && dsAxisOpening.Rows[axisCount][0].ToString() == "DefinedBenefitPlansCategoriesAxis")
                                                {
                                                    writer.WriteStartElement("xbrdi:typedMember");
                                                    writer.WriteAttributeString("dimension", "in-gaap:DefinedBenefitPlansCategoriesAxis");
                                                    writer.WriteStartElement("in-gaap:DefinedBenefitPlansCategoriesDomain");
                                                    writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxisOpening.Rows[axisCount][0].ToString()].ToString());
                                                    writer.WriteEndElement();
                                                    writer.WriteEndElement();
                                                }
                                                else
                                                {
                                                    writer.WriteStartElement("xbrdi:explicitMember");
                                                    writer.WriteAttributeString("dimension", dsAxisOpening.Rows[axisCount][1].ToString() + ":" + dsAxisOpening.Rows[axisCount][0].ToString());
                                                    string prefix = getprefix(dsTableData.Tables[0].Rows[i][dsAxisOpening.Rows[axisCount][0].ToString()].ToString(), FormName);
                                                    if (prefix == "")
                                                        prefix = dsAxisOpening.Rows[axisCount][1].ToString();
                                                    writer.WriteValue(prefix + ":" + dsTableData.Tables[0].Rows[i][dsAxisOpening.Rows[axisCount][0].ToString()].ToString());
                                                    writer.WriteEndElement();
                                                }
                                            }
                                            writer.WriteEndElement();
                                            writer.WriteEndElement();
                                        }
                                    }
                                    // Same print as in the other opening-balance branch; any
                                    // exception drops only this fact.
                                    try
                                    {
                                        incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sOpeningContext, tags.Tables[0].Rows[k]["nID"].ToString());

                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    TuppleID = -1;
                                }
                            }
                            else
                            {
                                // Opening-balance fields for forms 400405, 400407, 400408, 400409
                                // and 400410; form 400406 has its own branch below.
                                if (tags.Tables[0].Rows[k]["Name"].ToString() + "P" == tags.Tables[0].Rows[k]["FieldName"].ToString() && (FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName == "400405" || FormName == "400410"))
                                {
                                    // rowYear is the first four characters of the row's year.
                                    string rowYear = dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                                    // Tags on rows outside these pairs are skipped with continue.
                                    // Up to 2012 the row year is paired with the following session
                                    // year; from 2014 on, each rowYear is paired with the session
                                    // year that starts with it, for example '2015' with
                                    // '2015-2016'.
                                    if (!(((rowYear == "2010" && Session["FinYear"].ToString() == "2011-2012")
                                        || (rowYear == "2011" && Session["FinYear"].ToString() == "20122013")
                                        || (rowYear == "2012" && Session["FinYear"].ToString() == "2013-2014")
                                        || (rowYear == "2014" && Session["FinYear"].ToString() == "20142015")
                                        || (rowYear == "2015" && Session["FinYear"].ToString() == "2015-2016")
                                        || (rowYear == "2016" && Session["FinYear"].ToString() == "20162017")
                                        || (rowYear == "2017" && Session["FinYear"].ToString() == "2017-2018")
                                        || (rowYear == "2018" && Session["FinYear"].ToString() == "20182019")
                                        || (rowYear == "2019" && Session["FinYear"].ToString() == "2019-2020")
                                        || (rowYear == "2020" && Session["FinYear"].ToString() == "20202021")
                                        || (rowYear == "2021" && Session["FinYear"].ToString() == "2021-2022")
                                        || (rowYear == "2022" && Session["FinYear"].ToString() == "20222023")
                                        || (rowYear == "2023" && Session["FinYear"].ToString() == "2023-2024"))
                                        && (FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName == "400405" || FormName == "400410" || FormName == "201201")))
                                    {
                                        continue;
                                    }
                                    // The context and the fact are produced only when
                                    // IsPreviousYearNotThere returns false. Otherwise the tag is
                                    // skipped, but TuppleID is still reset.
                                    if (!IsPreviousYearNotThere())
                                    {
                                        // Built once per row, for the first matching tag.
                                        if (sOpeningContext == "  ")
                                        {
                                            // Here the start year is reduced by one, so sFinYear
                                            // '2015-2016' with PeriodType 'instant' gives
                                            // 'I_Op_2014'.
                                            sOpeningContext = tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_Op_" + Convert.ToString(Convert.ToInt64(dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4)) - 1).ToString();
                                            DataTable dsAxisOpening1 = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                            sOpeningContext = sOpeningContext + "_" + MakeContext(dsAxisOpening1, dsTableData, i);
                                            // The element is written only when IsUsed returns
                                            // true, the condition below holds, and AddRowDimension
                                            // then accepts the id.
                                            if (IsUsed(tags, dsTableData, FormName, (sOpeningContext.StartsWith("D") ? "I" : "D"), i, true))
                                            {
                                                if (!IsPreviousYearNotThere() || (FormName != "400405" && FormName != "400406" && FormName != "400407" && FormName != "400408" && FormName != "400409" && FormName != "400410"))
                                                {
                                                    if (AddRowDimension(sOpeningContext))
                                                    {
                                                        writer.WriteStartElement("xbrli:context");
                                                        writer.WriteAttributeString("id", sOpeningContext);
                                                        writer.WriteStartElement("xbrli:entity");
                                                        writer.WriteStartElement("xbrli:identifier");
                                                        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                                        writer.WriteValue(CIN);
                                                        writer.WriteEndElement();
                                                        writer.WriteEndElement();
                                                        writer.WriteStartElement("xbrli:period");
                                                        // For these forms the opening instant is the day
                                                        // before startDate, the start of the current period.
                                                        if (FormName == "400405" || FormName == "400406" || FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName == "400410")
                                                        {
                                                            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDate).AddDays(-1))));
                                                        }
                                                        else
                                                        {
                                                            writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
                                                        }
                                                        writer.WriteEndElement();
                                                        writer.WriteStartElement("xbrli:scenario");
                                                        for (int axisCount = 1; axisCount < dsAxisOpening1.Rows.Count; axisCount++)
                                                        {
                                                            if (FormName == "400407" && dsAxisOpening1.Rows[axisCount][0].ToString() == "PromotersAxis")
                                                            {
                                                                writer.WriteStartElement("xbrdi:typedMember");
                                                                writer.WriteAttributeString("dimension", "in-ca:PromotersAxis");
                                                                writer.WriteStartElement("in-ca:PromotersDomain");
                                                                writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxisOpening1.Rows[axisCount][0].ToString()].ToString());
                                                                writer.WriteEndElement();
                                                                writer.WriteEndElement();
                                                                continue;
                                                            }
                                                            else if (FormName == "400409" && dsAxisOpening1.Rows[axisCount][0].ToString() == "DirectorsAndKeyManagerialPersonnelAxis")
                                                            {
                                                                writer.WriteStartElement("xbrdi:typedMember");
                                                                writer.WriteAttributeString("dimension", "in-ca:DirectorsAndKeyManagerialPersonnelAxis");
                                                                writer.WriteStartElement("in-ca:DirectorsAndKeyManagerialPersonnelDomain");
                                                                writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxisOpening1.Rows[axisCount][0].ToString()].ToString());
                                                                writer.WriteEndElement();
                                                                writer.WriteEndElement();
                                                                continue;
                                                            }
                                                            else if (FormName == "201201" && dsAxisOpening1.Rows[axisCount][0].ToString() == "DefinedBenefitPlansCategoriesAxis")
                                                            {
                                                                writer.WriteStartElement("xbrdi:typedMember");
                                                                writer.WriteAttributeString("dimension", "in-gaap:DefinedBenefitPlansCategoriesAxis");
                                                                writer.WriteStartElement("in-gaap:DefinedBenefitPlansCategoriesDomain");
                                                                writer.WriteValue(dsTableData.Tables[0].Rows[i][dsAxisOpening1.Rows[axisCount][0].ToString()].ToString());
                                                                writer.WriteEndElement();
                                                                writer.WriteEndElement();
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                writer.WriteStartElement("xbrdi:explicitMember");
                                                                writer.WriteAttributeString("dimension", dsAxisOpening1.Rows[axisCount][1].ToString() + ":" + dsAxisOpening1.Rows[axisCount][0].ToString());
                                                                string prefix = getprefix(dsTableData.Tables[0].Rows[i][dsAxisOpening1.Rows[axisCount][0].ToString()].ToString(), FormName);
                                                                if (prefix == "")
                                                                    prefix = dsAxisOpening1.Rows[axisCount][1].ToString();
                                                                writer.WriteValue(prefix + ":" + dsTableData.Tables[0].Rows[i][dsAxisOpening1.Rows[axisCount][0].ToString()].ToString());
                                                                writer.WriteEndElement();
                                                            }
                                                        }
                                                        writer.WriteEndElement();
                                                        writer.WriteEndElement();
                                                    }
                                                }
                                            }
                                        }
                                        // Prints against sOpeningContext; a failure drops only
                                        // this fact.
                                        try
                                        {
                                            incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sOpeningContext, tags.Tables[0].Rows[k]["nID"].ToString());

                                        }
                                        catch (Exception ex)
                                        {

                                        }

                                    }
                                    // TuppleID is reset for the next tag.
                                    TuppleID = -1;
                                    // continue skips the generic print below, so these tags are
                                    // printed only through the opening context.
                                    continue;
                                }

                                // Form 400406 takes opening-balance fields on the listed year
                                // pairs, which are the same as for the forms above. A row outside
                                // them prints nothing for the tag.
                                if (tags.Tables[0].Rows[k]["Name"].ToString() + "P" == tags.Tables[0].Rows[k]["FieldName"].ToString() && FormName == "400406")
                                {
                                    string rowYear = dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4);
                                    if ((rowYear == "2010" && Session["FinYear"].ToString() == "2011-2012")
                                        || (rowYear == "2011" && Session["FinYear"].ToString() == "20122013")
                                        || (rowYear == "2012" && Session["FinYear"].ToString() == "2013-2014")
                                        || (rowYear == "2014" && Session["FinYear"].ToString() == "20142015")
                                        || (rowYear == "2015" && Session["FinYear"].ToString() == "2015-2016")
                                        || (rowYear == "2016" && Session["FinYear"].ToString() == "20162017")
                                        || (rowYear == "2017" && Session["FinYear"].ToString() == "2017-2018")
                                        || (rowYear == "2018" && Session["FinYear"].ToString() == "20182019")
                                        || (rowYear == "2019" && Session["FinYear"].ToString() == "2019-2020")
                                        || (rowYear == "2020" && Session["FinYear"].ToString() == "20202021")
                                        || (rowYear == "2021" && Session["FinYear"].ToString() == "2021-2022")
                                        || (rowYear == "2022" && Session["FinYear"].ToString() == "20222023")
                                        || (rowYear == "2023" && Session["FinYear"].ToString() == "2023-2024"))
                                    {
                                        // Built once per row.
                                        if (sOpeningContext == "  ")
                                        {
                                            // The start year is reduced by one, as for the forms
                                            // above.
                                            sOpeningContext = tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) + "_Op_" + Convert.ToString(Convert.ToInt64(dsTableData.Tables[0].Rows[i]["sFinYear"].ToString().Substring(0, 4)) - 1).ToString();
                                            DataTable dsAxisOpening1 = objMain.GetDataTable("SELECT Name,NSPrefix FROM tblSYFormDetail1415 FD WHERE FD.FormNAmeID=" + FormName + " and FD.status<>'O' and ElementType in ('AxisTyped','Axis','Table') order by  controlid");
                                            // Builds the suffix with MakeContext1 instead of
                                            // MakeContext.
                                            sOpeningContext = sOpeningContext + "_" + MakeContext1(dsAxisOpening1, dsTableData, i);
                                            // Same IsUsed and AddRowDimension gate as the other
                                            // opening contexts.
                                            if (IsUsed(tags, dsTableData, FormName, (sOpeningContext.StartsWith("D") ? "I" : "D"), i, true) && AddRowDimension(sOpeningContext))
                                            {
                                                writer.WriteStartElement("xbrli:context");
                                                writer.WriteAttributeString("id", sOpeningContext);
                                                writer.WriteStartElement("xbrli:entity");
                                                writer.WriteStartElement("xbrli:identifier");
                                                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                                                writer.WriteValue(CIN);
                                                writer.WriteEndElement();
                                                writer.WriteEndElement();
                                                writer.WriteStartElement("xbrli:period");
                                                if (FormName == "400405" || FormName == "400406" || FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName == "400410")
                                                {
                                                    writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDate).AddDays(-1))));
                                                }
                                                else
                                                {
                                                    writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
                                                }
                                                writer.WriteEndElement();
                                                writer.WriteStartElement("xbrli:scenario");
                                                // Every axis row after the first writes the same
                                                // PromotersAxis typed member. Its value is the
                                                // second axis row's name without 'Axis' plus the row
                                                // number, for example 'Promoters1' when that name is
                                                // 'PromotersAxis'.
                                                for (int axisCount = 1; axisCount < dsAxisOpening1.Rows.Count; axisCount++)
                                                {
                                                    if (FormName == "400406")
                                                    {
                                                        writer.WriteStartElement("xbrdi:typedMember");
                                                        writer.WriteAttributeString("dimension", "in-ca:PromotersAxis");
                                                        writer.WriteStartElement("in-ca:PromotersDomain");
                                                        writer.WriteValue(dsAxisOpening1.Rows[1][0].ToString().Replace("Axis", "").ToString() + (i + 1));
                                                        writer.WriteEndElement();
                                                        writer.WriteEndElement();
                                                        continue;
                                                    }
                                                }
                                                writer.WriteEndElement();
                                                writer.WriteEndElement();
                                            }
                                        }
                                        // As above, a failure in incaPrint drops just this fact.
                                        try
                                        {
                                            incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sOpeningContext, tags.Tables[0].Rows[k]["nID"].ToString());

                                        }
                                        catch (Exception ex)
                                        {

                                        }

                                        TuppleID = -1;
                                    }
                                }
                                else
                                {
                                    // Generic print. The fact goes to sContext unless its period
                                    // letter matches sPriorContext's, in which case it goes to the
                                    // other-period context built for this row.
                                    if (tags.Tables[0].Rows[k]["PeriodType"].ToString().ToUpper().Substring(0, 1) != sPriorContext.ToUpper().Substring(0, 1))
                                    {
                                        try
                                        {
                                            // Form 202801 uses an incaPrint overload that also
                                            // receives the row's ReportingCurrencyOfSubsidiary
                                            // value and 0. A row without that column throws, and
                                            // the catch drops the fact.
                                            if (FormName == "202801")
                                            {
                                                incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), dsTableData.Tables[0].Rows[i]["ReportingCurrencyOfSubsidiary"].ToString(), 0, sContext, tags.Tables[0].Rows[k]["nID"].ToString());
                                            }
                                            else
                                            {
                                                // Other forms pass the row's FieldName value, its
                                                // nId as parent id, and sContext.
                                                incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sContext, tags.Tables[0].Rows[k]["nID"].ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {

                                        }
                                    }
                                    else
                                    {
                                        // Same calls against sPriorContext; the bare catch drops
                                        // any failure here as well.
                                        try
                                        {
                                            if (FormName == "202801")
                                            {
                                                incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), dsTableData.Tables[0].Rows[i]["ReportingCurrencyOfSubsidiary"].ToString(), 0, sPriorContext, tags.Tables[0].Rows[k]["nID"].ToString());
                                            }
                                            else
                                            {
                                                incaPrint(tags.Tables[0].Rows[k]["NSPrefix"].ToString(), tags.Tables[0].Rows[k]["Name"].ToString(), ref id, (tags.Tables[0].Rows[k]["itemlistid"].ToString() == "100" ? "boolean" : tags.Tables[0].Rows[k]["DataType"].ToString()), tags.Tables[0].Rows[k]["PeriodType"].ToString(), dsTableData.Tables[0].Rows[i]["sFinYear"].ToString(), dsTableData.Tables[0].Rows[i][tags.Tables[0].Rows[k]["FieldName"].ToString()].ToString(), ref writer, dsTableData.Tables[0].Rows[i]["nId"].ToString(), sPriorContext, tags.Tables[0].Rows[k]["nID"].ToString());
                                            }

                                        }
                                        catch
                                        {

                                        }
                                    }


                                    // TuppleID is reset before the next tag.
                                    TuppleID = -1;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
