/*
 * Records application-user logins through the spLoginHistory procedure; each method packs an
 * Action and its keys into a Hashtable for clsDBOperation. setLogin opens a row and returns its
 * nId, which setLastPageName and setLastSessionUpdateTime take to reach that row again. setLogout
 * sends only the user and IP address, and CheckUserAlreadyLogin reports whether the procedure
 * returns any row for the user.
 */
using System;
using System.Collections;
using System.Data;

/// <summary>
/// Login sessions of application users (spLoginHistory): one row per login, closed at logout.
/// </summary>
public class clsLoginHistory
{
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>Opens a login row and returns its id (kept in Session LoginHistoryId).</summary>
    public string setLogin(string sUserId, string sIPAddress)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "SetLogin");
        hst.Add("nUserId", sUserId);
        hst.Add("IPAddress", sIPAddress);
        DataSet ds = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);
        // With no table or no row in the result, the caller gets "" instead of an id.
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            return ds.Tables[0].Rows[0]["nId"].ToString();
        }
        return "";
    }

    /// <summary>True when the user still has an open login row.</summary>
    public bool CheckUserAlreadyLogin(string sUserId)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "CheckUserLogin");
        hst.Add("nUserId", sUserId);
        DataSet ds = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);
        // Any row in the first table counts as an open login; what the row holds is not read.
        return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
    }

    public void setLogout(string sUserId, string sIPAddress)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "SetLogout");
        hst.Add("nUserId", sUserId);
        hst.Add("IPAddress", sIPAddress);
        objMain.ExecuteNonQuery("spLoginHistory", CommandType.StoredProcedure, hst);
    }

    public void setLastPageName(string sPageName, string sUserId, string sIPAddress)
    {
        // Passes "" as the id, so the four-argument overload sends nId as DBNull.
        setLastPageName(sPageName, sUserId, sIPAddress, "");
    }

    public void setLastPageName(string sPageName, string sUserId, string sIPAddress, string sLoginHistoryId)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "SetLastPageName");
        hst.Add("sPageName", sPageName);
        hst.Add("nUserId", sUserId);
        hst.Add("IPAddress", sIPAddress);
        // The cast to object lets DBNull and the string share one conditional; an empty id reaches
        // the procedure as null, not as "".
        hst.Add("nId", sLoginHistoryId == "" ? (object)DBNull.Value : sLoginHistoryId);
        objMain.ExecuteNonQuery("spLoginHistory", CommandType.StoredProcedure, hst);
    }

    public void setLastSessionUpdateTime(string sLoginHistoryId, string sIPAddress, string sPageName)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "SetLastSessionUpdateTime");
        // The id goes as given, with no empty-to-null step as in setLastPageName.
        hst.Add("nId", sLoginHistoryId);
        hst.Add("IPAddress", sIPAddress);
        hst.Add("sPageName", sPageName);
        objMain.ExecuteNonQuery("spLoginHistory", CommandType.StoredProcedure, hst);
    }
}
