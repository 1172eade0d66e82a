/*
 * Imports a chart of groups and ledgers, with their closing balances, into two staging tables for
 * the session's company, client, financial year and consolidation flag. The import button fills
 * two in-memory tables: dt takes one row per group or ledger with its parent name, and dtData
 * takes one row per account with a balance scaled by the rounding level stored in tblSY400100. The
 * rows come either from two uploaded XML files (a master file and a trial-balance file) or, when
 * the second view is active, from ODBC queries against a local source on port 9000. When both
 * tables have rows, the old staging rows for the same keys are deleted, the new rows are
 * bulk-inserted, and the page redirects to TallyImportSetting.aspx.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Data.Odbc;

public partial class Forms_ImportFromTallyXML : System.Web.UI.Page
{
    /// <summary>
    /// Set from the first child of the STATICVARIABLES element while the master XML is parsed.
    /// </summary>
    string sCompanyName = "";
    /// <summary>
    /// Database helper used for the rounding lookup; a fresh instance replaces it before the delete
    /// and bulk inserts.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Relative path under ../attachments of the saved master upload; assigned only on the XML path
    /// and used again when the file is removed after import.
    /// </summary>
    string NewFileName;
    /// <summary>
    /// Relative path of the saved trial-balance upload, set and cleaned up the same way as
    /// NewFileName.
    /// </summary>
    string TrailFilename;

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. A'B becomes
    /// A''B; null becomes an empty string.
    /// </summary>
    private static string SqlQuote(object value)
    {
        return value == null ? "" : value.ToString().Replace("'", "''");
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request because view state keeps the shortened list; removing on
        // every postback would drop a further item each time.
        if (!IsPostBack)
        {
            if (clsVersion.IsSAAS())
            {
                try
                {
                    // Removes the fourth entry of the import-type list; the empty catch ignores
                    // the case where the list has fewer than four items.
                    ddlImportType.Items.RemoveAt(3);
                }
                catch { }
            }
        }
        // Shows the success label when the query string carries TallyImport=Success.
        if (Request.QueryString["TallyImport"] != null)
        {
            // The Visible check keeps a message already shown during this request from being
            // overwritten.
            if (Request.QueryString["TallyImport"].ToString() == "Success" && !lblMsg.Visible)
            {
                lblMsg.Text = "Data Imported Successfully.";
                lblMsg.Visible = true;
            }
        }
    }

    protected void btnImportTallyData_Click(object sender, EventArgs e)
    {
        // Master rows: one per group or ledger. Id is never filled here, so it stays DBNull in
        // every row.
        DataTable dt = new DataTable();
        dt.Columns.Add("Id", Type.GetType("System.Int64"));
        dt.Columns.Add("TagName", typeof(string));
        dt.Columns.Add("ParentName", typeof(string));
        dt.Columns.Add("uCompId", Type.GetType("System.Guid"));
        dt.Columns.Add("nClientId", typeof(string));
        dt.Columns.Add("sFinYear", typeof(string));
        dt.Columns.Add("nIsConsolidated", typeof(string));

        // Balance rows: TagValue holds the scaled amount as text, with the same session key
        // columns as dt.
        DataTable dtData = new DataTable();
        dtData.Columns.Add("Id", Type.GetType("System.Int64"));
        dtData.Columns.Add("TagName", typeof(string));
        dtData.Columns.Add("TagValue", typeof(string));
        dtData.Columns.Add("uCompId", Type.GetType("System.Guid"));
        dtData.Columns.Add("nClientId", typeof(string));
        dtData.Columns.Add("sFinYear", typeof(string));
        dtData.Columns.Add("nIsConsolidated", typeof(string));

        //Round off
        string roundValue = "";
        DataTable dtPrecision = new DataTable();
        // Reads the rounding level for the session's company, client and year. With no settings
        // row, roundValue stays empty, no switch case below matches, and the balance is left as
        // described at each switch.
        dtPrecision = objMain.GetDataTable("Select LevelOfRoundingUsedInFinancialStatements from tblSY400100 WHERE uCompId='" + SqlQuote(Session["CompID"].ToString()) + "' and nClientId='" + SqlQuote(Session["ClientID"].ToString()) + "' and sFinYear='" + SqlQuote(Session["finyear"]) + "'");
        if (dtPrecision.Rows.Count > 0)
        {
            roundValue = dtPrecision.Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        }
        // View 0 is the XML upload view; any other view imports over ODBC.
        if (mvImportType.ActiveViewIndex == 0)
        {
            // Both the master and the trial-balance files are required; if either is missing, only
            // an alert is shown.
            if (FUPImportTallyXML.HasFile && FUPImportTrailXML.HasFile)
            {
                // Extensions are compared after lowercasing, so .XML and .Xml are accepted as
                // well.
                if (System.IO.Path.GetExtension(FUPImportTallyXML.FileName.ToString().ToLower()) == ".xml" && System.IO.Path.GetExtension(FUPImportTrailXML.FileName.ToString().ToLower()) == ".xml")
                {
                    // The ddMMyyyyhhmmssfff stamp, down to milliseconds with 12-hour hours, tells
                    // successive uploads apart; the uploaded extension is kept with its original
                    // case.
                    NewFileName = "MasterFileTallyImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + System.IO.Path.GetExtension(FUPImportTallyXML.PostedFile.FileName);
                    NewFileName = "../attachments/" + NewFileName;
                    FUPImportTallyXML.PostedFile.SaveAs(Server.MapPath(NewFileName));

                    TrailFilename = "TrailFileTallyImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + System.IO.Path.GetExtension(FUPImportTrailXML.PostedFile.FileName);
                    TrailFilename = "../attachments/" + TrailFilename;
                    FUPImportTrailXML.PostedFile.SaveAs(Server.MapPath(TrailFilename));

                    XmlDocument m_doc = new XmlDocument();
                    // With no resolver, external entities or DTDs referenced by the upload are not
                    // fetched while loading.
                    m_doc.XmlResolver = null;
                    m_doc.Load(Server.MapPath(NewFileName));

                    // Walks ENVELOPE > BODY > IMPORTDATA and then handles REQUESTDESC and
                    // REQUESTDATA children; every name is lowercased before comparison, so tag
                    // case does not matter.
                    foreach (XmlNode node in m_doc.ChildNodes)
                    {
                        if (node.Name.ToLower() == "envelope".ToLower())
                        {
                            XmlNodeList ndlst = node.ChildNodes;
                            foreach (XmlNode nd in ndlst)
                            {
                                if (nd.NodeType.ToString().ToLower() != "header")
                                {
                                    if (nd.Name.ToString().ToLower() == "body")
                                    {
                                        foreach (XmlNode ndBody in nd.ChildNodes)
                                        {
                                            if (ndBody.Name.ToString().ToLower() == "importdata")
                                            {
                                                foreach (XmlNode ndImpRqtData in ndBody.ChildNodes)
                                                {

                                                    if (ndImpRqtData.Name.ToString().ToLower() == "requestdesc")
                                                    {
                                                        foreach (XmlNode nDRd in ndImpRqtData.ChildNodes)
                                                        {
                                                            if (nDRd.Name.ToString().ToLower() == "staticvariables")
                                                            {
                                                                // Takes the text of the first child of
                                                                // STATICVARIABLES; an element with no children makes
                                                                // FirstChild null and throws here.
                                                                sCompanyName = nDRd.FirstChild.InnerText.ToString();
                                                            }
                                                        }
                                                    }

                                                    if (ndImpRqtData.Name.ToString().ToLower() == "requestdata")
                                                    {
                                                        foreach (XmlNode ndTaly in ndImpRqtData.ChildNodes)
                                                        {
                                                            if (ndTaly.Name.ToString().ToLower() == "tallymessage")
                                                            {
                                                                foreach (XmlNode ndMsg in ndTaly.ChildNodes)
                                                                {
                                                                    // A row is created for every TALLYMESSAGE child but
                                                                    // is added only for GROUP or LEDGER entries; any
                                                                    // other entry is discarded.
                                                                    DataRow dr = dt.NewRow();
                                                                    if (ndMsg.Name.ToString().ToLower() == "group")
                                                                    {
                                                                        // The group name comes from the element's first
                                                                        // attribute, whatever that attribute is called; a
                                                                        // GROUP with no attributes throws.
                                                                        dr["TagName"] = ndMsg.Attributes[0].Value.ToString();
                                                                        // A group's parent is taken only when PARENT is its
                                                                        // first child; otherwise the parent is empty.
                                                                        if (ndMsg.FirstChild.Name.ToString().ToLower() == "parent")
                                                                        {
                                                                            dr["ParentName"] = ndMsg.FirstChild.InnerText.ToString();

                                                                        }
                                                                        else { dr["ParentName"] = ""; }
                                                                        dr["uCompId"] = Session["CompID"].ToString();
                                                                        dr["nClientId"] = Session["ClientID"].ToString();
                                                                        dr["sFinYear"] = Session["finyear"].ToString();
                                                                        dr["nIsConsolidated"] = Session["IsConsolidated"].ToString();
                                                                        dt.Rows.Add(dr);
                                                                    }
                                                                    // A ledger adds its row once for each PARENT child.
                                                                    // A ledger with no PARENT adds nothing, and a second
                                                                    // PARENT would add the same DataRow again, which
                                                                    // DataTable rejects with an exception.
                                                                    if (ndMsg.Name.ToString().ToLower() == "ledger")
                                                                    {
                                                                        dr["TagName"] = ndMsg.Attributes[0].Value.ToString();
                                                                        foreach (XmlNode ndMsgChild in ndMsg.ChildNodes)
                                                                        {
                                                                            if (ndMsgChild.Name.ToString().ToLower() == "parent")
                                                                            {
                                                                                // An empty PARENT element has no child node, so the
                                                                                // parent name is stored as an empty string.
                                                                                if (ndMsgChild.FirstChild != null)
                                                                                {

                                                                                    dr["ParentName"] = ndMsgChild.FirstChild.InnerText.ToString();
                                                                                }
                                                                                else
                                                                                {
                                                                                    dr["ParentName"] = "";
                                                                                }
                                                                                dr["uCompId"] = Session["CompID"].ToString();
                                                                                dr["nClientId"] = Session["ClientID"].ToString();
                                                                                dr["sFinYear"] = Session["finyear"].ToString();
                                                                                dr["nIsConsolidated"] = Session["IsConsolidated"].ToString();
                                                                                dt.Rows.Add(dr);
                                                                            }
                                                                        }
                                                                    }

                                                                }
                                                            }

                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The trial file's ENVELOPE children are read as a flat sequence in which a
                    // DSPACCNAME is followed by a DSPACCINFO. The variable stage goes to 1 after a
                    // name and to 2 after an amount is found, and a balance row is emitted once
                    // stage reaches 2.
                    XmlDocument daybook = new XmlDocument();
                    daybook.XmlResolver = null;
                    daybook.Load(Server.MapPath(TrailFilename));
                    foreach (XmlNode node in daybook.ChildNodes)
                    {
                        if (node.Name.ToLower() == "envelope")
                        {
                            // Name and amount live across loop iterations, so each balance row
                            // pairs the latest name with the amount read after it.
                            string sAcName = "";
                            string sAmount = "";
                            int stage = 0;
                            foreach (XmlNode ledger in node.ChildNodes)
                            {
                                if (ledger.Name.ToLower() == "dspaccname")
                                {
                                    sAcName = ledger.InnerText.ToString();
                                    stage = 1;
                                }
                                if (ledger.Name.ToLower() == "dspaccinfo")
                                {
                                    decimal dDr = 0;
                                    decimal dCr = 0;
                                    foreach (XmlNode TrailInfo in ledger.ChildNodes)
                                    {
                                        // Empty amount elements are skipped. Non-numeric text
                                        // makes Convert.ToDecimal throw, and nothing in this
                                        // handler catches that exception.
                                        if (TrailInfo.Name.ToLower() == "dspcldramt" && TrailInfo.InnerText.ToString().Length > 0)
                                        {
                                            sAmount = TrailInfo.InnerText.ToString();
                                            dDr = Convert.ToDecimal(TrailInfo.InnerText.ToString());
                                            stage = 2;
                                        }
                                        if (TrailInfo.Name.ToLower() == "dspclcramt" && TrailInfo.InnerText.ToString().Length > 0)
                                        {
                                            sAmount = TrailInfo.InnerText.ToString();
                                            dCr = Convert.ToDecimal(TrailInfo.InnerText.ToString());
                                            stage = 2;
                                        }
                                        // When one entry has both a debit and a credit, only the
                                        // net remains, with the sign of the larger side. Example:
                                        // debit -500 and credit 200 give 500 - 200 = 300, negated
                                        // to -300 because the debit was negative. With equal
                                        // magnitudes neither branch runs, and sAmount keeps the
                                        // last text read.
                                        if (dDr != 0 && dCr != 0)
                                        {
                                            decimal dDebit = Math.Abs(dDr);
                                            decimal dCredit = Math.Abs(dCr);
                                            if (dDebit > dCredit)
                                            {
                                                decimal dNet = (dDebit - dCredit);
                                                sAmount = dNet.ToString();
                                                if (dDr < 0)
                                                {
                                                    dNet = Convert.ToDecimal(sAmount) * -1;
                                                    sAmount = dNet.ToString();
                                                }
                                            }
                                            else if (dCredit > dDebit)
                                            {
                                                decimal dNet = (dCredit - dDebit);
                                                sAmount = dNet.ToString();
                                                if (dCr < 0)
                                                {
                                                    dNet = Convert.ToDecimal(sAmount) * -1;
                                                    sAmount = dNet.ToString();
                                                }
                                            }
                                        }
                                    }

                                }
                                // This is checked after every child, and stage becomes 2 only
                                // inside DSPACCINFO, so a row is emitted right after the info
                                // element that supplied an amount.
                                if (stage == 2)
                                {
                                    DataRow dr = dtData.NewRow();
                                    dr["TagName"] = sAcName;

                                    dr["uCompId"] = Session["CompID"].ToString();
                                    dr["nClientId"] = Session["ClientID"].ToString();
                                    dr["sFinYear"] = Session["finyear"].ToString();
                                    dr["nIsConsolidated"] = Session["IsConsolidated"].ToString();
                                    // The amount is divided by the rounding unit: Thousands 1000,
                                    // Lakhs 100000, Millions 1000000, Crores 10000000. Example:
                                    // 1234567 at Lakhs is stored as 12.34567. An empty or
                                    // unrecognised roundValue leaves TagValue DBNull.
                                    switch (roundValue)
                                    {
                                        case "Actual":
                                            dr["TagValue"] = sAmount.ToString();
                                            break;
                                        case "Thousands":
                                            dr["TagValue"] = (Convert.ToDecimal(sAmount) / 1000).ToString();
                                            break;
                                        case "Lakhs":
                                            dr["TagValue"] = (Convert.ToDecimal(sAmount) / 100000).ToString();
                                            break;
                                        case "Millions":
                                            dr["TagValue"] = (Convert.ToDecimal(sAmount) / 1000000).ToString();
                                            break;
                                        case "Crores":
                                            dr["TagValue"] = (Convert.ToDecimal(sAmount) / 10000000).ToString();
                                            break;
                                        // Example: 2500000000 at "Billions" is stored as 2.5,
                                        // because the divisor here is 1000000000.
                                        case "Billions":
                                            dr["TagValue"] = (Convert.ToDecimal(sAmount) / 1000000000).ToString();
                                            break;

                                    }
                                    dtData.Rows.Add(dr);
                                    // Resetting the stage means the next name must be followed by
                                    // its own amount before another row is written.
                                    stage = 0;
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Shown when either upload does not end in .xml.
                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please Select Correct File Format to Import !');", true);
                }
            }
            else
            {
                // Shown when one or both file inputs are empty.
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please Select a File to Import Data !');", true);
            }
        }
        else
        {
            // The ODBC path reads groups and ledgers straight from the data source at local port
            // 9000 instead of from uploads.
            OdbcConnection conn = new OdbcConnection();
            conn.ConnectionString = "Provider=MSDASQL.1;Extended Properties=;Driver=Tally ODBC Driver;Port=9000;Server=(Local)";
            if (conn.State == ConnectionState.Closed)
            {
                try
                {
                    // If Open fails, only an alert is raised; the state check below then skips the
                    // queries, both tables stay empty, and the final block shows its invalid-file
                    // alert as well.
                    conn.Open();
                }
                catch
                {
                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Error in Creating a Connection to Tally !');", true);
                }
            }
            if (conn.State == ConnectionState.Open)
            {
                DataSet ds = new DataSet();
                try
                {
                    DataTable ledger = new DataTable();
                    DataTable group = new DataTable();
                    // Column names start with $ and are wrapped in backticks; rows are then read
                    // back using the backtick-wrapped names as column keys.
                    string strLedgerCmd = "Select `$Name`,`$Parent`,`$ClosingBalance` From TallyUser.Ledger order by `$Name`";
                    OdbcCommand COULedgercmd = new OdbcCommand(strLedgerCmd, conn);
                    OdbcDataAdapter LedgerAdapter = new OdbcDataAdapter(COULedgercmd);
                    LedgerAdapter.Fill(ledger);

                    string strGroupcmd = "Select `$Name`,`$Parent`,`$ClosingBalance` From TallyUser.Groups order by `$Name`";
                    OdbcCommand COUGroupcmd = new OdbcCommand(strGroupcmd, conn);
                    OdbcDataAdapter GroupAdapter = new OdbcDataAdapter(COUGroupcmd);
                    GroupAdapter.Fill(group);

                    if (ledger.Rows.Count > 0)
                    {
                        foreach (DataRow lgrDr in ledger.Rows)
                        {
                            DataRow dr = dt.NewRow();
                            DataRow drData = dtData.NewRow();
                            dr["TagName"] = lgrDr["`$Name`"].ToString();
                            // Any parent containing "Primary" as a substring makes the item its
                            // own parent, so top-level items point to themselves.
                            dr["ParentName"] = lgrDr["`$Parent`"].ToString().Contains("Primary") ? lgrDr["`$Name`"].ToString() : lgrDr["`$Parent`"].ToString();
                            dr["sFinYear"] = Session["finyear"].ToString();
                            dr["nClientID"] = Session["ClientID"].ToString();
                            dr["uCompId"] = Session["CompID"].ToString();
                            dr["nIsConsolidated"] = Session["IsConsolidated"].ToString();

                            drData["TagName"] = lgrDr["`$Name`"].ToString();
                            // The raw balance is stored first and the switch below overwrites it,
                            // so with an empty or unknown roundValue a ledger keeps its unscaled
                            // balance.
                            drData["TagValue"] = lgrDr["`$ClosingBalance`"].ToString();
                            drData["sFinYear"] = Session["finyear"].ToString();
                            drData["nClientID"] = Session["ClientID"].ToString();
                            drData["uCompId"] = Session["CompID"].ToString();
                            drData["nIsConsolidated"] = Session["IsConsolidated"].ToString();
                            dt.Rows.Add(dr);
                            // Scaling is attempted only when a balance is present; a value that
                            // cannot convert to decimal throws into the catch below.
                            if (lgrDr["`$ClosingBalance`"] != DBNull.Value && lgrDr["`$ClosingBalance`"].ToString() != "")
                            {
                                switch (roundValue)
                                {
                                    case "Actual":
                                        drData["TagValue"] = lgrDr["`$ClosingBalance`"].ToString();
                                        break;
                                    case "Thousands":
                                        drData["TagValue"] = (Convert.ToDecimal(lgrDr["`$ClosingBalance`"]) / 1000).ToString();
                                        break;
                                    case "Lakhs":
                                        drData["TagValue"] = (Convert.ToDecimal(lgrDr["`$ClosingBalance`"]) / 100000).ToString();
                                        break;
                                    case "Millions":
                                        drData["TagValue"] = (Convert.ToDecimal(lgrDr["`$ClosingBalance`"]) / 1000000).ToString();
                                        break;
                                    case "Crores":
                                        drData["TagValue"] = (Convert.ToDecimal(lgrDr["`$ClosingBalance`"]) / 10000000).ToString();
                                        break;
                                    case "Billions":
                                        drData["TagValue"] = (Convert.ToDecimal(lgrDr["`$ClosingBalance`"]) / 1000000000).ToString();
                                        break;

                                }
                            }
                            // A ledger with no balance still gets its master row but no balance
                            // row.
                            if (lgrDr["`$ClosingBalance`"].ToString() != "" && lgrDr["`$ClosingBalance`"] != DBNull.Value)
                            {
                                dtData.Rows.Add(drData);
                            }
                        }
                    }
                    if (group.Rows.Count > 0)
                    {
                        foreach (DataRow grpDr in group.Rows)
                        {
                            // Groups follow the ledger pattern, but TagValue gets no raw default,
                            // so with an empty or unknown roundValue a group's balance row is
                            // added with TagValue DBNull.
                            DataRow dr = dt.NewRow();
                            DataRow drData = dtData.NewRow();
                            dr["TagName"] = grpDr["`$Name`"].ToString();
                            dr["ParentName"] = grpDr["`$Parent`"].ToString().Contains("Primary") ? grpDr["`$Name`"].ToString() : grpDr["`$Parent`"].ToString();
                            dr["sFinYear"] = Session["finyear"].ToString();
                            dr["nClientID"] = Session["ClientID"].ToString();
                            dr["uCompId"] = Session["CompID"].ToString();
                            dr["nIsConsolidated"] = Session["IsConsolidated"].ToString();

                            drData["TagName"] = grpDr["`$Name`"].ToString();
                            drData["sFinYear"] = Session["finyear"].ToString();
                            drData["nClientID"] = Session["ClientID"].ToString();
                            drData["uCompId"] = Session["CompID"].ToString();
                            drData["nIsConsolidated"] = Session["IsConsolidated"].ToString();
                            if (grpDr["`$ClosingBalance`"] != DBNull.Value && grpDr["`$ClosingBalance`"].ToString() != "")
                            {
                                switch (roundValue)
                                {
                                    case "Actual":
                                        drData["TagValue"] = grpDr["`$ClosingBalance`"].ToString();
                                        break;
                                    case "Thousands":
                                        drData["TagValue"] = (Convert.ToDecimal(grpDr["`$ClosingBalance`"]) / 1000).ToString();
                                        break;
                                    case "Lakhs":
                                        drData["TagValue"] = (Convert.ToDecimal(grpDr["`$ClosingBalance`"]) / 100000).ToString();
                                        break;
                                    case "Millions":
                                        drData["TagValue"] = (Convert.ToDecimal(grpDr["`$ClosingBalance`"]) / 1000000).ToString();
                                        break;
                                    case "Crores":
                                        drData["TagValue"] = (Convert.ToDecimal(grpDr["`$ClosingBalance`"]) / 10000000).ToString();
                                        break;
                                    case "Billions":
                                        drData["TagValue"] = (Convert.ToDecimal(grpDr["`$ClosingBalance`"]) / 1000000000).ToString();
                                        break;

                                }
                            }
                            dt.Rows.Add(dr);
                            if (grpDr["`$ClosingBalance`"].ToString() != "" && grpDr["`$ClosingBalance`"] != DBNull.Value)
                            {
                                dtData.Rows.Add(drData);
                            }
                        }
                    }
                }
                catch
                {
                    // Any query or conversion failure lands here. Rows already added to dt and
                    // dtData stay, so the final block can still write what was read before the
                    // failure.
                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Error in Fetching Information from Tally. Please Run Tally Software in background !');", true);
                }
            }
            // Close is also called when Open failed; closing a connection that was never opened
            // does not throw.
            conn.Close();
        }

        if (Session["ClientId"] != null && Session["CompID"] != null)
        {
            // Both tables must have rows, otherwise nothing is deleted or written.
            if (dt.Rows.Count > 0 && dtData.Rows.Count > 0)
            {
                Hashtable queryht = new Hashtable();
                // Two DELETE statements are joined into one batch and passed to spRunQuery as its
                // query parameter. They clear the staging rows for the current company, client,
                // year and consolidation flag.
                string sDelQuery = "DELETE FROM tblImportMasterTagTally WHERE uCompId='" + SqlQuote(Session["CompID"].ToString()) + "' and nClientId='" + SqlQuote(Session["ClientID"].ToString()) + "' and sFinYear='" + SqlQuote(Session["finyear"]) + "' and nIsConsolidate='" + SqlQuote(Session["IsConsolidated"].ToString()) + "'";
                sDelQuery = sDelQuery + " " + " DELETE FROM tblImportDataTally WHERE uCompId='" + SqlQuote(Session["CompID"].ToString()) + "' and nClientId='" + SqlQuote(Session["ClientID"].ToString()) + "' and sFinYear='" + SqlQuote(Session["finyear"]) + "' and nIsConsolidate='" + SqlQuote(Session["IsConsolidated"].ToString()) + "'";
                queryht.Clear();
                queryht.Add("query", sDelQuery.ToString());
                objMain = new clsDBOperation();
                // The delete runs before the bulk inserts, so a repeated import replaces the
                // earlier rows for the same keys instead of adding to them.
                objMain.ExecuteNonQuery("spRunQuery", System.Data.CommandType.StoredProcedure, queryht);
                // Master rows are written first, then balance rows.
                objMain.BulkEnterData(dt, "tblImportMasterTagTally");
                objMain.BulkEnterData(dtData, "tblImportDataTally");

                // Deleting File from Temprorary Folder
                if (System.IO.File.Exists(Server.MapPath(NewFileName)))
                {
                    try
                    {
                        System.IO.File.Delete(Server.MapPath(NewFileName));
                    }
                    catch
                    {
                        // On a failed delete, the code forces a collection, waits 100 ms and
                        // retries once; a second failure is not caught.
                        GC.Collect();
                        System.Threading.Thread.Sleep(100);
                        System.IO.File.Delete(Server.MapPath(NewFileName));
                    }
                }
                if (System.IO.File.Exists(Server.MapPath(TrailFilename)))
                {
                    try
                    {
                        System.IO.File.Delete(Server.MapPath(TrailFilename));
                    }
                    catch
                    {
                        GC.Collect();
                        System.Threading.Thread.Sleep(100);
                        System.IO.File.Delete(Server.MapPath(TrailFilename));
                    }
                }
                // To set Null Value for Mapping
                Session["dtMapping"] = null;
                // Both session entries are set to null before leaving, so the next page finds
                // neither one filled.
                Session["ImportCalculation"] = null;
                // Response.Redirect ends the current response here, so nothing after it in this
                // handler runs.
                Response.Redirect("~/Forms/TallyImportSetting.aspx");
            }
            else
            {
                // Also reached after a failed ODBC open or fetch, because those leave one or both
                // tables empty.
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Invalid Master or Trial Balance file Selected in given options !');", true);
            }
        }
    }
    /// <summary>
    /// Clears the type selection and returns to the XML view; the label text set by the drop-down
    /// handler is not reset here.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        ddlImportType.SelectedIndex = -1;
        mvImportType.ActiveViewIndex = 0;
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves the page without importing anything.
        Response.Redirect("~/Forms/Home.aspx");
    }

    protected void ddlImportType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Value "4" switches to the ODBC view; any other value shows the XML upload view.
        if (ddlImportType.SelectedValue.ToString() == "4")
        {
            mvImportType.ActiveViewIndex = 1;
            Select.InnerText = "Select Company";
            OdbcConnection conn = new OdbcConnection();
            conn.ConnectionString = "Provider=MSDASQL.1;Extended Properties=;Driver=Tally ODBC Driver;Port=9000;Server=(Local)";
            if (conn.State == ConnectionState.Closed)
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Error in Creating a Connection to Tally !');", true);
                }
            }
            if (conn.State == ConnectionState.Open)
            {
                DataSet ds = new DataSet();
                try
                {
                    DataTable table = new DataTable();
                    // Lists the tables exposed by the ODBC source and binds them to the company
                    // list, which is then disabled so the user cannot change the choice.
                    table = conn.GetSchema(OdbcMetaDataCollectionNames.Tables);
                    if (table.Rows.Count > 0)
                    {
                        ddlSelectCompany.DataSource = table;
                        ddlSelectCompany.DataBind();
                        ddlSelectCompany.Enabled = false;
                    }
                }
                catch
                {
                    // Raised when the schema query fails after a successful open.
                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Error in Fetching Company Information from Tally. Please Run Tally Software in background !');", true);
                }
            }
            // The connection is closed whether or not it opened.
            conn.Close();
        }
        else
        {
            mvImportType.ActiveViewIndex = 0;
            Select.InnerText = "Select XML";
        }
    }
}
