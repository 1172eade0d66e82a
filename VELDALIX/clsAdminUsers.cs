using System;
using System.Collections;
using System.Data;
using System.Web.Security;

/// <summary>
/// Back-office (Admin) users: the logout target, password hashing and menu rights.
/// </summary>
public class clsAdminUsers
{
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>Where an admin page sends a user without a valid admin session: the admin login.</summary>
    public static string getLogoutURl()
    {
        return "~/Admin/Default.aspx";
    }

    /// <summary>The password as this edition stores it: the hosted edition its MD5 hex form (as the admin user page stores
    /// it), the on-premise edition as typed (as clsFrmSignUp.ResetPassword stores each).</summary>
    public static string PasswordEncrypt(string sPassword)
    {
        if (clsVersion.IsSAAS())
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(sPassword ?? "", "MD5");
        }
        return sPassword;
    }

    public void DeleteAdminMenuRightsForUser(string sUserId)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "DeleteMenuRights");
        hst.Add("nUserId", sUserId);
        objMain.ExecuteNonQuery("spAdminLogin", CommandType.StoredProcedure, hst);
    }

    public void InsertAdminMenuRightsForUser(string sUserId, string[] sMenuIds)
    {
        foreach (string sMenuId in sMenuIds)
        {
            if (sMenuId == "")
            {
                continue;
            }
            Hashtable hst = new Hashtable();
            hst.Add("Action", "InsertMenuRights");
            hst.Add("nUserId", sUserId);
            hst.Add("nMenuId", sMenuId);
            objMain.ExecuteNonQuery("spAdminLogin", CommandType.StoredProcedure, hst);
        }
    }

    /// <summary>True when the admin user may open the page (app-relative path, "?Reset=..." included).</summary>
    public bool CheckPermission(string sPath, string sUserId)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "checkUserRight");
        hst.Add("nUserId", sUserId);
        hst.Add("sModuleLink", sPath);
        return Convert.ToString(objMain.ExecuteScalar("spAdminLogin", CommandType.StoredProcedure, hst)) == "True";
    }
}
