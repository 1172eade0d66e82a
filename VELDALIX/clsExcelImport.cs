/*
 * Moves rows from an uploaded Excel workbook into database tables for the company, client,
 * consolidation flag, user and financial year held in the ASP.NET session. ImportExcel hands the
 * file details to the spExcelImport stored procedure. ImportExcelFromDataTable reads the sheet
 * itself over OLE DB, adds the session values as columns, bulk-loads the rows and can then delete
 * older rows. BindGird returns the fixed list of forms with their source and target table names.
 * Both import methods return false instead of throwing when any step fails.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.OleDb;
using System.Data;
using System.Collections;

public class clsExcelImport
{
    /// <summary>
    /// Passes the uploaded Excel file details to the import stored procedure.
    /// </summary>
    /// <param name="sFilePath"> Full path of the file in which excel file will be saved on the IIS.</param>
    /// <param name="sFileExt"> Excel file extension as can be *.XLS,*.XLSX</param>
    /// <param name="sFromName"> From Table Name from which it will upload</param>
    /// <param name="sToName"> To Table Name to upload into</param>
    /// <returns>bool</returns>
    public bool ImportExcel(string sFilePath, string sFileExt, string sFromName, string sToName)
    {
        // Any exception, such as a missing session key whose ToString fails or an error from the
        // stored procedure, is caught below and turned into false, so callers only learn success
        // or failure.
        try
        {
            System.Collections.Hashtable hshInput = new System.Collections.Hashtable();
            // Every session value is turned into text with ToString, so CompID, ClientId,
            // IsConsolidated, UserId and FinYear must all be set before this call.
            hshInput.Add("uCompID", System.Web.HttpContext.Current.Session["CompID"].ToString());
            hshInput.Add("nClientId", System.Web.HttpContext.Current.Session["ClientId"].ToString());
            hshInput.Add("nIsConsolidate", System.Web.HttpContext.Current.Session["IsConsolidated"].ToString());
            hshInput.Add("uInsertBy", System.Web.HttpContext.Current.Session["UserId"].ToString());
            hshInput.Add("FilePath", sFilePath);
            hshInput.Add("FileExt", sFileExt);
            hshInput.Add("FromName", sFromName);
            hshInput.Add("ToName", sToName);
            hshInput.Add("CYear", HttpContext.Current.Session["FinYear"].ToString());
            // The procedure does the reading and loading itself; true only means this call
            // returned without an exception.
            objMain.ExecuteNonQuery("spExcelImport", CommandType.StoredProcedure, hshInput);
            return true;
        }
        catch
        {
            return false;
        }
    }


    /// <summary>
    /// Reads validated rows from the sheet sFromName, stamps them with the session keys, bulk-loads
    /// them into sToName, then optionally deletes the rows that were there before.
    /// </summary>
    public bool ImportExcelFromDataTable(string sFilePath, string sFileExt, string sFromName, string sToName, bool Overwrite)
    {
        // Declared outside the try so the finally block can close the connection; it stays null if
        // anything fails before the connection object is built.
        OleDbConnection objCon = null;
        try
        {
            string FYEAR = System.Web.HttpContext.Current.Session["FinYear"].ToString();
            // FinYear must hold two numbers joined by a hyphen, each fitting Int16; one is taken
            // from each part to form the previous year, so "10-11" gives "9-10".
            string FYEARLAST = (Convert.ToInt16(FYEAR.ToString().Split('-')[0].ToString()) - 1).ToString() + "-" + (Convert.ToInt16(FYEAR.ToString().Split('-')[1].ToString()) - 1).ToString();

            string sSQL = string.Empty;
            string sConnString;
            var objConBuilder = new OleDbConnectionStringBuilder();
            // .xls files use the Jet provider with "Excel 8.0"; any other extension, such as
            // .xlsx, uses the ACE provider with "Excel 12.0 Xml", and ToLower makes the match
            // case-insensitive.
            if (sFileExt.ToLower() == ".xls")
            {
                objConBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
            }
            else
            {
                objConBuilder.Provider = "Microsoft.ACE.OLEDB.12.0";
            }
            objConBuilder.DataSource = sFilePath;
            objConBuilder["Extended Properties"] = sFileExt.ToLower() == ".xls" ? "Excel 8.0" : "Excel 12.0 Xml";
            sConnString = objConBuilder.ConnectionString;
            objCon = new OleDbConnection(sConnString);
            // We make the connection here.
            objCon.Open();
            var ds = new DataSet();
            // The sheet name is wrapped in square brackets in the query below, so an empty name or
            // one holding a bracket is rejected; the exception is caught, the method returns false
            // and the finally block still closes the open connection.
            if (string.IsNullOrEmpty(sFromName) || sFromName.IndexOfAny(new[] { '[', ']' }) >= 0)
            {
                throw new ArgumentException("Invalid source table name.", "sFromName");
            }
            // Only rows with a financial year and a Validate value of 1 are read, so other rows in
            // the sheet are never loaded.
            sSQL = "SELECT * FROM [" + sFromName + "] WHERE sFinYear IS Not NULL AND Validate = 1  ";
            var objOleDB = new OleDbDataAdapter(sSQL, objCon);
            objOleDB.Fill(ds, sFromName);
            // Expression column: rows whose sFinYear text is exactly 'Current Year' get the
            // session year and every other row gets the previous year, so with FinYear "10-11" a
            // row marked 'Previous Year' gets "9-10".
            ds.Tables[0].Columns.Add("sFinYear1", typeof(string), "IIF(sFinYear='Current Year','" + FYEAR + "','" + FYEARLAST + "')");
            // Each session key becomes a constant expression column repeated on every row; CompID
            // must parse as a Guid and ClientId and IsConsolidated must fit Int16, otherwise the
            // conversion throws and nothing is written.
            ds.Tables[0].Columns.Add("uCompID", typeof(Guid), "'" + new Guid(System.Web.HttpContext.Current.Session["CompID"].ToString()) + "'");
            ds.Tables[0].Columns.Add("nClientId", typeof(int), "'" + Convert.ToInt16(System.Web.HttpContext.Current.Session["ClientId"].ToString()) + "'");
            ds.Tables[0].Columns.Add("nIsConsolidate", typeof(int), "'" + Convert.ToInt16(System.Web.HttpContext.Current.Session["IsConsolidated"].ToString()) + "'");
            ds.Tables[0].Columns.Add("uInsertBy", typeof(int), "'" + Convert.ToInt32(System.Web.HttpContext.Current.Session["UserId"].ToString()) + "'");
            ds.Tables[0].AcceptChanges();

            // The load runs first, and the delete below takes only the rows that were there before
            // it (nId up to nLastId), so a load that fails leaves the existing rows as they were.
            Hashtable hstLastId = new Hashtable();
            // The target name is quoted by doubling any closing bracket, so a]b becomes [a]]b]; an
            // empty target table gives 0, leaving no earlier rows for the delete to match.
            hstLastId.Add("nLastId", objMain.ExecuteScalar("select isnull(max(nId), 0) from [" + sToName.Replace("]", "]]") + "]"));
            // The whole table, including the added session columns, is bulk-loaded into sToName
            // through clsDBOperation.
            objMain.BulkEnterDataMapping(ds.Tables[0], sToName);

            // With Overwrite false the new rows are simply added next to the rows already there.
            if (Overwrite == true)
            {
                string sSafeToName = "[" + sToName.Replace("]", "]]") + "]";
                // Single quotes in the year are doubled because the year is placed inside a quoted
                // SQL literal.
                string sSafeFinYear = FYEAR.Replace("'", "''");
                // These six target tables lose only rows of the current session year; every other
                // table loses rows of both the current and the previous year, the two values
                // sFinYear1 can take.
                if (sToName == "tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract" || sToName == "tblMCA400700_DetailsOfAmalgamation" || sToName == "tblMCA401300_DetailsOfSubsidiaries"
                    || sToName == "tblMCA401500_DetailsOfInvestmentsInAssociates" || sToName == "tblMCA401600_DetailsOfInvestmentsInJointVentures" || sToName == "tblMCA640000_DetailsOfManagerSigningBalanceSheet")
                {
                    // Rows are also matched on the session company, client and consolidation flag,
                    // and @nLastId comes from hstLastId, the maximum read before the load.
                    objMain.ExecuteNonQuery("Delete from " + sSafeToName + " where sFinYear='" + sSafeFinYear + "'" +
                    " and uCompID= '" + new Guid(System.Web.HttpContext.Current.Session["CompID"].ToString()) + "' and nClientId='" + Convert.ToInt16(System.Web.HttpContext.Current.Session["ClientId"].ToString()) + "'" +
                  " and nIsConsolidate='" + Convert.ToInt16(System.Web.HttpContext.Current.Session["IsConsolidated"].ToString()) + "' and nId <= @nLastId", CommandType.Text, hstLastId);
                }
                else
                {
                    objMain.ExecuteNonQuery("Delete from " + sSafeToName + " where (sFinYear='" + sSafeFinYear + "' or sFinYear='" + FYEARLAST + "')" +
                    " and uCompID= '" + new Guid(System.Web.HttpContext.Current.Session["CompID"].ToString()) + "' and nClientId='" + Convert.ToInt16(System.Web.HttpContext.Current.Session["ClientId"].ToString()) + "'" +
                   " and nIsConsolidate='" + Convert.ToInt16(System.Web.HttpContext.Current.Session["IsConsolidated"].ToString()) + "' and nId <= @nLastId", CommandType.Text, hstLastId);
                }
            }

            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            if (objCon != null)
            {
                objCon.Close();
            }
        }
    }

    /// <summary>
    /// Database helper shared by both import methods for the stored procedure call, the scalar
    /// query, the bulk load and the deletes.
    /// </summary>
    readonly clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Builds the grid source in memory from four parallel arrays that line up by index, with no
    /// database call; each holds sixteen entries and the loop bound comes from FormIds, so a new
    /// form needs an entry at the same position in all four.
    /// </summary>
    public DataTable BindGird()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("FormId", typeof(string));
        dt.Columns.Add("FormName", typeof(string));
        dt.Columns.Add("FromTableName", typeof(string));
        dt.Columns.Add("ToTableName", typeof(string));
        string[] FormIds = { "610000", "100100", "101600", "101600 Part 2", "200300", "200300 Part2", "400700", "400900", "400900 Part2", "401300", "401500", "401600", "402100", "402200", "402500", "640000" };

        string[] FormNames = { "Disclosure of principal product or services", "Details of every class of share capital", "Details of every class of Debenture", "Details of every class of share capital issued during period", "Details of goods", "Details of raw materials consumed", "Details of amalgamation", "Details of primary segments", "Details of secondary segments", "Details of subsidiaries", "Details of investments in associates", "Details of investments joint ventures", "Details of balances with foreign banks", "Details of amounts due to micro small medium enterprises", "Acquisition and disposal of investments", "Details of manager signing balance sheet" };
        string[] FromTableNames = { "tblMCA610000", "tblMCA100100", "tblMCA1016001", "tblMCA1016002", "tblMCA2003001", "tblMCA2003002", "tblMCA400700", "tblMCA400900", "tblMCA4009002", "tblMCA401300", "tblMCA401500", "tblMCA401600", "tblMCA402100", "tblMCA402200", "tblMCA402500", "tblMCA640000M" };
        // This list includes the six names that ImportExcelFromDataTable treats specially when
        // deleting older rows.
        string[] ToTableNames = { "tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract", "tblMCA100100_DetailsOfEveryClassOfShareCapital", "tblMCA101600_DetailsOfEveryClassOfDebenture", "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod", "tblMCA200300_DetailsOfGoods", "tblMCA200300_DetailsOfRawMaterialsConsumed", "tblMCA400700_DetailsOfAmalgamation", "tblMCA400900_DetailsOfPrimarySegments", "tblMCA400900_DetailsOfSecondarySegments", "tblMCA401300_DetailsOfSubsidiaries", "tblMCA401500_DetailsOfInvestmentsInAssociates", "tblMCA401600_DetailsOfInvestmentsInJointVentures", "tblMCA402100_DetailsOfBalancesWithForeignBanks", "tblMCA402200_DetailsOfAmountsDueToMicroSmallMediumEnterprises", "tblMCA402500_AcquisitionAndDisposalOfCurrentInvestments", "tblMCA640000_DetailsOfManagerSigningBalanceSheet" };
        for (int i = 0; i < FormIds.Length; i++)
        {
            DataRow dr = dt.NewRow();
            dr["FormId"] = FormIds[i];
            dr["FormName"] = FormNames[i];
            dr["FromTableName"] = FromTableNames[i];
            dr["ToTableName"] = ToTableNames[i];
            dt.Rows.Add(dr);
        }
        return dt;
    }

}
