/*
 * Runs company general-information queries and report-type updates, fills year and report-type
 * drop-down lists, and sets the registration state kept in session. Financial years appear in two
 * forms: dashed, such as 2013-2014, and compact, such as 20122013. The year helpers accept both
 * forms when working out the previous year. GenerateLicenseSession derives a target year, then
 * fills the four registration fields from an online lookup, a license key, or the newest encrypted
 * row in tblSDUsers. It then copies those fields into session. The drop-down and registration code
 * read and write HttpContext.Current.Session, so they need an active request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Collections;
using System.Data.SqlClient;
using WinReg;
using KDKWIN;
using System.Linq;

public class clsGeneralInfo
{
    /// <summary>
    /// Shared parameter table for GetCompanyGeneralInfo. It is cleared before each use because
    /// Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    clsIMS2SD ims2sd = new clsIMS2SD();
    /// <summary>
    /// Copied from the static clsIMS2SD.isSDWorkFlow when the instance is built, so a later change
    /// to the static does not reach this instance.
    /// </summary>
    bool isSDWorkFlow = clsIMS2SD.isSDWorkFlow;
    /// <summary>
    /// Registration state that GenerateLicenseSession and its helpers fill. It starts unregistered
    /// with empty values. GenerateLicenseSession does not reset these, so a branch that finds no
    /// valid license leaves whatever they already held, which for a new instance is these defaults.
    /// </summary>
    string IsReg = "false"; string RegYear = ""; string RegProduct = ""; string RegValue = "";
    public clsGeneralInfo()
	{
	}
    /// <summary>
    /// Calls spRunQuery with a GetRecord action on tblMCA610000, keyed by company, client,
    /// financial year and consolidation flag, and names the result table GeneralInfo.
    /// </summary>
    public DataSet GetCompanyGeneralInfo(string nClientId, string sYear, string sCompId, string nIsConsolidate, bool flag)
    {
        hst.Clear();
        hst.Add("Action", "GetRecord");
        hst.Add("TableName", "tblMCA610000");
        hst.Add("uCompID", sCompId);
        hst.Add("nClientId", nClientId);
        hst.Add("sFinYear", sYear);
        hst.Add("nIsConsolidate", nIsConsolidate);
        return objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, "GeneralInfo");
    }
    public void updateGeneralInformationReporttype(Guid CompanyId, string sFinYear,string sIsConsolidated, string sClientId)
    {
        string tblName = "tblSY400100";
        // Only the 2010-2011 year is kept in tblMCA610000; every other year value, dashed or
        // compact, goes to tblSY400100.
        if (sFinYear == "2010-2011")
        {
            tblName = "tblMCA610000";
        }
        // Doubling single quotes keeps these values inside the string literals of the built
        // statement. The Guid text holds only hex digits and dashes, so it is not escaped.
        string clientId = sClientId.Replace("'", "''");
        string finYear = sFinYear.Replace("'", "''");
        // The UPDATE runs only when a matching row exists, so no row is ever inserted. A flag of
        // "0" stores Standalone and any other value stores Consolidated, matching the 0 and 1
        // values from FillReportTypeDDL.
        objMain.ExecuteNonQuery("IF EXISTS  ( SELECT * FROM " + tblName + "  WHERE uCompId='" + CompanyId.ToString() + "' And nClientId='" + clientId + "' And sFinYear = '" + finYear + "' ) " +
            " BEGIN  UPDATE " + tblName + " SET NatureOfReportStandaloneConsolidated = '" + (sIsConsolidated.ToString() == "0" ? "Standalone" : "Consolidated") + "' WHERE uCompId='" + CompanyId.ToString() + "' And nClientId='" + clientId + "' And sFinYear = '" + finYear + "' END");
    }

    /// <summary>
    /// Works like updateGeneralInformationReporttype, except that years other than 2010-2011 update
    /// tblsynew400100.
    /// </summary>
    public void updateGeneralInformationReporttype1415(Guid CompanyId, string sFinYear, string sIsConsolidated, string sClientId)
    {
        string tblName = "tblsynew400100";
        if (sFinYear == "2010-2011")
        {
            tblName = "tblMCA610000";
        }
        string clientId = sClientId.Replace("'", "''");
        string finYear = sFinYear.Replace("'", "''");
        objMain.ExecuteNonQuery("IF EXISTS  ( SELECT * FROM " + tblName + "  WHERE uCompId='" + CompanyId.ToString() + "' And nClientId='" + clientId + "' And sFinYear = '" + finYear + "' ) " +
            " BEGIN  UPDATE " + tblName + " SET NatureOfReportStandaloneConsolidated = '" + (sIsConsolidated.ToString() == "0" ? "Standalone" : "Consolidated") + "' WHERE uCompId='" + CompanyId.ToString() + "' And nClientId='" + clientId + "' And sFinYear = '" + finYear + "' END");
    }

    /// <summary>
    /// Adds a placeholder valued -1 and then one item per year. Years starting 2012, 2014, 2016 and
    /// so on carry the compact value, such as 20122013, and the rest carry the dashed value.
    /// FillYearDDL and GenerateLicenseSession both handle either form.
    /// </summary>
    public DropDownList FillFinYearListDDl(DropDownList ddl)
    {
        ddl.Items.Clear();
        ddl.Items.Add(new ListItem("Select One", "-1"));
        ddl.Items.Add(new ListItem("2010-2011", "2010-2011"));
        ddl.Items.Add(new ListItem("2011-2012", "2011-2012"));
        ddl.Items.Add(new ListItem("2012-2013", "20122013"));
        ddl.Items.Add(new ListItem("2013-2014", "2013-2014"));
        ddl.Items.Add(new ListItem("2014-2015", "20142015"));
        ddl.Items.Add(new ListItem("2015-2016", "2015-2016"));
        ddl.Items.Add(new ListItem("2016-2017", "20162017"));
        ddl.Items.Add(new ListItem("2017-2018", "2017-2018"));
        ddl.Items.Add(new ListItem("2018-2019", "20182019"));
        ddl.Items.Add(new ListItem("2019-2020", "2019-2020"));
        ddl.Items.Add(new ListItem("2020-2021", "20202021"));
        ddl.Items.Add(new ListItem("2021-2022", "2021-2022"));
        ddl.Items.Add(new ListItem("2022-2023", "20222023"));
        ddl.Items.Add(new ListItem("2023-2024", "2023-2024"));
        return ddl;
    }

    public DropDownList FillYearDDL(DropDownList ddl, string type)
    {
        // Reads the current year from Session["finYear"]; if that entry is missing, ToString
        // throws NullReferenceException. This overload always adds the placeholder.
        return FillYearDDL(ddl, HttpContext.Current.Session["finYear"].ToString(), type, true);
    }

    public DropDownList FillYearDDL(DropDownList ddl, string type, bool isDefault)
    {
        return FillYearDDL(ddl, HttpContext.Current.Session["finYear"].ToString(), type, isDefault);
    }

    /// <summary>
    /// Dashed input lowers both parts, so 2013-2014 gives 2012-2013. Compact input uses only the
    /// first four digits: 20122013 gives 2011 followed by 2012, that is 20112012. Convert.ToInt16
    /// throws FormatException on non-numeric parts.
    /// </summary>
    public string getPreviousYear(string FinYear)
    {
        string previousYear;
        if (FinYear.Contains("-"))
        {
            var setYear = Convert.ToInt16(FinYear.Split('-')[0].ToString()) - 1;

            previousYear= setYear.ToString() + "-" + (Convert.ToInt16(FinYear.Split('-')[1].ToString()) - 1).ToString();
        }
        else {
            previousYear = (Convert.ToInt16(FinYear.Substring(0, 4)) - 1).ToString() + Convert.ToInt16(FinYear.Substring(0, 4)).ToString();
        }
        return previousYear;
    }
    /// <summary>
    /// Rebuilds the list from FinYear. isDefault controls the -1 placeholder, and type chooses
    /// current, previous or both items, compared case-insensitively.
    /// </summary>
    public DropDownList FillYearDDL(DropDownList ddl, string FinYear, string type, bool isDefault)
    {
        ddl.Items.Clear();
        if (isDefault)
        {
            ddl.Items.Add(new ListItem("Select One", "-1"));
        }
        string currentYear = FinYear;
        string prevYear = "";

        // Compact years from FillFinYearListDDl go through the compact branch of getPreviousYear,
        // so 20142015 becomes 20132014.
        if (currentYear == "20122013")
        {
            prevYear = getPreviousYear("20122013");
        }

        else if (currentYear == "20142015")
        {
            prevYear = getPreviousYear("20142015");
        }

        else if (currentYear == "20162017")
        {
            prevYear = getPreviousYear("20162017");
        }

        else if (currentYear == "20182019")
        {
            prevYear = getPreviousYear("20182019");
        }

        else if (currentYear == "20202021")
        {
            prevYear = getPreviousYear("20202021");
        }

        else if (currentYear == "20222023")
        {
            prevYear = getPreviousYear("20222023");
        }


        else
        {
            // Every other value is treated as dashed, so 2019-2020 becomes 2018-2019. A value with
            // no dash has no second part, and indexing [1] throws IndexOutOfRangeException.
            prevYear = (Convert.ToInt16(FinYear.Split('-')[0].ToString()) - 1).ToString() + "-" + (Convert.ToInt16(FinYear.Split('-')[1].ToString()) - 1).ToString();
        }
        // A type other than c, p or b adds nothing beyond the optional placeholder.
        switch (type.ToLower())
        {

            case "c":
                ddl.Items.Add(new ListItem("Current Year", currentYear));
                break;

            case "p":
                ddl.Items.Add(new ListItem("Previous  Year", prevYear));
                break;

            case "b":
                ddl.Items.Add(new ListItem("Current Year", currentYear));
                ddl.Items.Add(new ListItem("Previous  Year", prevYear));
                break;
        }
        return ddl;
    }

    /// <summary>
    /// Values 0 and 1 are the flags that the update methods turn into Standalone and Consolidated.
    /// </summary>
    public DropDownList FillReportTypeDDL(DropDownList ddl)
    {
        ddl.Items.Clear();
        ddl.Items.Add(new ListItem("Select One", "-1"));
        ddl.Items.Add(new ListItem("Standalone", "0"));
        ddl.Items.Add(new ListItem("Consolidated", "1"));
        return ddl;
    }



    /// <summary>
    /// Writes the four registration values to session keys of the same names.
    /// GenerateLicenseSession calls this last, so session reflects whichever branch ran.
    /// </summary>
    protected void GenerateRegistrationSession(string IsReg, string RegYear, string RegProduct, string RegValue)
    {
        HttpContext.Current.Session["IsReg"] = IsReg;
        HttpContext.Current.Session["RegYear"] = RegYear;
        HttpContext.Current.Session["RegProduct"] = RegProduct;
        HttpContext.Current.Session["RegValue"] = RegValue;
    }

    public void GenerateLicenseSession(string uCompID, string sFinYear)
    {
        // rfinYear is the closing year of sFinYear plus one. For 2013-2014, characters 5 to 8 give
        // 2014, so rfinYear is 2015. For 20122013, characters 4 to 7 give 2013, so rfinYear is
        // 2014. A key-based license passes only if its year is at least this value.
        string rfinYear = "";
        if (sFinYear.ToString().Contains("-"))
        {
            var setYear = Convert.ToInt16(sFinYear.ToString().Substring(5, 4)) + 1;

            rfinYear = setYear.ToString();
        }
        else
        {
            rfinYear = (Convert.ToInt16(sFinYear.ToString().Substring(4, 4)) + 1).ToString();
        }



        // SAAS installs read registration from spRegistrationOnline. Other installs check license
        // keys or, in the SD workflow, the tblSDUsers row.
        if (clsVersion.IsSAAS())
        {
            // These locals hide the hst and objMain fields, so this lookup leaves the shared
            // parameter table untouched.
            Hashtable hst = new Hashtable();
            clsDBOperation objMain = new clsDBOperation();
            var ds = new DataSet();
            hst.Clear();
            hst.Add("Action", "GetRegDetail");
            // new Guid throws FormatException if uCompID is not in GUID form.
            hst.Add("uCompID", new Guid(uCompID));
            hst.Add("sFinYear", rfinYear);
            ds = objMain.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, hst);
            // Only the first row is used; with no rows the fields keep their current values.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // true.ToString() yields "True" with a capital T, while the key-based branches
                // store lowercase "true".
                IsReg = true.ToString();
                RegYear = ds.Tables[0].Rows[0][1].ToString();
                // Two specific product names in column 2 are mapped to SAASProfessional and
                // SAASCorporate; any other name is stored unchanged.
                if (ds.Tables[0].Rows[0][2].ToString() == "Professional dalsaNex")
                {
                    RegProduct = "SAASProfessional";
                }
                else if (ds.Tables[0].Rows[0][2].ToString() == "Corporate dalsaNex")
                {
                    RegProduct = "SAASCorporate";
                }
                else
                {
                    RegProduct = ds.Tables[0].Rows[0][2].ToString();
                }

                // Columns 3 and 4 are joined with a pipe, so A and B give A|B.
                RegValue = ds.Tables[0].Rows[0][3].ToString() + '|' + ds.Tables[0].Rows[0][4].ToString();

            }


        }
        else
        {
            if (isSDWorkFlow == false)
            {
                // Fetches the RegKey item stored for the company. Its sItemValue, if present,
                // becomes SubID and is the key checked when GetLicense returns nothing.
                Hashtable hstRegKey = new Hashtable();
                hstRegKey.Clear();
                hstRegKey.Add("Action", "Get");
                hstRegKey.Add("uCompID", new Guid(uCompID));
                hstRegKey.Add("sItemName", "RegKey");
                DataSet dsItem = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, hstRegKey);

                WinReg.ClsMain m = new WinReg.ClsMain("<license-passphrase>");
                // When this returns an empty string, the stored company key is checked instead.
                // Otherwise this value itself is checked.
                string a = m.GetLicense("DALSANEX");
                string SubID = "";




                if (dsItem.Tables[0].Rows.Count > 0)
                {
                    SubID = dsItem.Tables[0].Rows[0]["sItemValue"].ToString();
                }


                if (a == "")
                {
                    if (SubID != "" || SubID != "0")
                    {
                        if (dsItem.Tables[0].Rows.Count > 0)
                        {
                            ClsInfo info = new ClsInfoClass();
                            String systemID = info.GetSystemID();
                            string stemName = clsVersion.GetProductName();
                            string RegKey = dsItem.Tables[0].Rows[0]["sItemValue"].ToString();
                            // CheckKey returns pipe-separated fields. Field 0 is compared with
                            // TRUE, field 1 is compared with rfinYear as a year, field 2 becomes
                            // RegProduct, and fields 3 and 4 are joined into RegValue.
                            string check = info.CheckKey(RegKey, systemID, ref stemName);
                            string[] myArray = check.Split('|');
                            // Convert.ToInt32 throws if field 1 is not numeric, and reading field
                            // 4 throws if the result has fewer than five parts.
                            if ((myArray[0].ToUpper() == "TRUE") && (Convert.ToInt32(myArray[1].ToString()) >= Convert.ToInt32(rfinYear)))
                            {
                                IsReg = "true";
                                RegYear = myArray[1].ToString();
                                RegProduct = myArray[2].ToString();
                                // A one-character field 4 gets a leading 0, so fields 7 and 5 give
                                // 705, while 7 and 12 give 712.
                                if (myArray[4].ToString().Length == 1)
                                {
                                    RegValue = myArray[3].ToString() + "0" + myArray[4].ToString();
                                }
                                else
                                {
                                    RegValue = myArray[3].ToString() + myArray[4].ToString();
                                }
                            }
                        }
                    }
                }

                if (a != "")
                {
                    if (SubID != "" || SubID != "0")
                    {
                        string systemID = m.GetSystemID();
                        string stemName = clsVersion.GetProductName();
                        // Checks the non-empty GetLicense value against this machine's system ID,
                        // using the same flag, year and padding rules as the stored-key branch.
                        string check = m.CheckKey(a, systemID, stemName);
                        string[] myArray = check.Split('|');
                        if ((myArray[0].ToUpper() == "TRUE") && (Convert.ToInt32(myArray[1].ToString()) >= Convert.ToInt32(rfinYear)))
                        {
                            IsReg = "true";
                            RegYear = myArray[1].ToString();
                            RegProduct = myArray[2].ToString();
                            if (myArray[4].ToString().Length == 1)
                            {
                                RegValue = myArray[3].ToString() + "0" + myArray[4].ToString();
                            }
                            else
                            {
                                RegValue = myArray[3].ToString() + myArray[4].ToString();
                            }
                        }
                    }
                }

                // Also runs when GetLicense returned a value but the stored key is empty or 0, and
                // sets the fields by the same rules.
                if (a != "" && (SubID == "" || SubID == "0"))
                {
                    string systemID = m.GetSystemID();
                    string stemName = clsVersion.GetProductName();
                    string check = m.CheckKey(a, systemID, stemName);
                    string[] myArray = check.Split('|');
                    if ((myArray[0].ToUpper() == "TRUE") && (Convert.ToInt32(myArray[1].ToString()) >= Convert.ToInt32(rfinYear)))
                    {
                        IsReg = "true";
                        RegYear = myArray[1].ToString();
                        RegProduct = myArray[2].ToString();
                        if (myArray[4].ToString().Length == 1)
                        {
                            RegValue = myArray[3].ToString() + "0" + myArray[4].ToString();
                        }
                        else
                        {
                            RegValue = myArray[3].ToString() + myArray[4].ToString();
                        }
                    }
                }

            }
            else
            {
                // In the SD workflow, registration comes from the newest tblSDUsers row instead of
                // a license key.
                getLicenseDetails();
            }
        }










        // Runs after every branch, including those that found nothing, so session always receives
        // the current field values.
        GenerateRegistrationSession(IsReg, RegYear, RegProduct, RegValue);
    }




    /// <summary>
    /// Reads the newest tblSDUsers row by descending Id and decrypts each column in SQL Server with
    /// the pass code, which is passed as a parameter. It then sets the registration fields from the
    /// plan status.
    /// </summary>
    private void getLicenseDetails()
    {
        string PASS_CODE = clsIMS2SD.PASS_CODE;

        string query = @"
        SELECT TOP 1 
            CAST(DecryptByPassphrase(@passCode, MobileNo) AS NVARCHAR(MAX)) as MobileNo, 
            CAST(DecryptByPassphrase(@passCode, plan_id) AS NVARCHAR(MAX)) as plan_id,
            CAST(DecryptByPassphrase(@passCode, plan_name) AS NVARCHAR(MAX)) as plan_name,
            CAST(DecryptByPassphrase(@passCode, display_plan_name) AS NVARCHAR(MAX)) as display_plan_name,
            CAST(DecryptByPassphrase(@passCode, plan_type) AS NVARCHAR(MAX)) as plan_type,
            CAST(DecryptByPassphrase(@passCode, is_visible) AS NVARCHAR(MAX)) as is_visible,
            CAST(DecryptByPassphrase(@passCode, plan_version_id) AS NVARCHAR(MAX)) as plan_version_id,
            CAST(DecryptByPassphrase(@passCode, subscription_id) AS NVARCHAR(MAX)) as subscription_id,
            CAST(DecryptByPassphrase(@passCode, plan_status) AS NVARCHAR(MAX)) as plan_status,
            CAST(DecryptByPassphrase(@passCode, created_at) AS NVARCHAR(MAX)) as created_at
        FROM tblSDUsers 
        ORDER BY Id DESC";

        using (SqlConnection conn = new SqlConnection(CON))
        using (SqlCommand cmd = new SqlCommand(query, conn))
        {
            cmd.Parameters.AddWithValue("@passCode", PASS_CODE);
            try
            {
                conn.Open();
                SqlDataReader reader = cmd.ExecuteReader();

                // No row, or a row whose decrypted plan_id is empty, leaves the state unregistered
                // through setNoRowVariables.
                if (!reader.HasRows)
                {
                    setNoRowVariables();
                    return;
                }

                if (reader.Read())
                {
                    // DecryptByPassphrase yields NULL when decryption fails, so a wrong pass code
                    // also ends in an empty plan id.
                    string planId = reader["plan_id"] != DBNull.Value ? reader["plan_id"].ToString() : string.Empty;
                    if (string.IsNullOrEmpty(planId))
                    {
                        setNoRowVariables();
                        return;
                    }
                    string mobileNo = reader["MobileNo"] != DBNull.Value ? reader["MobileNo"].ToString() : string.Empty;
                    string planName = reader["plan_name"] != DBNull.Value ? reader["plan_name"].ToString() : string.Empty;
                    string displayPlanName = reader["display_plan_name"] != DBNull.Value ? reader["display_plan_name"].ToString() : string.Empty;
                    string planType = reader["plan_type"] != DBNull.Value ? reader["plan_type"].ToString() : string.Empty;
                    string isVisible = reader["is_visible"] != DBNull.Value ? reader["is_visible"].ToString() : string.Empty;
                    string planVersionId = reader["plan_version_id"] != DBNull.Value ? reader["plan_version_id"].ToString() : string.Empty;
                    string subscriptionId = reader["subscription_id"] != DBNull.Value ? reader["subscription_id"].ToString() : string.Empty;
                    string planStatus = reader["plan_status"] != DBNull.Value ? reader["plan_status"].ToString() : string.Empty;
                    string createdAt = reader["created_at"] != DBNull.Value ? reader["created_at"].ToString() : string.Empty;

                    // TRIAL and TRIAL_EXPIRED, compared case-insensitively, count as unregistered;
                    // any other status counts as registered.
                    if (planStatus.Equals("TRIAL", StringComparison.OrdinalIgnoreCase) || planStatus.Equals("TRIAL_EXPIRED", StringComparison.OrdinalIgnoreCase))
                    {
                        IsReg = "false";
                        RegProduct = "DALSANEX";
                        RegYear = "";
                        RegValue = "RegisterTheProduct";
                    }
                    else
                    {
                        IsReg = "true";
                        RegProduct = "DALSANEX";
                        // RegYear takes the first four characters of created_at. A shorter value
                        // throws ArgumentOutOfRangeException after IsReg and RegProduct are
                        // already set, and the catch below reports it.
                        RegYear = createdAt.Substring(0, 4);
                        RegValue = subscriptionId;
                    }
                }

                reader.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including opening the connection, is shown as a popup and not
                // rethrown. Fields not yet assigned keep their earlier values.
                ims2sd.showPopupMessage("Error fetching data: " + ex.Message, "");
            }
        }
    }


    /// <summary>
    /// Unregistered state for the no-row and empty-plan cases, with the same values as the trial
    /// branch.
    /// </summary>
    private void setNoRowVariables()
    {
        IsReg = "false";
        RegProduct = "DALSANEX";
        RegYear = "";
        RegValue = "RegisterTheProduct";
    }

    /// <summary>
    /// Read once when the type is first used; a missing XBRLConnectionString entry makes the type
    /// fail to initialize.
    /// </summary>
    private static readonly string CON = ConfigurationManager.ConnectionStrings["XBRLConnectionString"].ConnectionString;

}
