using System;
using System.Collections;
using System.Data;

/// <summary>
/// The parent-child elements a client leaves out of its XBRL output for a year and report type
/// (spMCAPreChildExe, frmDalsanexPreChildExe).
/// </summary>
public class clsPreChildExe
{
    clsDBOperation objMain = new clsDBOperation();

    private Hashtable Keys(string sAction, Guid uCompID, short nClientId, string sFinYear, short nIsConsolidate)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", sAction);
        hst.Add("CompID", uCompID);
        hst.Add("ClientId", nClientId);
        hst.Add("FinYear", sFinYear);
        hst.Add("nIsConsolidate", nIsConsolidate);
        return hst;
    }

    public void DeletePreChildDetail(Guid uCompID, short nClientId, string sFinYear, short nIsConsolidate)
    {
        objMain.ExecuteNonQuery("spMCAPreChildExe", CommandType.StoredProcedure, Keys("Delete", uCompID, nClientId, sFinYear, nIsConsolidate));
    }

    /// <summary>Saves one row per element id, with the given checked state and user.</summary>
    public void SavePreChildDetail(Guid uCompID, short nClientId, string sFinYear, short nIsConsolidate, string[] arrId, int nIsChecked, int nUserId)
    {
        foreach (string sId in arrId)
        {
            Hashtable hst = Keys("Save", uCompID, nClientId, sFinYear, nIsConsolidate);
            hst.Add("Id", Convert.ToInt32(sId));
            hst.Add("IsChecked", nIsChecked);
            hst.Add("InsertUserId", nUserId);
            objMain.ExecuteNonQuery("spMCAPreChildExe", CommandType.StoredProcedure, hst);
        }
    }
}
