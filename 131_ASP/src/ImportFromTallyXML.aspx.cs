/*
 * Runs a WebForms page that imports accounting data from XML into the current database, either
 * from two uploaded files or from XML fetched through ImportTallyFunctions and ExportManager.
 * btnImportTallyData_Click dispatches on ddlImportType's value. Three of its branches import an
 * uploaded master file and an uploaded trial file; the fourth, SearchCompanies, fetches a file
 * list, fills ddlSelectCompany and switches mvImportType to view 1. Choosing a company later loads
 * that company's stored XML and runs the shared sequence: import masters, delete incomplete
 * PL_Master rows, rebuild masters, check ledgers, then import funds data. Session holds the
 * database name, rounding settings, the company table and the saved file name across postbacks.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Xml;

public partial class Forms_ImportFromTallyXML : System.Web.UI.Page
{
    /// <summary>
    /// Filled only through the out parameter of clsChangeDB.ChageDataBase. A new page instance
    /// serves each request, so every handler that needs the company database switches again before
    /// querying.
    /// </summary>
    SQLDBUtil objDBUtil;

    /// <summary>
    /// This method loads the page and sets the import view
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // On postbacks the database choice from the last request is gone, so it is re-applied
            // before any event handler runs.
            if (Page.IsPostBack)
            {
                // View 1 is the company-selection view; with no bound companies there is no
                // SelectedItem to read, so the switch is skipped.
                if (mvImportType.ActiveViewIndex == 1)
                {
                    if (ddlSelectCompany.Items.Count != 0)
                    {
                        clsChangeDB.ChageDataBase(ddlSelectCompany.SelectedItem.Text, out objDBUtil);
                    }
                }
            }
            else
            {
                // The script calls window.history.forward right after the page loads, so going
                // Back from a later page lands here again; the registration check keeps it from
                // being added twice.
                if (!ClientScript.IsStartupScriptRegistered("Startup"))
                {
                    //this script is for not storing pages in browser cache
                    ClientScript.RegisterStartupScript(this.GetType(), "Startup",
                         @"<script language=javascript>
                            function PreventBack() {window.history.forward();}
                            setTimeout(""PreventBack()"", 0);
                            window.onunload = function () {null};
                    </script>");
                }
                // Cleared on the first GET only; on postbacks the label keeps its view-state text
                // until a handler replaces it.
                lblMsg.Text = "";
                // A request marked with Source=TallyConn opens straight on the company-selection
                // view, using the company table that SearchCompanies stored in Session.
                if (Request.QueryString["Source"] == "TallyConn")
                {
                    ddlImportType.SelectedIndex = 3;
                    mvImportType.ActiveViewIndex = 1;
                    // Session["DbName"] must already be set; if it is null, ToString throws and
                    // the catch below sends the user to the error page.
                    clsChangeDB.ChageDataBase(Session["DbName"].ToString(), out objDBUtil);
                    ddlSelectCompany.DataSource = Session["Companies"] as DataTable;
                    ddlSelectCompany.DataBind();
                }
                else
                {
                    // Any other first visit starts on the upload view with the first import type
                    // selected.
                    ddlImportType.SelectedIndex = 0;
                    mvImportType.ActiveViewIndex = 0;
                }
            }
        }
        catch (Exception ex)
        {
            //handle the page level exceptions
            ExceptionLogger.LogException(ex, Request.Path);
            // The full exception text is stored for Error.aspx before the redirect ends this
            // response.
            Session["ErrorMessage"] = ex.ToString();
            Response.Redirect("Error.aspx");
        }
    }

    /// <summary>
    /// This method imports tally Group Masters and all units
    /// </summary>
    protected void btnImportTallyData_Click(object sender, EventArgs e)
    {
        try
        {
            // Keyed on the item Value ("1" to "4"). PortDataImport and ImportFromTallyXMLString
            // switch on SelectedIndex instead, so reordering the list items affects those methods
            // differently. Any other value does nothing.
            switch (ddlImportType.SelectedItem.Value)
            {
                case "1":
                    Import_Tally_ERP();
                    break;
                case "2":
                    Import_Tally_9();
                    break;
                case "3":
                    Import_Tally_9_2();
                    break;
                case "4":
                    SearchCompanies();
                    break;
                default:
                    break;
            }
        }
        catch (Exception ex)
        {
            // The inner message is preferred because failures from the import helpers are often
            // wrapped. A ThreadAbortException raised by Response.Redirect inside SearchCompanies
            // also reaches this catch, but the runtime rethrows it at the end of the block, so the
            // redirect still completes.
            if (ex.InnerException != null)
            {
                lblMsg.Text = "Error in Upload : <br/>" + ex.InnerException.Message.ToString();
            }
            else
            {
                lblMsg.Text = "Error in Upload : <br/>" + ex.Message.ToString();
            }
        }
    }

    /// <summary>
    /// This method resets the controls
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Returns to the same state Page_Load sets for a first visit that does not come through
        // the connection link.
        ddlImportType.SelectedIndex = 0;
        mvImportType.ActiveViewIndex = 0;
        lblMsg.Text = "";
        FUPImportTallyXML.Dispose();
        FUPImportTrailXML.Dispose();
    }

    /// <summary>
    /// This method To Go to Upload Masters page
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves this page for the upload menu; the relative path assumes this page sits in a
        // sibling folder of Forms or in Forms itself.
        Response.Redirect("../Forms/UploadMastersAndData.aspx");
    }

    /// <summary>
    /// Import from Tally ERP Xml Data
    /// </summary>
    private void Import_Tally_ERP()
    {
        bool status = true;
        // Both uploads are required. An unselected FileUpload reports an empty FileName, and in
        // that case nothing is imported.
        if (FUPImportTallyXML.FileName.ToString() == "" || FUPImportTrailXML.FileName.ToString() == "")
        {
            status = false;
            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Text = "Please Select Both the XML Files ! ";
        }
        else
        {
            // Session values must hold integers; a missing key throws NullReferenceException and a
            // non-numeric value throws FormatException, and either one reaches the click handler's
            // catch.
            int BrkPnt = Convert.ToInt32(Session["BreakPoint"].ToString());
            int LevelRnd = Convert.ToInt32(Session["LevelRounding"].ToString());
            ImportTallyFunctions objTallyMaster = new ImportTallyFunctions();
            // The master file is imported first and returns a bool. Its result is checked only
            // after the trial file has also been imported.
            status = objTallyMaster.ImportFromXML(FUPImportTallyXML.FileName.ToString(), FUPImportTallyXML.FileBytes, chkOverWrite.Checked);
            ImportTallyFunctions objTB = new ImportTallyFunctions();
            // The trial-balance file is imported even if the master import returned false. Its
            // result is a message string, not a flag.
            string strHtmlValue = objTB.ImportFundsData(FUPImportTrailXML.FileName.ToString(), FUPImportTrailXML.FileBytes, chkOverWrite.Checked);
            // Runs after both imports and before either result is read, so the schema is dropped
            // whenever neither import threw, whether it succeeded or not.
            SQLDBUtil.ExecuteNonQuery("Drop Schema XML");
            // Success needs both this exact string and status true. Any other text from
            // ImportFundsData is shown as it is, in red, whatever the master result was.
            if (strHtmlValue == "Data Import Successful.")
            {
                if (status == true)
                {
                    lblMsg.ForeColor = System.Drawing.Color.Green;
                    lblMsg.Text = "Data Import Successful...";
                }
                else
                {
                    lblMsg.ForeColor = System.Drawing.Color.Red;
                    lblMsg.Text = "Data Import unSuccessful...";
                }
            }
            else
            {
                lblMsg.ForeColor = System.Drawing.Color.Red;
                lblMsg.Text = strHtmlValue + " ";
            }
            // Made visible in every outcome of this branch, because a Reset or an earlier postback
            // may have hidden the label.
            lblMsg.Visible = true;
        }
    }

    /// <summary>
    /// Import from Tally 9 .4 Xml Data
    /// </summary>
    private void Import_Tally_9()
    {
        bool status = true;
        if (FUPImportTallyXML.FileName.ToString() == "" || FUPImportTrailXML.FileName.ToString() == "")
        {
            status = false;
            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Text = "Please Select Both the XML Files ! ";
        }
        else
        {
            int BrkPnt = Convert.ToInt32(Session["BreakPoint"].ToString());
            int LevelRnd = Convert.ToInt32(Session["LevelRounding"].ToString());
            ImportTallyFunctions objTallyMaster = new ImportTallyFunctions();
            // Same flow as Import_Tally_ERP; only the master import call differs.
            status = objTallyMaster.ImportFromTally9(FUPImportTallyXML.FileName.ToString(), FUPImportTallyXML.FileBytes, chkOverWrite.Checked);
            ImportTallyFunctions objTB = new ImportTallyFunctions();
            string strHtmlValue = objTB.ImportFundsData(FUPImportTrailXML.FileName.ToString(), FUPImportTrailXML.FileBytes, chkOverWrite.Checked);
            SQLDBUtil.ExecuteNonQuery("Drop Schema XML");
            if (strHtmlValue == "Data Import Successful.")
            {
                if (status == true)
                {
                    lblMsg.ForeColor = System.Drawing.Color.Green;
                    lblMsg.Text = "Data Import Successful...";
                }
                else
                {
                    lblMsg.ForeColor = System.Drawing.Color.Red;
                    lblMsg.Text = "Data Import unSuccessful ! ";
                }
            }
            else
            {
                lblMsg.ForeColor = System.Drawing.Color.Red;
                lblMsg.Text = strHtmlValue + " ";
            }
            lblMsg.Visible = true;
        }
    }

    /// <summary>
    /// Import from Tally 9 .2 Xml Data
    /// </summary>
    private void Import_Tally_9_2()
    {
        bool status = true;
        if (FUPImportTallyXML.FileName.ToString() == "" || FUPImportTrailXML.FileName.ToString() == "")
        {
            status = false;
            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Text = "Please Select Both the XML Files ! ";
        }
        else
        {
            int BrkPnt = Convert.ToInt32(Session["BreakPoint"].ToString());
            int LevelRnd = Convert.ToInt32(Session["LevelRounding"].ToString());
            ImportTallyFunctions objTallyMaster = new ImportTallyFunctions();
            // Same flow as Import_Tally_ERP, with ImportFromTally9_2 as the master import call.
            status = objTallyMaster.ImportFromTally9_2(FUPImportTallyXML.FileName.ToString(), FUPImportTallyXML.FileBytes, chkOverWrite.Checked);
            ImportTallyFunctions objTB = new ImportTallyFunctions();
            string strHtmlValue = objTB.ImportFundsData(FUPImportTrailXML.FileName.ToString(), FUPImportTrailXML.FileBytes, chkOverWrite.Checked);
            SQLDBUtil.ExecuteNonQuery("Drop Schema XML");
            if (strHtmlValue == "Data Import Successful.")
            {
                if (status == true)
                {
                    lblMsg.ForeColor = System.Drawing.Color.Green;
                    lblMsg.Text = "Data Import Successful...";
                }
                else
                {
                    lblMsg.ForeColor = System.Drawing.Color.Red;
                    lblMsg.Text = "Data Import unSuccessful...";
                }
            }
            else
            {
                lblMsg.ForeColor = System.Drawing.Color.Red;
                lblMsg.Text = strHtmlValue + " ";
            }
            lblMsg.Visible = true;
        }
    }

    /// <summary>
    /// This Method fetches Tally Companies from the Tally port and binds them
    /// </summary>
    protected void SearchCompanies()
    {
        try
        {
            DataSet ds;
            DataTable tbl_Files;
            DataTable tbl_Companies = new DataTable();
            Int64 fileLength;
            string strXML, str;
            string[] separators = { "\r\n" };
            string[] results;
            DataRow dr;
            ImportTallyFunctions objTallyMaster = new ImportTallyFunctions();
            // The returned DataSet is read by position: table 1 lists the files (ID, FileName,
            // FileLength, XMLData), and table file+2 holds the companies for file row number file.
            ds = objTallyMaster.GetCompaniesListFromTallyPort();
            tbl_Files = ds.Tables[1];
            // Extra column that receives the reassembled XML, so later steps can read one string
            // per file.
            tbl_Files.Columns.Add("XML_File", System.Type.GetType("System.String"));
            for (int file = 0; file <= tbl_Files.Rows.Count - 1; file++)
            {
                // FileLength must parse as an integer; a bad value throws and ends the whole
                // search.
                fileLength = Int64.Parse(tbl_Files.Rows[file]["FileLength"].ToString());
                strXML = tbl_Files.Rows[file]["XMLData"].ToString().Trim();
                // Splitting on CRLF with empty entries removed also drops any CRLF that belonged
                // to the XML itself, so the joined result has no CRLF pairs.
                results = strXML.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                str = "";
                List<string> lst = new List<string>();
                //As The XMLData column stores the data in less than 4000 , so many newline characters are inserted after every 4000 characters
                foreach (string s in results)
                {
                    str += s;
                    lst.Add(s);
                }
                //As 4000 characters will be entered in DB , so we need to remove this
                int index = 0;
                // Each piece of exactly 4000 characters is rebuilt from the concatenated string,
                // starting at a cursor that moves only past full pieces. Example: pieces of 4000,
                // 4000 and 120 characters give str of 8120; piece 0 takes str[0..3999] and piece 1
                // takes str[4000..7999]; the 120-character piece is left as it is; the join is
                // again 8120 characters.
                for (int i = 0; i <= lst.Count - 1; i++)
                {
                    if (lst[i].Length == 4000)
                    {
                        lst[i] = "";
                        for (int j = 0; j <= 3999; j++)
                        {
                            lst[i] += str[index];
                            index += 1;
                        }
                    }
                }
                str = string.Join("", lst.ToArray());
                tbl_Files.Rows[file]["XML_File"] = str;
                // Overwritten on every pass, so after the loop it holds the company table that
                // belongs to the last file row.
                tbl_Companies = ds.Tables[file + 2];
            }
            // Adds a placeholder item after the real rows. It copies the first row's XML, so with
            // no file rows Rows[0] throws here.
            dr = tbl_Files.NewRow();
            dr["ID"] = "9999";
            dr["FileName"] = "Select Company";
            dr["XML_File"] = tbl_Files.Rows[0]["XML_File"].ToString();
            tbl_Files.Rows.Add(dr);
            // Text comes from FileName and value from ID. These settings stay on the control for
            // the later binds in this method.
            ddlSelectCompany.DataSource = tbl_Files;
            ddlSelectCompany.DataTextField = "FileName";
            ddlSelectCompany.DataValueField = "ID";
            ddlSelectCompany.DataBind();

            // Switching to view 1 before the branches matters: the finally block only switches
            // databases when this view is active.
            mvImportType.ActiveViewIndex = 1;
            clsChangeDB.ChageDataBase(Session["DbName"].ToString(), out objDBUtil);
            // Later requests read the companies from Session (Page_Load,
            // ddlImportType_SelectedIndexChanged), because the DataSet is not kept between
            // requests.
            Session["Companies"] = tbl_Companies as DataTable;
            clsChangeDB.ChageDataBase(Session["DbName"].ToString(), out objDBUtil);
            // When a CompanyName is in the query string, no user choice is needed: the first
            // file's XML is imported at once and the user goes to the account hierarchy.
            if (Request.QueryString["CompanyName"] != null)
            {
                ddlSelectCompany.Visible = false;
                lblMsg.Visible = false;
                FUPImportTallyXML.Dispose();
                FUPImportTrailXML.Dispose();
                ImportFromTallyPort(tbl_Files.Rows[0]["XML_File"].ToString());
                // Response.Redirect ends the request by throwing ThreadAbortException; the finally
                // block below still runs first.
                Response.Redirect("../Forms/AccountHierarchy.aspx");
            }
            else
                if (Session["TallyPassword"] != null)
                {
                    lblMsg.Visible = false;
                    FUPImportTallyXML.Dispose();
                    FUPImportTrailXML.Dispose();
                    clsChangeDB.ChageDataBase(Session["DbName"].ToString(), out objDBUtil);
                    ddlSelectCompany.DataSource = Session["Companies"] as DataTable;
                    ddlSelectCompany.DataBind();
                    // With a stored password, the dropdown is rebound to the company table and the
                    // user is sent to the login details page; the control changes here are lost
                    // with the redirect.
                    ddlImportType.SelectedIndex = 3;
                    Response.Redirect("../Forms/LoginDetails.aspx");
                }
                else
                {
                    FUPImportTallyXML.Dispose();
                    FUPImportTrailXML.Dispose();
                    clsChangeDB.ChageDataBase(Session["DbName"].ToString(), out objDBUtil);
                    // Replaces the file list bound above with the company table. DataTextField and
                    // DataValueField still name FileName and ID, so that table is bound through
                    // those columns.
                    ddlSelectCompany.DataSource = Session["Companies"] as DataTable;
                    ddlSelectCompany.DataBind();
                }
        }
        catch (Exception ex)
        {
            // Rethrown so that btnImportTallyData_Click shows the message.
            throw (ex);
        }
        finally
        {
            // Runs even on redirect or error, leaving the connection on the company shown as
            // selected, as Page_Load does on postback.
            if (mvImportType.ActiveViewIndex == 1)
            {
                if (ddlSelectCompany.Items.Count != 0)
                {
                    clsChangeDB.ChageDataBase(ddlSelectCompany.SelectedItem.Text, out objDBUtil);
                }
            }
        }
    }

    /// <summary>
    /// This method creates the Database from XML String
    /// </summary>
    protected void PortDataImport(string strXML, string fileName)
    {
        string select, strHtmlValue, status;
        // Kept as a string because the import helpers used here return "true" or "false" as text.
        status = "false";
        // With an empty XML string nothing is imported and the label keeps its previous text.
        if (strXML != "")
        {
            FUPImportTallyXML.Dispose();
            FUPImportTrailXML.Dispose();
            int BrkPnt = Convert.ToInt32(Session["BreakPoint"].ToString());
            int LevelRnd = Convert.ToInt32(Session["LevelRounding"].ToString());
            ImportTallyFunctions objTallyMaster = new ImportTallyFunctions();
            ImportTallyFunctions objTB = new ImportTallyFunctions();
            // Keyed on SelectedIndex. ddlSelectCompany_SelectedIndexChanged calls this only when
            // the index is 3, so from there case 3 is the branch that runs.
            switch (ddlImportType.SelectedIndex)
            {
                case 1:
                    // The ERP overload here takes one more argument, 1, which
                    // ImportFromTallyXMLString does not pass.
                    status = objTallyMaster.ImportFromTallyERP(fileName, strXML, chkOverWrite.Checked, 1);
                    // Removes every PL_Master row in which any of the listed group columns is an
                    // empty string, so the procedure below only sees fully filled groups.
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    // @Ver is sent as an empty string; BrkPnt and LevelRnd come from Session. The
                    // procedure runs as a non-query, so any rows it returns are discarded.
                    SqlParameter[] para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);

                    // This check reads the state after the master import, so it has to come after
                    // the cleanup and before the funds import; a result of 1 stops before funds
                    // data is written.
                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        // The same XML string feeds both the master import and the funds import.
                        strHtmlValue = objTB1.ImportFundsData(fileName, strXML, chkOverWrite.Checked);
                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                lblMsg.Text = "Data Import Successful...";
                                // The redirect ends the request, so the green message set just
                                // before it is never rendered.
                                Response.Redirect("AccountHierarchy.aspx");
                            }
                            else
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                case 2:
                    status = objTallyMaster.ImportFromTally9(fileName, strXML, chkOverWrite.Checked);
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);

                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        strHtmlValue = objTB1.ImportFundsData(fileName, strXML, chkOverWrite.Checked);
                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                lblMsg.Text = "Data Import Successful./n Please Click on the Account Hierarchy";
                                string strNavigateScript = "AccountHierarchy.aspx";
                                Response.Redirect(strNavigateScript);
                            }
                            else
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                case 3:
                    status = objTallyMaster.ImportFromTally9_2(fileName, strXML, chkOverWrite.Checked);
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);

                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        strHtmlValue = objTB1.ImportFundsData(fileName, strXML, chkOverWrite.Checked);
                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                lblMsg.Text = "Data Import Successful...";
                                Response.Redirect("AccountHierarchy.aspx");
                            }
                            else
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                case 4:
                    // This branch uses a fixed database argument, "LIVE", and funds import goes
                    // through ImportTallyPortFundsData, which takes no file name.
                    status = ExportManager.Import_Tally_ERP_From_Port(strXML, "LIVE", chkOverWrite.Checked);
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);

                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        strHtmlValue = objTB1.ImportTallyPortFundsData(strXML, chkOverWrite.Checked);

                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                lblMsg.Text = "Data Import Successful...";
                                Response.Redirect("AccountHierarchy.aspx");
                            }
                            else
                            {

                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Fetch the file which contain tally data from tally io port.
    /// </summary>
    protected void ImportFromTallyPort(string strXML)
    {
        string select, status, strHtmlValue;
        // Stays "false" unless the port import returns a value. With empty XML the method does
        // nothing.
        status = "false";
        if (strXML != "")
        {
            try
            {
                FUPImportTallyXML.Dispose();
                FUPImportTrailXML.Dispose();
                int BrkPnt = Convert.ToInt32(Session["BreakPoint"].ToString());
                int LevelRnd = Convert.ToInt32(Session["LevelRounding"].ToString());
                ImportTallyFunctions objTallyMaster = new ImportTallyFunctions();
                // Unlike PortDataImport, this uses the session database and the TDLName session
                // value; if either is null, the NullReferenceException is caught below and
                // rethrown.
                status = ExportManager.Import_Tally_ERP_From_Port(strXML, Session["DbName"].ToString(), chkOverWrite.Checked, Session["TDLName"].ToString());
                select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                // Only the cleanup runs here; GetAllPL_Masters is not executed on this path before
                // the ledger check.
                SQLDBUtil.ExecuteNonQuery(select);
                if (Ledger_Check() == 1)
                {
                    lblMsg.ForeColor = System.Drawing.Color.Red;
                    lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                }
                else
                {
                    ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                    // Passes the current import-type index through to the funds import. The caller
                    // redirects after this returns, so the label set below is not shown.
                    strHtmlValue = objTB1.PortImportFundsData(strXML, chkOverWrite.Checked, ddlImportType.SelectedIndex);
                    if (strHtmlValue == "Data Import Successful.")
                    {
                        if (status == "true")
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Green;
                            lblMsg.Text = "Data Import Successful...";
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = "Data Import unSuccessful...";
                        }
                    }
                    else
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = strHtmlValue + " ";
                    }
                    lblMsg.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Rethrown unchanged with throw so the caller sees the original stack trace.
                status = "false";
                throw;
            }
        }
    }

    /// <summary>
    /// This method creates the database from XML String
    /// </summary>
    protected void ddlSelectCompany_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SaveFileName must exist in Session; a null value throws before any check, and an empty
        // one shows the failure message.
        if (Session["SaveFileName"].ToString() != "")
        {
            // Index 0 is treated as "no company chosen".
            if (ddlSelectCompany.SelectedIndex != 0)
            {
                if (Session["DbName"] == null)
                {
                    // Both branches store the same value: the selected company's text with a fixed
                    // prefix. That name becomes the database switched to next.
                    Session["DbName"] = "RALRONIA.." + ddlSelectCompany.SelectedItem.Text;
                }
                else
                {
                    Session["DbName"] = "RALRONIA.." + ddlSelectCompany.SelectedItem.Text;
                }
                // The switch happens before XMLFileDetails is read, so the lookup runs against the
                // newly chosen company's database.
                clsChangeDB.ChageDataBase(Session["DbName"].ToString(), out objDBUtil);
                // Import type at index 3 goes through PortDataImport, which redirects on success;
                // every other index goes through ImportFromTallyXMLString, which stays on the page
                // except in its case 4.
                if (ddlImportType.SelectedIndex == 3)
                {
                    DataTable tbl_File = new DataTable();
                    tbl_File.Clear();
                    SqlParameter[] param = new SqlParameter[1];
                    param[0] = new SqlParameter("@Id", ddlSelectCompany.SelectedItem.Value);
                    string strQuery = "Select XML_File from XMLFileDetails where [Id]=@Id";
                    // Parameterised lookup by the dropdown's value. If no row has that Id, Rows[0]
                    // throws IndexOutOfRangeException.
                    tbl_File = SQLDBUtil.ExecuteDataTable(strQuery, param);
                    string strXml = tbl_File.Rows[0]["XML_File"].ToString();
                    PortDataImport(strXml, Session["SaveFileName"].ToString());
                }
                else
                {
                    DataTable tbl_File = new DataTable();
                    tbl_File.Clear();
                    SqlParameter[] param = new SqlParameter[1];
                    param[0] = new SqlParameter("@Id", ddlSelectCompany.SelectedItem.Value);
                    string strQuery = "Select XML_File from XMLFileDetails where [Id]=@Id";
                    tbl_File = SQLDBUtil.ExecuteDataTable(strQuery, param);
                    string strXml = tbl_File.Rows[0]["XML_File"].ToString();
                    // The file name for this path is read inside ImportFromTallyXMLString from
                    // Session["SaveFileName"], not passed in.
                    ImportFromTallyXMLString(strXml);
                }
            }
            else
            {
                // The text contains a literal "/n", not a line break.
                lblMsg.Visible = true;
                lblMsg.ForeColor = System.Drawing.Color.Red;
                lblMsg.Text = "Select valid company ./n";
            }
        }
        else
        {
            lblMsg.Visible = true;
            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Text = "Unable to Import Tally data..!";
        }
    }

    /// <summary>
    /// This method creates the Database from XML in the XMLFileDetails Table
    /// </summary>
    protected void ImportFromTallyXMLString(string strXML)
    {
        string select, status, strHtmlValue;
        // Same sequence as PortDataImport, except that the file name comes from Session and errors
        // are shown in the label here instead of being thrown.
        status = "false";
        try
        {
            FUPImportTallyXML.Dispose();
            FUPImportTrailXML.Dispose();
            int BrkPnt = Convert.ToInt32(Session["BreakPoint"].ToString());
            int LevelRnd = Convert.ToInt32(Session["LevelRounding"].ToString());
            ImportTallyFunctions objTallyMaster = new ImportTallyFunctions();
            // Keyed on SelectedIndex. ddlSelectCompany_SelectedIndexChanged reaches this method
            // for every index except 3, so cases 1, 2 and 4 are the ones it can reach.
            switch (ddlImportType.SelectedIndex)
            {
                case 1:
                    // This ERP call has no fourth argument, unlike the one in PortDataImport.
                    status = objTallyMaster.ImportFromTallyERP(Session["SaveFileName"].ToString(), strXML, chkOverWrite.Checked);
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    SqlParameter[] para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);
                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        // The funds import reuses the session file name and the same XML used for
                        // the masters.
                        strHtmlValue = objTB1.ImportFundsData(Session["SaveFileName"].ToString(), strXML, chkOverWrite.Checked);

                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                // Cases 1 to 3 stay on the page after success and show the green
                                // message.
                                lblMsg.Text = "Data Import Successful...";
                            }
                            else
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                case 2:
                    status = objTallyMaster.ImportFromTally9(Session["SaveFileName"].ToString(), strXML, chkOverWrite.Checked);
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);
                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        strHtmlValue = objTB1.ImportFundsData(Session["SaveFileName"].ToString(), strXML, chkOverWrite.Checked);
                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                lblMsg.Text = "Data Import Successful...";
                            }
                            else
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                case 3:
                    status = objTallyMaster.ImportFromTally9_2(Session["SaveFileName"].ToString(), strXML, chkOverWrite.Checked);
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);
                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        strHtmlValue = objTB1.ImportFundsData(Session["SaveFileName"].ToString(), strXML, chkOverWrite.Checked);
                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                lblMsg.Text = "Data Import Successful...";
                            }
                            else
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                case 4:
                    // The company's display text is passed as the database argument, where
                    // PortDataImport passes "LIVE".
                    status = ExportManager.Import_Tally_ERP_From_Port(strXML, ddlSelectCompany.SelectedItem.Text, chkOverWrite.Checked);
                    select = @"Delete 
                                from PL_Master 
                                where Grp_Name='' or Grp_Under='' or Grp_Nature='' or Grp_LedOrSubGrp='' 
                                or Grp_COGSOrNotCOGS='' or Grp_COGSNotCOGS_Rule='' or Grp_SalesOrNotSales='' or Grp_OpClOrNet_PreviousYRDiff=''";
                    SQLDBUtil.ExecuteNonQuery(select);

                    para = new SqlParameter[3];
                    para[0] = new SqlParameter("@Ver", "");
                    para[1] = new SqlParameter("@BrkPnt", BrkPnt);
                    para[2] = new SqlParameter("@LevelRnd", LevelRnd);
                    select = "Exec [GetAllPL_Masters] @Ver,@BrkPnt,@LevelRnd";
                    SQLDBUtil.ExecuteNonQuery(select, para);
                    if (Ledger_Check() == 1)
                    {
                        lblMsg.ForeColor = System.Drawing.Color.Red;
                        lblMsg.Text = "Some Ledgers are not Classified.Kindly Map the Ledgers,Before Continuing.";
                    }
                    else
                    {
                        ImportTallyFunctions objTB1 = new ImportTallyFunctions();
                        strHtmlValue = objTB1.ImportTallyPortFundsData(strXML, chkOverWrite.Checked);
                        if (strHtmlValue == "Data Import Successful.")
                        {
                            if (status == "true")
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Green;
                                lblMsg.Text = "Data Import Successful...";
                                // The redirect throws ThreadAbortException, which the catch below
                                // receives; the runtime rethrows it after the catch, so the
                                // redirect still happens.
                                Response.Redirect("AccountHierarchy.aspx");
                            }
                            else
                            {
                                lblMsg.ForeColor = System.Drawing.Color.Red;
                                lblMsg.Text = "Data Import unSuccessful...";
                            }
                        }
                        else
                        {
                            lblMsg.ForeColor = System.Drawing.Color.Red;
                            lblMsg.Text = strHtmlValue + " ";
                        }
                        lblMsg.Visible = true;
                    }
                    break;
                default:
                    break;
            }
        }
        catch (Exception ex)
        {
            // Every failure in the sequence ends here as a red message; data written by steps that
            // finished before the failure is not rolled back in this method.
            status = "false";
            lblMsg.Visible = true;
            lblMsg.ForeColor = System.Drawing.Color.Red;
            lblMsg.Text = "Error in Upload : <br/>" + ex.Message.ToString();
        }
    }

    /// <summary>
    /// This method checks whether ledger names are classified in the Tally master dump while import
    /// </summary>
    protected int Ledger_Check()
    {
        // Passes ExportManager's result straight through; callers treat 1 as "unclassified ledgers
        // exist" and stop before the funds import.
        return ExportManager.HaveUnclassifiedLedgers();
    }

    /// <summary>
    /// This method Checks all Groups in pl master is there that particular account is mapped else it will be Null
    /// </summary>
    protected int PL_Masters_Check()
    {
        // Passes ExportManager.HaveUnclassifiedGroups straight through without interpreting it.
        return ExportManager.HaveUnclassifiedGroups();
    }

    /// <summary>
    /// This method shows view of Select Import Information to the user
    /// </summary>
    protected void ddlImportType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 is the neutral choice: it only hides the message and shows the upload view.
        if (ddlImportType.SelectedIndex != 0)
        {
            // Index 4 opens the company-selection view and rebinds the companies from Session;
            // Session["DbName"] must be set, or ToString throws.
            if (ddlImportType.SelectedIndex == 4)
            {
                // Overwrite is cleared for the company path and set for the file paths, so
                // switching types resets whatever the user ticked before.
                chkOverWrite.Checked = false;
                mvImportType.ActiveViewIndex = 1;
                clsChangeDB.ChageDataBase(Session["DbName"].ToString(), out objDBUtil);
                ddlSelectCompany.DataSource = Session["Companies"] as DataTable;
                ddlSelectCompany.DataBind();
            }
            else
            {
                // Indexes 1 to 3 use the two file uploads, which live in view 0.
                chkOverWrite.Checked = true;
                mvImportType.ActiveViewIndex = 0;
            }
        }
        else
        {
            // Only hides the label; its text stays and is shown again the next time a handler
            // makes it visible.
            lblMsg.Visible = false;
            mvImportType.ActiveViewIndex = 0;
        }
    }
}
