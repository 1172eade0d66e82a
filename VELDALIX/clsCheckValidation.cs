/*
 * Runs staged validation checks for a company, client, financial year and consolidation flag by
 * calling stored procedures through one shared database helper. Most methods build a Hashtable of
 * parameters and ask first for the CheckMandatoryFormList action, then CheckRuleList, then in the
 * SY methods a CheckYearData query. They stop at the first result whose first table has rows.
 * GetBLoginError instead checks forms, then calls AutoUpdate before querying validation errors.
 * AutoUpdate reads a client option and, unless it is set to "1", runs spAutoUpdate for the given
 * year and the year before it.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Collections;
using System.Web.Script.Services;
public class clsCheckValidation
    {
        /// <summary>
        /// Every query in the class goes through this single instance, created with the object, so
        /// all methods share it.
        /// </summary>
        clsDBOperation ObjMain =new clsDBOperation();

    public clsCheckValidation()
    {
    }

    /// <summary>
    /// Runs up to three stages and returns the first stage's DataSet whose first table has rows.
    /// Tables[0] is read without checking Tables.Count, so each procedure must return at least one
    /// table. The first stage sends no ReportType, while the later two do.
    /// </summary>
    public DataSet GeSYtBLoginError(string uCompID, string nClientId, string sCYear, string nIsConsolidate, string ReportType)
        {
            Hashtable htTblFormInfo = new Hashtable();
            htTblFormInfo.Add("Action", "CheckMandatoryFormList");
            htTblFormInfo.Add("uCompID", uCompID);
            htTblFormInfo.Add("nClientId", nClientId);
            htTblFormInfo.Add("sFinYear", sCYear);
            htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);

            DataSet dsAnalysis = this.ObjMain.GetDataSet("spSYValidationRules", CommandType.StoredProcedure, htTblFormInfo);
            // If the first stage returns rows, say 3 missing forms, those 3 rows are returned and
            // the rule and year-data queries never run.
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                // Hashtable.Add throws on a key that already exists, so the table is cleared
                // before the same keys are added again for the next stage.
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckRuleList");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", ReportType);
                dsAnalysis = this.ObjMain.GetDataSet("spSYValidationRules", CommandType.StoredProcedure, htTblFormInfo);
            }
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckYearData");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", ReportType);
                // The last stage uses a different procedure from the first two, so an all-empty
                // outcome returns this procedure's empty result.
                dsAnalysis = this.ObjMain.GetDataSet("spSYCheckValidationError", CommandType.StoredProcedure, htTblFormInfo);
            }
            // The result is whichever stage ran last: a non-empty earlier stage or the final
            // stage's result, empty or not.
            return dsAnalysis;
        }

    /// <summary>
    /// Same three-stage cascade against the procedures suffixed 1516. The ReportType argument is
    /// ignored and "BS" is sent at every stage, including the first.
    /// </summary>
    public DataSet GeSYtBLoginError1516(string uCompID, string nClientId, string sCYear, string nIsConsolidate, string ReportType)
        {
            Hashtable htTblFormInfo = new Hashtable();
            htTblFormInfo.Add("Action", "CheckMandatoryFormList");
            htTblFormInfo.Add("uCompID", uCompID);
            htTblFormInfo.Add("nClientId", nClientId);
            htTblFormInfo.Add("sFinYear", sCYear);
            htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
            htTblFormInfo.Add("ReportType", "BS");
            DataSet dsAnalysis = this.ObjMain.GetDataSet("spSYValidationRules1516", CommandType.StoredProcedure, htTblFormInfo);
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckRuleList");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", "BS");
                dsAnalysis = this.ObjMain.GetDataSet("spSYValidationRules1516", CommandType.StoredProcedure, htTblFormInfo);
            }
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckYearData");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", "BS");
                dsAnalysis = this.ObjMain.GetDataSet("spSYCheckValidationError1516", CommandType.StoredProcedure, htTblFormInfo);
            }
            return dsAnalysis;
        }

    /// <summary>
    /// Same cascade against the procedures suffixed 1415, also with the ReportType argument
    /// replaced by "BS" at every stage.
    /// </summary>
    public DataSet GeSYtBLoginError1415(string uCompID, string nClientId, string sCYear, string nIsConsolidate, string ReportType)
        {
            Hashtable htTblFormInfo = new Hashtable();
            htTblFormInfo.Add("Action", "CheckMandatoryFormList");
            htTblFormInfo.Add("uCompID", uCompID);
            htTblFormInfo.Add("nClientId", nClientId);
            htTblFormInfo.Add("sFinYear", sCYear);
            htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
            htTblFormInfo.Add("ReportType", "BS");
            DataSet dsAnalysis = this.ObjMain.GetDataSet("spSYValidationRules1415", CommandType.StoredProcedure, htTblFormInfo);
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckRuleList");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", "BS");
                dsAnalysis = this.ObjMain.GetDataSet("spSYValidationRules1415", CommandType.StoredProcedure, htTblFormInfo);
            }
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckYearData");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", "BS");
                dsAnalysis = this.ObjMain.GetDataSet("spSYCheckValidationError1415", CommandType.StoredProcedure, htTblFormInfo);
            }
            return dsAnalysis;
        }
    
    /// <summary>
    /// Two stages only, with no year-data query. The caller's ReportType is passed at both stages,
    /// and an empty rule result is returned as is.
    /// </summary>
    public DataSet GeCAtBLoginError(string uCompID, string nClientId, string sCYear, string nIsConsolidate, string ReportType)
        {
            Hashtable htTblFormInfo = new Hashtable();
            htTblFormInfo.Add("Action", "CheckMandatoryFormList");
            htTblFormInfo.Add("uCompID", uCompID);
            htTblFormInfo.Add("nClientId", nClientId);
            htTblFormInfo.Add("sFinYear", sCYear);
            htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
            htTblFormInfo.Add("ReportType", ReportType);
            DataSet dsAnalysis = this.ObjMain.GetDataSet("spCAValidationRules", CommandType.StoredProcedure, htTblFormInfo);
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckRuleList");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", ReportType);
                dsAnalysis = this.ObjMain.GetDataSet("spCAValidationRules", CommandType.StoredProcedure, htTblFormInfo);
            }
            return dsAnalysis;
        }

    /// <summary>
    /// Same two-stage check as GeCAtBLoginError, sent to the procedure suffixed 1415.
    /// </summary>
    public DataSet GeCAtBLoginError1415(string uCompID, string nClientId, string sCYear, string nIsConsolidate, string ReportType)
        {
            Hashtable htTblFormInfo = new Hashtable();
            htTblFormInfo.Add("Action", "CheckMandatoryFormList");
            htTblFormInfo.Add("uCompID", uCompID);
            htTblFormInfo.Add("nClientId", nClientId);
            htTblFormInfo.Add("sFinYear", sCYear);
            htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
            htTblFormInfo.Add("ReportType", ReportType);
            DataSet dsAnalysis = this.ObjMain.GetDataSet("spCAValidationRules1415", CommandType.StoredProcedure, htTblFormInfo);
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                htTblFormInfo.Clear();
                htTblFormInfo.Add("Action", "CheckRuleList");
                htTblFormInfo.Add("uCompID", uCompID);
                htTblFormInfo.Add("nClientId", nClientId);
                htTblFormInfo.Add("sFinYear", sCYear);
                htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
                htTblFormInfo.Add("ReportType", ReportType);
                dsAnalysis = this.ObjMain.GetDataSet("spCAValidationRules1415", CommandType.StoredProcedure, htTblFormInfo);
            }
            return dsAnalysis;
        }


    /// <summary>
    /// Uses a different parameter set from the other methods: no Action key, and the year is sent
    /// under the key sCYear rather than sFinYear.
    /// </summary>
    public DataSet GetBLoginError(string uCompID, string nClientId, string sCYear, string nIsConsolidate, string ReportType)
        {
            Hashtable htTblFormInfo = new Hashtable();
            htTblFormInfo.Add("uCompID", uCompID);
            htTblFormInfo.Add("nClientId", nClientId);
            htTblFormInfo.Add("sCYear", sCYear);
            htTblFormInfo.Add("nIsConsolidate", nIsConsolidate);
            htTblFormInfo.Add("ReportType", ReportType);
            DataSet dsAnalysis = this.ObjMain.GetDataSet("spValidationCheckForms", CommandType.StoredProcedure, htTblFormInfo);
            if (dsAnalysis.Tables[0].Rows.Count == 0)
            {
                // AutoUpdate runs only when the form check is empty, and always before the error
                // query, so spValidationError sees whatever spAutoUpdate wrote. The unchanged
                // parameter table from the form check is reused for that query.
                AutoUpdate(uCompID, nClientId, sCYear, nIsConsolidate, ReportType);
                dsAnalysis = this.ObjMain.GetDataSet("spValidationError", CommandType.StoredProcedure, htTblFormInfo);
            }
            return dsAnalysis;
        }

    /// <summary>
    /// Writes nothing itself. It first reads the AutoUpdateStates option through spMCAOption, then,
    /// unless that option turns updating off, calls spAutoUpdate twice: once for sCYear and once
    /// for the preceding financial year.
    /// </summary>
    public void AutoUpdate(string uCompID, string nClientId, string sCYear, string nIsConsolidate, string ReportType)
        {
            // Updating is the default. Only a first row whose AutoUpdateStates column reads "1"
            // turns it off, so a result with no tables or no rows still leads to the update.
            bool isUpdate = true;
            Hashtable htTblClientInfo = new Hashtable();
            htTblClientInfo.Add("Action", "AutoUpdateStates");
            htTblClientInfo.Add("uCompID", uCompID);
            htTblClientInfo.Add("nClientId", nClientId);
            htTblClientInfo.Add("sFinYear", sCYear);
            htTblClientInfo.Add("nIsConsolidate", nIsConsolidate);
            htTblClientInfo.Add("ReportType", ReportType);
            DataSet dsClientOption=this.ObjMain.GetDataSet("spMCAOption",CommandType.StoredProcedure,htTblClientInfo);
            if (dsClientOption.Tables.Count > 0 && dsClientOption.Tables[0].Rows.Count > 0)
            {
                // Any other cell value, including a null cell, leaves isUpdate true.
                if (dsClientOption.Tables[0].Rows[0]["AutoUpdateStates"].ToString() == "1")
                {
                    isUpdate = false;
                }
            }
            if (isUpdate)
            {
               // This clears the option query's Action key, which spAutoUpdate is not sent.
               htTblClientInfo.Clear();
                htTblClientInfo.Add("uCompID", uCompID);
                htTblClientInfo.Add("nClientId", nClientId);
                htTblClientInfo.Add("sFinYear", sCYear);
                htTblClientInfo.Add("nIsConsolidate", nIsConsolidate);
                // This needs HttpContext.Current and a session entry named UserId. Called outside
                // a request, or with that entry missing, it throws a NullReferenceException before
                // any update runs.
                htTblClientInfo.Add("uInsertBy", HttpContext.Current.Session["UserId"].ToString());
                htTblClientInfo.Add("ReportType", ReportType);
                
                // This first update uses the financial year exactly as the caller passed it.
                dsClientOption = this.ObjMain.GetDataSet("spAutoUpdate", CommandType.StoredProcedure, htTblClientInfo);
                   string sPreFinYear;
                   // sCYear must hold two numbers joined by a hyphen, and each part is reduced by
                   // one. For example, "2015-16" gives "2014-15" and "2015-2016" gives
                   // "2014-2015". Without a hyphen, Split leaves one part and indexing [1] throws
                   // IndexOutOfRangeException. Non-numeric parts throw FormatException, and values
                   // above 32767 throw OverflowException from Convert.ToInt16.
                   var nYear = Convert.ToInt16(sCYear.ToString().Split('-')[0].ToString())-1;
                   // The second part is rebuilt from a number, so leading zeros are not kept. For
                   // example, "2010-01" becomes "2009-0".
                   sPreFinYear = nYear.ToString() +"-"+ (Convert.ToInt16(sCYear.ToString().Split('-')[1].ToString()) - 1).ToString();
                   // The table is cleared again, because Add would throw on the keys still present
                   // from the first update.
                   htTblClientInfo.Clear();
                   htTblClientInfo.Add("uCompID", uCompID);
                   htTblClientInfo.Add("nClientId", nClientId);
                   htTblClientInfo.Add("sFinYear", sPreFinYear);
                   htTblClientInfo.Add("nIsConsolidate", nIsConsolidate);
                   htTblClientInfo.Add("uInsertBy", HttpContext.Current.Session["UserId"].ToString());
                   htTblClientInfo.Add("ReportType", ReportType);
                   // The second update repeats the first with the same user and report type,
                   // changing only sFinYear to the derived previous year.
                   dsClientOption = this.ObjMain.GetDataSet("spAutoUpdate", CommandType.StoredProcedure, htTblClientInfo);
                   
            }
        }
    }
