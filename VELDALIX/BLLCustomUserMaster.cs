/*
 * Reads and saves custom form settings. The master list is global, while every client-data query
 * is limited by sWhere to the session's company, client, financial year and consolidated flag,
 * with values supplied by SessionKeys.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;

/// <summary>
/// Custom report form list (2010-2011): the master list (tblCustomMaster) and the choices saved
/// for the current company, client, year and report type (tblCustomClientData).
/// </summary>
public class BLLCustomUserMaster
{
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// The key names match the sWhere parameters, and any missing session value throws on ToString.
    /// </summary>
    private Hashtable SessionKeys()
    {
        System.Web.SessionState.HttpSessionState Session = HttpContext.Current.Session;
        Hashtable hst = new Hashtable();
        hst.Add("nCompId", Session["CompId"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("nFinYear", Session["FinYear"].ToString());
        hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        return hst;
    }

    private const string sWhere = " WHERE nCompId = @nCompId AND nClientId = @nClientId AND nFinYear = @nFinYear AND IsConsolidated = @IsConsolidated";

    public bool IsCustomUpdate()
    {
        // True when at least one client-data row exists for the current keys.
        return objMain.GetDataTable("SELECT FormId FROM tblCustomClientData" + sWhere, CommandType.Text, SessionKeys()).Rows.Count > 0;
    }

    public DataTable CustomForms()
    {
        // Rows with an empty or NULL Status are left out.
        return objMain.GetDataTable("SELECT FormId, FormName, Status FROM tblCustomMaster WHERE Status <> ''");
    }

    public DataTable CustomFormsUpdated()
    {
        return objMain.GetDataTable("SELECT FormId, FormName, Status FROM tblCustomClientData" + sWhere, CommandType.Text, SessionKeys());
    }

    /// <summary>Saves the status chosen for each form (the arrays line up by index).</summary>
    public void SaveSettings(string[] arrFormId, string[] arrFormName, string[] arrStatus)
    {
        // arrStatus must be at least as long as arrFormId.
        for (int i = 0; i < arrFormId.Length; i++)
        {
            // A fresh table is built for each form because Hashtable.Add throws on a duplicate
            // key.
            Hashtable hst = SessionKeys();
            hst.Add("FormId", arrFormId[i]);
            hst.Add("Status", arrStatus[i]);
            // This only updates existing rows, so a form with no saved row is not added.
            objMain.ExecuteNonQuery("UPDATE tblCustomClientData SET Status = @Status" + sWhere + " AND FormId = @FormId", CommandType.Text, hst);
        }
    }
}
