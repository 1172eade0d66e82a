using System;
using System.Collections;
using System.Data;

/// <summary>
/// The last year, report type, client and taxonomy each user worked on (spLastInformation), used
/// to rebuild the session at login.
/// </summary>
public class clsLastInformation
{
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// Fills the values saved for the user. A user with nothing saved gets the default year,
    /// standalone (0), the C&amp;I taxonomy and no client.
    /// </summary>
    public void GenerateDefaultSession(int nUserId, ref string sFinYear, ref string sIsConsolidated, ref string sClientId, ref string sTaxonomy)
    {
        sFinYear = string.IsNullOrEmpty(sFinYear) ? clsVersion.GetDefaultFinYear() : sFinYear;
        sIsConsolidated = string.IsNullOrEmpty(sIsConsolidated) ? "0" : sIsConsolidated;
        sTaxonomy = string.IsNullOrEmpty(sTaxonomy) ? "CI" : sTaxonomy;
        Hashtable hst = new Hashtable();
        hst.Add("Action", "Get");
        hst.Add("nUserId", nUserId);
        DataSet ds = objMain.GetDataSet("spLastInformation", CommandType.StoredProcedure, hst);
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            sFinYear = dr["sFinYear"] == DBNull.Value ? sFinYear : dr["sFinYear"].ToString();
            sIsConsolidated = dr["nIsConsolidated"] == DBNull.Value ? sIsConsolidated : dr["nIsConsolidated"].ToString();
            sClientId = dr["nClientId"] == DBNull.Value ? sClientId : dr["nClientId"].ToString();
            sTaxonomy = dr["sTaxonomy"] == DBNull.Value ? sTaxonomy : dr["sTaxonomy"].ToString();
        }
    }

    /// <summary>The same for callers that pass out arguments.</summary>
    public void GenerateDefaultSession(long nUserId, out string sFinYear, out string sIsConsolidated, out string sClientId, out string sTaxonomy)
    {
        sFinYear = sIsConsolidated = sClientId = sTaxonomy = "";
        GenerateDefaultSession((int)nUserId, ref sFinYear, ref sIsConsolidated, ref sClientId, ref sTaxonomy);
    }

    public void SaveRecord(int nUserId, string sFinYear, int nIsConsolidated, string sTaxonomy)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "SaveYear");
        hst.Add("nUserId", nUserId);
        hst.Add("sFinYear", sFinYear);
        hst.Add("nIsConsolidated", nIsConsolidated);
        hst.Add("sTaxonomy", sTaxonomy);
        objMain.ExecuteNonQuery("spLastInformation", CommandType.StoredProcedure, hst);
    }

    public void SaveRecord(int nUserId, int nClientId, string sTaxonomy)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "SaveClient");
        hst.Add("nUserId", nUserId);
        hst.Add("nClientId", nClientId);
        hst.Add("sTaxonomy", sTaxonomy);
        objMain.ExecuteNonQuery("spLastInformation", CommandType.StoredProcedure, hst);
    }
}
