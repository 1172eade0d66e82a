/*
 * Reads and writes auditor master records through one LINQ to SQL context, DCDC, and reads auditor
 * form rows through clsDBOperation. The lookups by membership number and the full list are limited
 * to the company whose Guid is in session CompID, while SelectMaster and DeleteDirector go by nId
 * alone. GetRecord turns one form-table row into FillSY400200Auditor objects for GetAuditor and
 * GetSYAuditor400200.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using DbLayer;

/// <summary>
/// Auditor master (tblAuditorMaster) of the logged-in company, through one
/// DataClasses1DataContext so that a record read here can be changed and saved back.
/// </summary>
public class BLLAuditorMaster
{
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// Throws when CompID is missing from the session or is not Guid text.
    /// </summary>
    private Guid CompId()
    {
        return new Guid(HttpContext.Current.Session["CompID"].ToString());
    }

    public tblAuditorMaster SelectMaster(int nId)
    {
        // Returns null when no record has this nId; SingleOrDefault throws if more than one does.
        return DCDC.tblAuditorMasters.SingleOrDefault(e => e.nId == nId);
    }

    /// <summary>The auditor picked in a form's membership list (its value is the master nId).</summary>
    public tblAuditorMaster GetAuditorFromMemberShip(string sId)
    {
        // A null sId converts to 0, and text that is not a number throws FormatException.
        return SelectMaster(Convert.ToInt32(sId));
    }

    public tblAuditorMaster AuditorMasterRecordId(string sMembershipNo)
    {
        Guid uCompId = CompId();
        // Returns the first match for the number in this company, or null. With duplicates, which
        // record comes back is not fixed, because no order is given.
        return DCDC.tblAuditorMasters.FirstOrDefault(e => e.MembershipNo == sMembershipNo && e.uCompId == uCompId);
    }

    public bool CheckExist(string sMembershipNo, string sNameOfAuditFirm)
    {
        Guid uCompId = CompId();
        // True only when the number, the firm name and the company all match; the same number with
        // another firm does not match.
        return DCDC.tblAuditorMasters.Any(e => e.MembershipNo == sMembershipNo && e.NameOfAuditFirm == sNameOfAuditFirm && e.uCompId == uCompId);
    }

    /// <summary>"Insert" adds the record; any other action saves the changes of a record read here.</summary>
    public void Save(tblAuditorMaster Auditor, string sAction)
    {
        if (sAction == "Insert")
        {
            DCDC.tblAuditorMasters.InsertOnSubmit(Auditor);
        }
        // SubmitChanges writes every pending change in DCDC, not only the changes to Auditor.
        DCDC.SubmitChanges();
    }

    public void DeleteDirector(int nId)
    {
        // An nId that is not found does nothing.
        tblAuditorMaster Auditor = SelectMaster(nId);
        if (Auditor != null)
        {
            DCDC.tblAuditorMasters.DeleteOnSubmit(Auditor);
            DCDC.SubmitChanges();
        }
    }

    public List<tblAuditorMaster> FillAuditorMaster()
    {
        Guid uCompId = CompId();
        return DCDC.tblAuditorMasters.Where(e => e.uCompId == uCompId).OrderBy(e => e.AuditorName).ToList();
    }

    /// <summary>The row of the form table named by the query string RecordId.</summary>
    private IEnumerable<FillSY400200Auditor> GetRecord(string sQuery)
    {
        System.Collections.Hashtable hst = new System.Collections.Hashtable();
        // A missing RecordId converts to 0.
        hst.Add("nId", Convert.ToInt32(HttpContext.Current.Request.QueryString["RecordId"]));
        DataTable dt = objMain.GetDataTable(sQuery, CommandType.Text, hst);
        List<FillSY400200Auditor> Rows = new List<FillSY400200Auditor>();
        // NULL signing dates come back as dEmpty instead of reaching Convert.ToDateTime.
        DateTime dEmpty = new DateTime(1900, 1, 1);
        foreach (DataRow dr in dt.Rows)
        {
            FillSY400200Auditor Fill = new FillSY400200Auditor();
            // nMasterId must not be NULL, because Convert.ToInt32 of DBNull throws
            // InvalidCastException.
            Fill.nMasterId = Convert.ToInt32(dr["nMasterId"]);
            Fill.SRNOfForm23B = dr["SRNOfForm23B"].ToString();
            Fill.DateOfSigningAuditReportByAuditors = dr["DateOfSigningAuditReportByAuditors"] == DBNull.Value ? dEmpty : Convert.ToDateTime(dr["DateOfSigningAuditReportByAuditors"]);
            Fill.DateOfSigningOfBalanceSheetByAuditors = dr["DateOfSigningOfBalanceSheetByAuditors"] == DBNull.Value ? dEmpty : Convert.ToDateTime(dr["DateOfSigningOfBalanceSheetByAuditors"]);
            // Only the 400200 query selects CategoryOfAuditor; for form 620000 the value keeps its
            // default.
            if (dt.Columns.Contains("CategoryOfAuditor"))
            {
                Fill.CategoryOfAuditor = dr["CategoryOfAuditor"].ToString();
            }
            Rows.Add(Fill);
        }
        return Rows;
    }

    /// <summary>Form 620000 row (old C&amp;I taxonomy).</summary>
    public IEnumerable<FillSY400200Auditor> GetAuditor()
    {
        return GetRecord("SELECT nMasterId, SRNOfForm23B, DateOfSigningAuditReportByAuditors, DateOfSigningOfBalanceSheetByAuditors FROM tblMCA620000_DetailsRegardingAuditors WHERE nId = @nId");
    }

    /// <summary>Form 400200 row (new C&amp;I taxonomy).</summary>
    public IEnumerable<FillSY400200Auditor> GetSYAuditor400200()
    {
        return GetRecord("SELECT nMasterId, SRNOfForm23B, DateOfSigningAuditReportByAuditors, DateOfSigningOfBalanceSheetByAuditors, CategoryOfAuditor FROM tblSY400202 WHERE nId = @nId");
    }
}
