using System.Collections;
using System.Data;

/// <summary>
/// Previous-year values for the pre-2014-15 taxonomy pages, through spSYPyearImport: whether the
/// previous year may be imported for a form, and one tag's value, text block or footnote of it.
/// </summary>
public class clsImportPyear
{
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>True unless the procedure answers a Value other than "true" for the form.</summary>
    public bool GetImportPYearStatus(string uCompID, string nClientId, string sPFinYear, string sFormNumber)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "checkpYearImportCondition");
        hst.Add("FormNameID", sFormNumber);
        hst.Add("uCompID", uCompID);
        hst.Add("nClientId", nClientId);
        hst.Add("sFinYear", sPFinYear);
        DataTable dt = objMain.GetDataTable("spSYPyearImport", CommandType.StoredProcedure, hst);
        return dt == null || dt.Rows.Count == 0 || dt.Rows[0]["Value"].ToString().ToLower() == "true";
    }

    public string getValueFromPYear(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
    {
        return GetValue("GetValueFromPYear", uCompID, nClientId, cYearTagId, Year, sFormNumber, nIsConsolidate);
    }

    public string getValueFromPYearTextBlock(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
    {
        return GetValue("ImportPyearTextBlock", uCompID, nClientId, cYearTagId, Year, sFormNumber, nIsConsolidate);
    }

    public string getValueFromPYearFootNote(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
    {
        return GetValue("ImportPyearFootNote", uCompID, nClientId, cYearTagId, Year, sFormNumber, nIsConsolidate);
    }

    /// <summary>The Value of the procedure's first row for the Action, or "" when there is none.</summary>
    string GetValue(string action, string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", action);
        hst.Add("cYearTagId", cYearTagId);
        hst.Add("uCompID", uCompID);
        hst.Add("nClientID", nClientId);
        hst.Add("sFinYear", Year);
        hst.Add("FormNameID", sFormNumber);
        hst.Add("nIsConsolidate", nIsConsolidate);
        DataTable dt = objMain.GetDataTable("spSYPyearImport", CommandType.StoredProcedure, hst);
        return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["Value"].ToString() : "";
    }
}
