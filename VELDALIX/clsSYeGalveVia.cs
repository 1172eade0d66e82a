using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;

/// <summary>
/// Helpers of the SY (C&amp;I) taxonomy data-entry pages.
/// </summary>
public class clsSYeGalveVia
{
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// True when the form has elements that take a previous-year value (ApplyYear 'b' both years,
    /// or 'p' previous year) in the SY form details of either taxonomy.
    /// </summary>
    public bool BothYearApply(string sFormNumber)
    {
        Hashtable hst = new Hashtable();
        hst.Add("FormNameID", sFormNumber);
        object count = objMain.ExecuteScalar("SELECT COUNT(*) FROM (SELECT FormNameID, ApplyYear FROM tblSYFormDetail UNION ALL "
            + "SELECT FormNameID, ApplyYear FROM tblSYFormDetail1415) d WHERE FormNameID = @FormNameID AND ApplyYear IN ('b', 'p')", CommandType.Text, hst);
        return Convert.ToInt32(count) > 0;
    }

    /// <summary>
    /// The rows of a tuple table whose nId is the query string RecordId, with the signing date of column sDateColumn
    /// (1 Jan 1900 when empty, which the pages show as an empty box).
    /// </summary>
    private List<KeyValuePair<int, DateTime>> GetSigningRows(string sTable, string sDateColumn)
    {
        Hashtable hst = new Hashtable();
        hst.Add("nId", Convert.ToInt32(HttpContext.Current.Request.QueryString["RecordId"]));
        DataTable dt = objMain.GetDataTable("SELECT nMasterId, " + sDateColumn + " FROM " + sTable + " WHERE nId = @nId", CommandType.Text, hst);
        List<KeyValuePair<int, DateTime>> Rows = new List<KeyValuePair<int, DateTime>>();
        foreach (DataRow dr in dt.Rows)
        {
            Rows.Add(new KeyValuePair<int, DateTime>(Convert.ToInt32(dr["nMasterId"]),
                dr[sDateColumn] == DBNull.Value ? new DateTime(1900, 1, 1) : Convert.ToDateTime(dr[sDateColumn])));
        }
        return Rows;
    }

    /// <summary>Form 400301 record (directors signing the balance sheet, before 2014-15).</summary>
    public IEnumerable<FillDirectorSY400300> GetSYDirector400300()
    {
        List<FillDirectorSY400300> Rows = new List<FillDirectorSY400300>();
        foreach (KeyValuePair<int, DateTime> r in GetSigningRows("tblSY400301", "DateOfSigningOfBalanceSheetByDirector"))
        {
            Rows.Add(new FillDirectorSY400300 { nMasterId = r.Key, DateOfSigningOfBalanceSheetByDirector = r.Value });
        }
        return Rows;
    }

    /// <summary>Form 400403 record (directors signing the board report, before 2014-15).</summary>
    public IEnumerable<FillDirectorSY400400> GetSYDirector400400()
    {
        List<FillDirectorSY400400> Rows = new List<FillDirectorSY400400>();
        foreach (KeyValuePair<int, DateTime> r in GetSigningRows("tblSY400403", "DateOfSigningBoardReport"))
        {
            Rows.Add(new FillDirectorSY400400 { nMasterId = r.Key, DateOfSigningBoardReport = r.Value });
        }
        return Rows;
    }

    /// <summary>Form 400301 record of 2014-15 and later (directors signing the financial statements).</summary>
    public IEnumerable<FillDirectorSY400300> GetSYnewDirector400300()
    {
        List<FillDirectorSY400300> Rows = new List<FillDirectorSY400300>();
        foreach (KeyValuePair<int, DateTime> r in GetSigningRows("tblSYnew400301", "DateOfSigningOfFinancialStatementsByDirector"))
        {
            Rows.Add(new FillDirectorSY400300 { nMasterId = r.Key, DateOfSigningOfFinancialStatementsByDirector = r.Value });
        }
        return Rows;
    }

    /// <summary>Form 400417 record of 2014-15 and later (directors signing the board report).</summary>
    public IEnumerable<FillDirectorSY400400> GetSYNewDirector400400()
    {
        List<FillDirectorSY400400> Rows = new List<FillDirectorSY400400>();
        foreach (KeyValuePair<int, DateTime> r in GetSigningRows("tblSYNew400417", "DateOfSigningBoardReport"))
        {
            Rows.Add(new FillDirectorSY400400 { nMasterId = r.Key, DateOfSigningBoardReport = r.Value });
        }
        return Rows;
    }
}
