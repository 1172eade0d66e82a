/*
 * Drives a year-import screen that regenerates reports and Word documents for the company, client
 * and financial year held in session. Page_Load hides four action buttons, sends the user away
 * when session lacks ClientId or CompID, and seeds the company picker on first load. The report
 * button runs procSYContentsTransfer1516, has clsWordExport build and then prepare a document,
 * each returning a folder and file name joined by '*', and streams that file. The consolidated
 * button looks up distinct parent IDs and builds a WCL document when exactly one exists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Fenbenia.Client;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class Forms_frmSYPYearImportModifiy1415 : System.Web.UI.Page
{
    #region Page events

    protected void Page_Load(object sender, EventArgs e)
    {
        // All four buttons start hidden on every request and stay hidden unless something later in
        // the request makes them visible.
        btnGenerateOutputReports.Visible =
            btnUpdate.Visible = btnDeleteHeader.Visible = btnConsolidatedFile.Visible = false;

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (!IsPostBack)
        {
            DropCompanies.CompId = Session["CompID"].ToString();
            DropCompanies.ClientId = Session["ClientId"].ToString();
        }
        if (sender != null)
        {
            // On a CMCompany action the query-string consolidation flag and the picked company are
            // saved, and the FinYearId entry from session is selected in DropYears.
            if (actionType.Value == "CMCompany")
            {
                Session["isConsolidated"] = Request.QueryString["blnChecked"];

                ViewState["compId"] = DropCompanies.SelectedCompanyId;

                (DropYears.Items.FindByValue(Session["FinYearId"].ToString())).Selected = true;
            }
        }
    }
    #endregion
    #region Button Click events

  
    protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
    {
    }


    protected void btnGenerateOutputReports_Click(object sender, EventArgs e)
    {
        using (SqlConnection con = new SqlConnection(ConnectionTools.DevConnection))
        {
            con.Open();

            using (SqlCommand cmd = new SqlCommand("procSYContentsTransfer1516"))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@nExcelHeaderID", SqlDbType.Int).Value = hlnkExcelHeaderID.Text;

                cmd.Parameters.Add("@nExcelHeaderName", SqlDbType.NVarChar).Value = txtHeader.Text.Trim();

                // The trimmed year text goes into an Int parameter, so it must be numeric for the
                // call to succeed.
                string _SelectedYear = DropYears.SelectedYear.Trim();
                cmd.Parameters.Add("@nYear", SqlDbType.Int).Value = _SelectedYear;
                cmd.Connection = con;
                cmd.ExecuteNonQuery();
            }


            clsWordExport objClsWordExport = new clsWordExport();

            string[] _Splitted;
            
            // Both calls return one string split on '*'; parts 0 and 1 of the first result feed
            // DownloadTemplateWord, and its result gives the folder and file name to send.
            _Splitted =
                objClsWordExport.CreateDocxSyW(
                    Session["CompID"].ToString(),
                    Session["ClientId"].ToString(),
                    Session["FinYear"].ToString(),
                    Session["IsConsolidated"].ToString(),
                    "WPL"
                    ).Split(new char[] { '*' });

            _Splitted = objClsWordExport.DownloadTemplateWord(_Splitted[0].ToString(), _Splitted[1].ToString()).Split(new char[] { '*' });

            ExportExcelWordFileInDownloadsToLocationBLLTemplate(_Splitted[0], _Splitted[1]);

        }
    }

    #region Website related procedures
    /// <summary>
    /// Sends ExcelFiles/&lt;folder&gt;/&lt;name&gt; as an attachment; when the file does not exist
    /// nothing is written and the normal page response continues.
    /// </summary>
    private void ExportExcelWordFileInDownloadsToLocationBLLTemplate(string _strfilePath, string _strfileName)
    {

        string filePath = Server.MapPath("../ExcelFiles/" + _strfilePath + "/" + _strfileName);

        FileInfo file = new FileInfo(filePath);
        if (file.Exists)
        {
            Response.Clear();

            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.ContentType = "application/ms-excel";
            Response.AppendHeader("Content-Disposition", "Attachment; filename=" + _strfileName + "");

            // Flush and Close end the response after the file, so no page markup is appended to
            // the download.
            Response.TransmitFile(file.FullName);
            Response.Flush();
            Response.Close();
        }
    }
    #endregion

    protected void btnConsolidatedFile_Click(object sender, EventArgs e)
    {
        string _CompID = Session["CompID"].ToString();
        string _ClientId = Session["ClientId"].ToString();
        string _FinYearId = DropYears.SelectedYear.Trim();

        long _CompNumber, _ClientNumber, _FinYearNumber;
        // TryParse leaves 0 for text that is not a whole number, so a year such as "2014-15"
        // reaches the query as 0.
        long.TryParse(_CompID, out _CompNumber);
        long.TryParse(_ClientId, out _ClientNumber);
        long.TryParse(_FinYearId, out _FinYearNumber);

        string _HelperTable = "#HelperTable";
        clsDBOperation objclsDBOperation = new clsDBOperation();
        objclsDBOperation.ExecuteQuery(clsDBOperation.SelectionType.Remove,
            $@"if object_id('tempdb..{_HelperTable}') is not null
            drop table {_HelperTable};");

        string _SQLString = "";

        // One batch creates the helper table, fills it with each nParentId grouped so duplicates
        // collapse, and returns its rows as the first result table.
        _SQLString = $@"
        create table {_HelperTable}
        (
                [Id] [int] NOT NULL
            )
            insert into {_HelperTable} 
                    select nParentId from
                    [SYConsolidationInfoMaster] where nCompanyId = {_CompNumber}  and nClientId = {_ClientNumber} 
                and nFinYear = {_FinYearNumber} 
            group by nParentId
            select * from {_HelperTable};
        ";
        DataTable objDataTable =
            new DataTable();

        objDataTable = 
             objclsDBOperation.ExecuteQuery(clsDBOperation.SelectionType.DataTable, 
                _SQLString, CommandType.Text).Tables[0];
        objclsDBOperation = null;

        if (objDataTable != null)
        {
            // A document is built only when exactly one parent ID is found; zero or several
            // parents produce nothing.
            if (objDataTable.Rows.Count.Equals(1))
            {
                clsWordExport objwordExport = new clsWordExport();

                objwordExport.CreateDocx(_CompID, _ClientId, _FinYearId,
                  Convert.ToInt32($@"{objDataTable.Rows[0]["Id"]}"), "WCL");
            }
        }
    }
    #endregion
}
