using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Web;

/// <summary>
/// Edition, version and registration values of this installation. The edition values come from
/// web.config appSettings; the registration values come from Session RegProduct/RegValue, which
/// the licence checks fill ("" when the product is not registered).
/// </summary>
public class clsVersion
{
    private static string Setting(string sKey, string sDefault)
    {
        string s = ConfigurationManager.AppSettings[sKey];
        return string.IsNullOrEmpty(s) ? sDefault : s;
    }

    public static string GetVersionName()
    {
        return Setting("VersionName", "");
    }

    public static string GetDownloadFile()
    {
        return Setting("DownloadFile", "");
    }

    public static string GetProductName()
    {
        return Setting("ProductName", "");
    }

    public static bool IsSAAS()
    {
        return Setting("IsSAAS", "false").ToLower() == "true";
    }

    public static string SAAStype()
    {
        return Setting("SAASType", "");
    }

    public static string GetCompTypeSession()
    {
        HttpContext ctx = HttpContext.Current;
        if (ctx != null && ctx.Session != null && ctx.Session["CompType"] != null && ctx.Session["CompType"].ToString() != "")
        {
            return ctx.Session["CompType"].ToString();
        }
        return Setting("CompType", "");
    }

    public static string GetCompTypeName(string sCompType)
    {
        return sCompType == "GALNELIO" ? GetProductName() : sCompType;
    }

    public static string GetDefaultFinYear()
    {
        return Setting("DefaultFinYear", "");
    }

    public static string ToTitleCase(string sText)
    {
        return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sText ?? "");
    }

    /// <summary>Version of the database: the Version of the single tblVersion row, "" when there is none or the database is missing.</summary>
    public static string GetDBVersion()
    {
        try
        {
            clsDBOperation objDB = new clsDBOperation();
            DataTable dt = objDB.GetDataTable("SELECT Version FROM tblVersion");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["Version"].ToString();
            }
        }
        catch
        {
        }
        return "";
    }

    /// <summary>Keeps exactly one tblVersion row holding this version, Flag 0.</summary>
    public void UpdateVersionTable()
    {
        clsDBOperation objDB = new clsDBOperation();
        Hashtable hst = new Hashtable();
        hst.Add("Version", GetVersionName());
        if (objDB.ExecuteNonQuery("UPDATE tblVersion SET Version = @Version, Flag = 0", CommandType.Text, hst) < 1)
        {
            objDB.ExecuteNonQuery("INSERT INTO tblVersion (Version, Flag) VALUES (@Version, 0)", CommandType.Text, hst);
        }
    }

    /// <summary>Drops the cached settings so that an edited web.config is read again.</summary>
    public static void UpdateWebConfig()
    {
        ConfigurationManager.RefreshSection("appSettings");
    }

    /// <summary>
    /// Asks the update host (appSettings VersionCheckURL) for the latest version. Returns that
    /// version when it differs from this one, else "". An unreachable host gives "".
    /// </summary>
    public static string CheckOnlineVersion()
    {
        try
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Setting("VersionCheckURL", ""));
            req.Timeout = 5000;
            using (WebResponse res = req.GetResponse())
            using (StreamReader sr = new StreamReader(res.GetResponseStream()))
            {
                string sOnline = sr.ReadToEnd().Trim();
                if (sOnline != "" && sOnline != GetVersionName())
                {
                    return sOnline;
                }
            }
        }
        catch
        {
        }
        return "";
    }

    private static bool IsRegistered(string sRegProduct, string sRegValue)
    {
        return !string.IsNullOrEmpty(sRegProduct) && !string.IsNullOrEmpty(sRegValue);
    }

    // RegValue is "<returns><sub users, 2 digits>" (licence key) or "<returns>|<sub users>" (SaaS).
    private static int RegPart(string sRegValue, int nPart)
    {
        string sValue;
        if (sRegValue.Contains("|"))
        {
            sValue = sRegValue.Split('|')[nPart];
        }
        else
        {
            sValue = nPart == 0 ? sRegValue.Substring(0, Math.Max(0, sRegValue.Length - 2)) : sRegValue.Substring(Math.Max(0, sRegValue.Length - 2));
        }
        int n;
        return int.TryParse(sValue, out n) ? n : 0;
    }

    public static string GetRegisterVersion(string sRegProduct, string sRegValue)
    {
        return IsRegistered(sRegProduct, sRegValue) ? sRegProduct : "Unregister";
    }

    public static short GetRegTotalReturns(string sRegProduct, string sRegValue)
    {
        return IsRegistered(sRegProduct, sRegValue) ? (short)RegPart(sRegValue, 0) : (short)0;
    }

    public static short GetRegSubUsers(string sRegProduct, string sRegValue)
    {
        return IsRegistered(sRegProduct, sRegValue) ? (short)RegPart(sRegValue, 1) : (short)0;
    }

    /// <summary>User rights management comes with a licence that allows sub users.</summary>
    public static bool GetRegURM(string sRegProduct, string sRegValue)
    {
        return GetRegSubUsers(sRegProduct, sRegValue) > 0;
    }

    public static bool GetRegEMail(string sRegProduct, string sRegValue)
    {
        return IsRegistered(sRegProduct, sRegValue);
    }

    public static bool GetRegBranding(string sRegProduct, string sRegValue)
    {
        return IsRegistered(sRegProduct, sRegValue);
    }
}

namespace BLayer
{
    /// <summary>The same class, for callers that name it BLayer.clsVersion.</summary>
    public class clsVersion : global::clsVersion
    {
    }
}
