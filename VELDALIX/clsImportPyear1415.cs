/*
 * Looks up prior-year import data through two stored procedures: spCAPyearImport1415 for the
 * methods without a suffix and spSYPyearImport1415 for those ending in SY. Every method builds a
 * fresh database helper and parameter table in the instance fields. It then sets an Action
 * parameter that picks the branch inside the procedure, adds company, client, year and form
 * identifiers, and reads the Value column of the first returned row. The status checks turn that
 * value into a boolean, and the other methods return it as text, or an empty string when nothing
 * comes back. No call depends on an earlier one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;

public class clsImportPyear1415
    {
        /// <summary>
        /// Both fields are replaced at the start of every method, so they hold only the helper and
        /// parameters of the most recent call.
        /// </summary>
        clsDBOperation objMain;
        System.Collections.Hashtable hst;

        public clsImportPyear1415()
        { }
        /// <summary>
        /// Starts as true and becomes false only when the procedure returns at least one row whose
        /// first Value is not "true"; a null or empty table leaves the result true.
        /// </summary>
        public bool GetImportPYearStatus(string uCompID, string nClientId, string sPFinYear, string sFormNumber)
        {
            bool status = true;

            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            hst.Clear();
            hst.Add("Action", "checkpYearImportCondition");
            hst.Add("FormNameID", sFormNumber);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            // The year is sent exactly as given here; only the value lookups rewrite 20132014.
            hst.Add("sFinYear", sPFinYear);


            DataTable dtCheck = objMain.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            if (dtCheck != null && dtCheck.Rows.Count > 0)
            {
                // The lower-cased comparison accepts True or TRUE, while a Value such as "1" or
                // "yes" counts as false.
                if (dtCheck.Rows[0]["Value"].ToString().ToLower() == "true")
                {
                    status = true;
                }
                else
                {
                    status = false;
                }

            }

            return status;
        }
        /// <summary>
        /// Same rule as GetImportPYearStatus, with the same Action and parameters sent to
        /// spSYPyearImport1415 instead.
        /// </summary>
        public bool GetImportPYearStatusSY(string uCompID, string nClientId, string sPFinYear, string sFormNumber)
        {
            bool status = true;

            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            hst.Clear();
            hst.Add("Action", "checkpYearImportCondition");
            hst.Add("FormNameID", sFormNumber);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            hst.Add("sFinYear", sPFinYear);


            DataTable dtCheck = objMain.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
            if (dtCheck != null && dtCheck.Rows.Count > 0)
            {
                if (dtCheck.Rows[0]["Value"].ToString().ToLower() == "true")
                {
                    status = true;
                }
                else
                {
                    status = false;
                }

            }

            return status;
        }
        /// <summary>
        /// Returns the first row's Value as text, or an empty string when the table is null or has
        /// no rows; a database null in Value also becomes an empty string through ToString.
        /// </summary>
        public string getValueFromPYear(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
        {
            // Only the exact string 20132014 is rewritten to 2013-2014 before it becomes sFinYear;
            // any other year, hyphenated or not, is sent unchanged.
            if (Year == "20132014")
            {
                Year = "2013-2014";
            }
            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            DataTable dt;
            String returnValue = "";


            hst.Clear();
            hst.Add("Action", "GetValueFromPYear");
            hst.Add("cYearTagId", cYearTagId);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientID", nClientId);
            hst.Add("sFinYear", Year);
            hst.Add("FormNameID", sFormNumber);
            hst.Add("nIsConsolidate", nIsConsolidate);


            dt = objMain.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Any rows after the first are ignored.
                returnValue = dt.Rows[0]["Value"].ToString();
            }

            return returnValue;

        }
        /// <summary>
        /// Mirror of getValueFromPYear against spSYPyearImport1415, including the 20132014 rewrite
        /// and the empty-string result when no row comes back.
        /// </summary>
        public string getValueFromPYearSY(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
        {
            if (Year == "20132014")
            {
                Year = "2013-2014";
            }
            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            DataTable dt;
            String returnValue = "";


            hst.Clear();
            hst.Add("Action", "GetValueFromPYear");
            hst.Add("cYearTagId", cYearTagId);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientID", nClientId);
            hst.Add("sFinYear", Year);
            hst.Add("FormNameID", sFormNumber);
            hst.Add("nIsConsolidate", nIsConsolidate);


            dt = objMain.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
            if (dt != null && dt.Rows.Count > 0)
            {
                returnValue = dt.Rows[0]["Value"].ToString();
            }

            return returnValue;

        }
        /// <summary>
        /// Fetches one text block with Action ImportTextBlockAll. cYearTagId is sent twice, as
        /// cYearTagId and as TextBlocknID. Year is sent as given, with no 20132014 rewrite, so that
        /// form reaches the procedure unchanged.
        /// </summary>
        public string getValueFromPYearTextBlock(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
        {
            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            DataTable dt;
            String returnValue = "";
            hst.Clear();
            hst.Add("Action", "ImportTextBlockAll");
            hst.Add("cYearTagId", cYearTagId);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientID", nClientId);
            hst.Add("sFinYear", Year);
            hst.Add("FormNameID", sFormNumber);
            hst.Add("TextBlocknID", cYearTagId);
            hst.Add("nIsConsolidate", nIsConsolidate);

            // Reads the same Value column as the numeric lookups, so a text block comes back as
            // one string.
            dt = objMain.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            if (dt != null && dt.Rows.Count > 0)
            {
                returnValue = dt.Rows[0]["Value"].ToString();
            }
            return returnValue;
        }
        /// <summary>
        /// Same pattern as the text block lookup but with Action ImportFootNoteAll and the tag id
        /// repeated as footNotenID; returns an empty string when no row comes back.
        /// </summary>
        public string getValueFromPYearFootNote(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
        {
            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            DataTable dt;
            String returnValue = "";
            hst.Clear();
            hst.Add("Action", "ImportFootNoteAll");
            hst.Add("cYearTagId", cYearTagId);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientID", nClientId);
            hst.Add("sFinYear", Year);
            hst.Add("FormNameID", sFormNumber);
            hst.Add("footNotenID", cYearTagId);
            hst.Add("nIsConsolidate", nIsConsolidate);
            dt = objMain.GetDataTable("spCAPyearImport1415", CommandType.StoredProcedure, hst);
            if (dt != null && dt.Rows.Count > 0)
            {
                returnValue = dt.Rows[0]["Value"].ToString();
            }
            return returnValue;
        }
        /// <summary>
        /// Text block lookup against spSYPyearImport1415; its parameters and result rule match
        /// getValueFromPYearTextBlock.
        /// </summary>
        public string getValueFromPYearTextBlockSY(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
        {
            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            DataTable dt;
            String returnValue = "";
            hst.Clear();
            hst.Add("Action", "ImportTextBlockAll");
            hst.Add("cYearTagId", cYearTagId);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientID", nClientId);
            hst.Add("sFinYear", Year);
            hst.Add("FormNameID", sFormNumber);
            hst.Add("TextBlocknID", cYearTagId);
            hst.Add("nIsConsolidate", nIsConsolidate);

            dt = objMain.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
            if (dt != null && dt.Rows.Count > 0)
            {
                returnValue = dt.Rows[0]["Value"].ToString();
            }
            return returnValue;
        }
        /// <summary>
        /// Foot note lookup against spSYPyearImport1415, matching getValueFromPYearFootNote in its
        /// parameters and empty-string fallback.
        /// </summary>
        public string getValueFromPYearFootNoteSY(string uCompID, string nClientId, string cYearTagId, string Year, string sFormNumber, string nIsConsolidate)
        {
            objMain = new clsDBOperation();
            hst = new System.Collections.Hashtable();
            DataTable dt;
            String returnValue = "";
            hst.Clear();
            hst.Add("Action", "ImportFootNoteAll");
            hst.Add("cYearTagId", cYearTagId);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientID", nClientId);
            hst.Add("sFinYear", Year);
            hst.Add("FormNameID", sFormNumber);
            hst.Add("footNotenID", cYearTagId);
            hst.Add("nIsConsolidate", nIsConsolidate);

            dt = objMain.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
            if (dt != null && dt.Rows.Count > 0)
            {
                returnValue = dt.Rows[0]["Value"].ToString();
            }
            return returnValue;
        }


    }
