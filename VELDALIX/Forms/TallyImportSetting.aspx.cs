/*
 * Builds a grid that maps imported Tally accounts to form labels, lets the user edit, reset or
 * pick each row's label and symbol, and finally writes label totals into the per-form tables.
 * BindGrid builds the grid from the database once. It stores the result in Session["dtMapping"],
 * and on later calls it binds that session copy instead. imgUpdate_Click and imgReset_Click change
 * rows in the session table by nId and then call BindGrid to show the change. imgAction_Click puts
 * the row's label and symbol into session for GetLabelSelectedIndex and GetSymbolIndex, then
 * redirects to the modify page. btnFinish_Click reads the session table, sums values per label and
 * inserts or updates one row per form table.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
public partial class Forms_TallyImportSetting : System.Web.UI.Page
{
    DataSet ds = new DataSet();
    /// <summary>
    /// Runs every query on this page, including the spRunQuery calls that btnFinish_Click uses to
    /// write data.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation ();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request. Postbacks keep the grid through the session table and
        // the handlers that rebind it.
        if (!IsPostBack)
        {
            BindGrid();
        }
    }

    /// <summary>
    /// Always runs the database queries and builds fresh rows. Those rows are bound only when
    /// Session["dtMapping"] is empty; otherwise the session table is bound.
    /// </summary>
    private void BindGrid()
    {
        DataTable dtTallyMapping = new DataTable();
        DataTable dtList = new DataTable();
        DataTable dtFormTable = new DataTable();
        DataTable dtImportmasterTag = new DataTable();
        DataTable dtAccNames = new DataTable();
        // Symbol and DalsanexTableName stay DBNull here. DalsanexLabelOriginal keeps the label
        // first matched, so imgReset_Click can restore it.
        dtFormTable.Columns.Add("nId", typeof(System.Int64));
        dtFormTable.Columns.Add("TallyAccountName", typeof(System.String));
        dtFormTable.Columns.Add("TallyAccountValue", typeof(System.Decimal));
        dtFormTable.Columns.Add("TallyGroupName", typeof(System.String));
        dtFormTable.Columns.Add("DalsanexLabel", typeof(System.String));
        dtFormTable.Columns.Add("Symbol", typeof (System.String));
        dtFormTable.Columns.Add("DalsanexLabelOriginal", typeof(System.String));
        dtFormTable.Columns.Add("DalsanexTableName", typeof (System.String));
        // Left join from imported data rows to master tags on tag name and the four scope keys. A
        // data row with no matching master tag gets a null MasterTag and is skipped below.
        dtTallyMapping = objMain.GetDataTable("select MT.MasterTag,MT.ParentName,DT.TagValue from tblImportDataTally as DT LEFT join tblImportMasterTagTally as MT ON DT.TagName=MT.MasterTag and MT.uCompid=DT.uCompid and MT.nClientID=DT.nClientID and MT.sFinyear=DT.sFinyear and MT.nIsConsolidate=DT.nIsConsolidate where DT.uCompid='" + Session["CompID"].ToString() + "' and DT.nClientID='" + Session["ClientID"].ToString() + "' and DT.sFinyear='" + Session["finyear"] + "' and DT.nIsConsolidate='" + Session["IsConsolidated"].ToString() + "'");
        dtImportmasterTag = objMain.GetDataTable("select * from tblImportMasterTagTally as DT where DT.uCompid='" + Session["CompID"].ToString() + "' and DT.nClientID='" + Session["ClientID"].ToString() + "' and DT.sFinyear='" + Session["finyear"] + "' and DT.nIsConsolidate='" + Session["IsConsolidated"].ToString() + "'");
        DataTable dtImportData = objMain.GetDataTable("Select * from tblImportDataTally WHERE uCompid='" + Session["CompID"].ToString() + "' and nClientID='" + Session["ClientID"].ToString() + "' and sFinyear='" + Session["finyear"] + "' and nIsConsolidate='" + Session["IsConsolidated"].ToString() + "'");
        // Loads the label settings with no scope filter, so every company and client shares the
        // same account-to-label list.
        dtList = objMain.GetDataTable("Select * from tblTallyImportSetting");

        // Gives grid rows sequential ids starting at 1, in query order.
        long j = 1;
        if (dtTallyMapping.Rows.Count > 0)
        {
            foreach (DataRow drrow in dtTallyMapping.Rows)
            {
                DataRow drFormTable = dtFormTable.NewRow();
                // When the parent is null, the group falls back to the account name. Such
                // top-level rows then have TallyAccountName equal to TallyGroupName, which the
                // later filters rely on.
                string strGroupName = drrow["ParentName"] == System.DBNull.Value ? "" : drrow["ParentName"].ToString();
                string strAccountName = drrow["MasterTag"] == System.DBNull.Value ? "" : drrow["MasterTag"].ToString();
                decimal AccountValue = drrow["TagValue"] == System.DBNull.Value ? 0 : Convert.ToDecimal(drrow["TagValue"]);
                if (strGroupName == "")
                {
                    strGroupName = strAccountName;
                }
                if (strAccountName != "")
                {
                    DataRow[] foundRows = null;

                    // Doubles single quotes so the name stays inside the DataTable.Select string
                    // literal. For example, "Owner's Capital" becomes 'Owner''s Capital'.
                    if (strAccountName.Contains("'"))
                    {
                        foundRows = dtFormTable.Select("TallyAccountName='" + strAccountName.ToString().Replace("'", "''") + "'");
                    }
                    else
                    {
                        foundRows = dtFormTable.Select("TallyAccountName='" + strAccountName.ToString() + "'");
                    }

                    // Only the first row with a given account name is kept. If tag "Cash" appears
                    // with values 100 and 50, the grid row holds 100 and the 50 is not added.
                    if (foundRows.Length == 0)
                    {
                        drFormTable["nId"] = j;
                        drFormTable["TallyGroupName"] = strGroupName;
                        drFormTable["TallyAccountName"] = strAccountName;
                        drFormTable["TallyAccountValue"] = AccountValue;
                        // Compares case-insensitively and also allows one trailing "s" on either
                        // side, so the setting "Sundry Debtor" matches group "Sundry Debtors".
                        // There is no break, so the last matching setting wins. With no match, the
                        // label stays DBNull.
                        foreach (DataRow drsettingsno in dtList.Rows)
                        {
                            string sTallyAccountName = drsettingsno["AccountNameInTally"].ToString();

                            if (sTallyAccountName.ToLower() == strGroupName.ToLower())
                            {
                                drFormTable["DalsanexLabel"] = drsettingsno["LabelName"].ToString();
                                drFormTable["DalsanexLabelOriginal"] = drsettingsno["LabelName"].ToString();
                            }
                            else if (sTallyAccountName.ToLower() + "s" == strGroupName.ToLower())
                            {
                                drFormTable["DalsanexLabel"] = drsettingsno["LabelName"].ToString();
                                drFormTable["DalsanexLabelOriginal"] = drsettingsno["LabelName"].ToString();
                            }
                            else if (sTallyAccountName.ToLower() == strGroupName.ToLower() + "s")
                            {
                                drFormTable["DalsanexLabel"] = drsettingsno["LabelName"].ToString();
                                drFormTable["DalsanexLabelOriginal"] = drsettingsno["LabelName"].ToString();
                            }


                        }
                        dtFormTable.Rows.Add(drFormTable);
                        j++;
                    }
                }
            }
        }

        // The session table is filtered here only for display. Session keeps what it already
        // holds, including any edits.
        if (Session["dtMapping"] != null)
        {
           
            dtFormTable = (DataTable)Session["dtMapping"];
            DataTable dts = dtFormTable.Clone();
            if (dtFormTable.Rows.Count > 0)
            {
                // Hides rows whose account equals their group. If every row is such a row, the
                // filter is skipped and the whole table is shown, because CopyToDataTable throws
                // on an empty row array.
                DataRow[] foundRowsfinal = dtFormTable.Select("TallyAccountName<>TallyGroupName");
                if (foundRowsfinal.Length > 0)
                {
                    // The copy keeps the nId values, so the grid ids still match the session rows.
                    dtFormTable = foundRowsfinal.CopyToDataTable<DataRow>();
                }
            }
            GrdTallyImportSetting.DataSource = dtFormTable;
            GrdTallyImportSetting.DataBind();
        }
        else
        {
            if (dtFormTable.Rows.Count > 0)
            {

                DataTable dtf = dtFormTable.Clone();

                // Used only as a gate. If every row has account equal to group, the table is bound
                // and stored without pruning or renumbering.
                DataRow[] foundRows = dtFormTable.Select("TallyAccountName<>TallyGroupName");

                if (foundRows.Length > 0)
                {

                    if (dtFormTable.Rows.Count > 0)
                    {
                        // Renumbers the kept rows from 1. The nId values stored in session are
                        // therefore these new numbers, not j.
                        int nextId = 1;
                        foreach (DataRow drformtable1 in dtFormTable.Rows)
                        {

                            string strAccountNam1 = drformtable1["TallyAccountName"].ToString();
                            string strGroupNam1 = drformtable1["TallyGroupName"].ToString();

                            DataRow[] foundRowsgrp = null;

                            // Checks whether any row names this account as its group, which means
                            // the account is a parent of other rows.
                            if (strAccountNam1.Contains("'"))
                            {
                                foundRowsgrp = dtFormTable.Select("TallyGroupName='" + strAccountNam1.ToString().Replace("'", "''") + "'");
                            }
                            else
                            {
                                foundRowsgrp = dtFormTable.Select("TallyGroupName='" + strAccountNam1 + "'");
                            }

                            // No row uses this account as a group, so it is a leaf and is kept.
                            if (foundRowsgrp.Length == 0)
                            {
                                DataRow drnew = dtf.NewRow();

                                // Values are assigned as strings and converted to the column
                                // types. DBNull labels become empty strings in the copied row.
                                drnew["nId"] = nextId.ToString();
                                drnew["TallyAccountName"] = strAccountNam1;
                                drnew["TallyAccountValue"] = drformtable1["TallyAccountValue"].ToString();
                                drnew["TallyGroupName"] = drformtable1["TallyGroupName"].ToString();
                                drnew["DalsanexLabel"] = drformtable1["DalsanexLabel"].ToString();
                                drnew["Symbol"] = drformtable1["Symbol"].ToString();
                                drnew["DalsanexLabelOriginal"] = drformtable1["DalsanexLabelOriginal"].ToString();
                                drnew["DalsanexTableName"] = drformtable1["DalsanexTableName"].ToString();
                                dtf.Rows.Add(drnew);
                                nextId++;
                            }
                            else
                            {

                                // Keeps a row that is only its own group, and drops a true parent.
                                // With rows (Current Assets, Current Assets) and (Cash, Current
                                // Assets), the first finds Cash here and is dropped. Cash has no
                                // children, so it is kept as nId 1.
                                DataRow[] foundRowsgrpspal = null;
                                if (strAccountNam1.Contains("'"))
                                {
                                    foundRowsgrpspal = dtFormTable.Select("TallyGroupName='" + strAccountNam1.ToString().Replace("'", "''") + "' and TallyAccountName <>'" + strAccountNam1.ToString().Replace("'", "''") + "'");
                                }
                                else
                                {
                                    foundRowsgrpspal = dtFormTable.Select("TallyGroupName='" + strAccountNam1 + "' and TallyAccountName <>'" + strAccountNam1.ToString() + "'");
                                }

                                if (foundRowsgrpspal.Length == 0)
                                {
                                    DataRow drnew = dtf.NewRow();

                                    drnew["nId"] = nextId.ToString();
                                    drnew["TallyAccountName"] = strAccountNam1;
                                    drnew["TallyAccountValue"] = drformtable1["TallyAccountValue"].ToString();
                                    drnew["TallyGroupName"] = drformtable1["TallyGroupName"].ToString();
                                    drnew["DalsanexLabel"] = drformtable1["DalsanexLabel"].ToString();
                                    drnew["Symbol"] = drformtable1["Symbol"].ToString();
                                    drnew["DalsanexLabelOriginal"] = drformtable1["DalsanexLabelOriginal"].ToString();
                                    drnew["DalsanexTableName"] = drformtable1["DalsanexTableName"].ToString();
                                    dtf.Rows.Add(drnew);
                                    nextId++;
                                }
                            }

                        }
                        // The pruned, renumbered table replaces the built one and is bound and
                        // stored below.
                        dtFormTable = dtf;
                    }
                }
            }

           
            GrdTallyImportSetting.DataSource = dtFormTable;
            GrdTallyImportSetting.DataBind();
            // Storing this makes every later BindGrid call take the session branch above.
            Session["dtMapping"] = dtFormTable;
        }
    }
    /// <summary>
    /// Carries the grid row's label and symbol text to the modify page through session.
    /// GetLabelSelectedIndex and GetSymbolIndex read these values.
    /// </summary>
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton imgAction = (ImageButton)sender;
        // CommandArgument holds the row's nId. The redirect passes it so the target page can find
        // the session row.
        int IDFromHidden = Convert.ToInt32(imgAction.CommandArgument);
        if (imgAction != null)
        {
            // EditIndex is the grid row position set in RowDataBound, used here to find the row's
            // label controls.
            int EditIndex = Convert.ToInt32(imgAction.Attributes["EditIndex"]);
            Label lblLabelName = GrdTallyImportSetting.Rows[EditIndex].FindControl("lblLabelName") as Label;
            Label lblSymbol = GrdTallyImportSetting.Rows[EditIndex].FindControl("lblSymbol") as Label;
            if (lblLabelName != null && lblSymbol != null)
            {
                Session["lblLabelName"] = lblLabelName.Text;
                Session["lblSymbol"] = lblSymbol.Text;
            }
        }
        // The redirect happens whether or not the label controls were found.
        Response.Redirect("ImportTallySettingModify.aspx?nId=" + IDFromHidden);
    }

    /// <summary>
    /// Copies the inline dropdown choices into the session row whose nId matches the button, then
    /// rebinds.
    /// </summary>
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton imgUpdate = (ImageButton)sender;
        if (imgUpdate != null)
        {
            int UpdateIndex = Convert.ToInt32(imgUpdate.Attributes["UpdateIndex"]);
            Int64 IDFromHidden = Convert.ToInt64(imgUpdate.CommandArgument.ToString());
            DropDownList ddlLabelName = GrdTallyImportSetting.Rows[UpdateIndex].FindControl("ddlLabelName") as DropDownList;
            DropDownList ddlSymbol = GrdTallyImportSetting.Rows[UpdateIndex].FindControl("ddlSymbol") as DropDownList;
            if (ddlLabelName != null)
            {
                if (Session["dtMapping"] != null)
                {
                    DataTable dtFormTable = Session["dtMapping"] as DataTable;
                    if (dtFormTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtFormTable.Rows.Count; i++)
                        {
                            // Matches on nId, not the grid position, because the bound table can
                            // be a filtered copy whose positions differ from the session table.
                            // Every row with that nId is updated.
                            if (Convert.ToInt64(dtFormTable.Rows[i]["nId"]) == IDFromHidden)
                            {
                                // Stores the item text, not its value. btnFinish_Click later
                                // compares this text with tblSYFormDetail.Label.
                                dtFormTable.Rows[i]["DalsanexLabel"] = ddlLabelName.SelectedItem.Text.ToString();
                                dtFormTable.Rows[i]["Symbol"] = ddlSymbol.SelectedItem.Text.ToString();
                            }
                        }

                        Session["dtMapping"] = dtFormTable;

                    }
                }
            }

            // Leaves edit mode before rebinding, so the grid shows labels again instead of the
            // dropdowns.
            GrdTallyImportSetting.EditIndex = -1;
            // BindGrid takes the session branch, so the updated label and symbol appear.
            BindGrid();
        }

    }
    /// <summary>
    /// Stamps each data row's image buttons with the row's position, so the click handlers can find
    /// that row's controls. Header and footer rows are skipped.
    /// </summary>
    protected void GrdTallyImportSetting_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            ImageButton img = e.Row.FindControl("imgAction") as ImageButton;
            if (img != null)
            {
                img.Attributes.Add("EditIndex", e.Row.RowIndex.ToString());
            }

            ImageButton imgUpdate = e.Row.FindControl("imgUpdate") as ImageButton;
            if (imgUpdate != null)
            {
                imgUpdate.Attributes.Add("UpdateIndex", e.Row.RowIndex.ToString());
            }
        }
    }
    /// <summary>
    /// Leaves edit mode and rebinds. The session table is not changed, so any pending dropdown
    /// choices are dropped.
    /// </summary>
    protected void ImgBtnCancel_Click(object sender, ImageClickEventArgs e)
    {
        GrdTallyImportSetting.EditIndex = -1;
        BindGrid();
    }
    public  DataTable ReadLabel()
    {
        // Returns labels only for detail rows with a non-empty field name. GetLabelSelectedIndex
        // runs the same query.
        DataTable dtLabel = objMain.GetDataTable("SELECT Label FROM tblSYFormDetail where fieldname!=''");

        return dtLabel;
    }
    /// <summary>
    /// Puts the row's label back to the value first matched in BindGrid and clears its table name.
    /// Symbol is left unchanged.
    /// </summary>
    protected void imgReset_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton imgAction = (ImageButton)sender;
        int IDFromHidden = Convert.ToInt32(imgAction.CommandArgument);

        if (Session["dtMapping"] != null)
        {
            DataTable dtFormTable = (DataTable)Session["dtMapping"];
            if (dtFormTable.Rows.Count > 0)
            {
                foreach (DataRow rowResetEx in dtFormTable.Rows)
                {
                    // nId is an Int64 column read as Int32 here, matched against the button's
                    // CommandArgument.
                    if (Convert.ToInt32(rowResetEx["nId"]) == IDFromHidden)
                    {
                        rowResetEx["DalsanexLabel"] = rowResetEx["DalsanexLabelOriginal"];
                        rowResetEx["DalsanexTableName"] =  "";
                    }
                }
            }
            Session["dtMapping"] = dtFormTable;

            // Rebinding happens only when a session table exists. Otherwise the click does nothing
            // visible.
            BindGrid();
        }
    }

    /// <summary>
    /// Finds the position of the label saved by imgAction_Click in the label list. Returns 0 when
    /// nothing is saved or nothing matches, which looks the same as a match on the first row.
    /// </summary>
    public  int GetLabelSelectedIndex()
    {
        int Index=0;
        if (Session["lblLabelName"] != null)
        {
          DataTable  dtLabel = objMain.GetDataTable("SELECT Label FROM tblSYFormDetail where fieldname!=''");
          if (dtLabel.Rows.Count > 0)
          {
              // There is no break, so with duplicate labels the last position wins. For labels [A,
              // B, A] and saved "A", the result is 2.
              for (int i = 0; i < dtLabel.Rows.Count; i++)
              {
                  if (dtLabel.Rows[i]["Label"].ToString()== Session["lblLabelName"].ToString() )
                  {
                      Index = i;
                  }
              }
          }

        }
        return Index;
    }
    /// <summary>
    /// Turns the saved symbol text into a list position: "+" gives 1, "-" gives 2, and anything
    /// else or no saved value gives 0.
    /// </summary>
    public int  GetSymbolIndex()
    {
        int index2 = 0;
        if (Session["lblSymbol"] != null)
        {
            if (Session["lblSymbol"].ToString()=="+" )
            {
                index2 = 1;   
            }
            else if (Session["lblSymbol"].ToString()=="-")
            {
                index2 = 2;
            }

        }

        return index2;
    }

    /// <summary>
    /// For each form, sums the grid values per label and writes the totals into that form's table.
    /// It updates the existing row for this scope and user if there is one, and inserts a new row
    /// otherwise.
    /// </summary>
    protected void btnFinish_Click(object sender, EventArgs e)
    {
          bool removeddltval = true;
          if (Session["dtMapping"] != null)
          {
              DataTable dt =  (DataTable)Session["dtMapping"];
              if (dt.Rows.Count > 0)
              {
                  // Same filter as BindGrid: drops rows whose account equals their group unless
                  // none would remain.
                  DataRow[] foundRows = dt.Select("TallyAccountName<>TallyGroupName");
                  if (foundRows.Length > 0)
                  {
                      dt = foundRows.CopyToDataTable<DataRow>();
                  }

              }

              if (removeddltval)
              {
                  if (dt.Rows.Count > 0)
                  {
                              // Picks non-tuple forms that have at least one non-calculated
                              // numeric field with a field name.
                              DataTable dtFormNumbers = objMain.GetDataTable("Select FormNumber From tblSYFormMaster where IsTupple=0 and FormNumber in (Select FormNameID From tblSYFormDetail where FieldName !='' and DataType in ('Monetary','Decimal','DecimalNotNegative','MonetaryNotNegative') and isCalculationField='N')");
                              if (dtFormNumbers.Rows.Count > 0)
                              {
                                  foreach (DataRow drFormNumbers in dtFormNumbers.Rows)
                                  {
                                      string FormNumber = drFormNumbers["FormNumber"].ToString();

                                      // Loads that form's numeric, non-calculated fields. Each
                                      // field's Label is matched against the grid's DalsanexLabel.
                                      DataTable dtFields = objMain.GetDataTable("Select Label,FieldName From tblSYFormDetail where FormNameID='" + FormNumber + "' and FieldName !='' and DataType in ('Monetary','Decimal','DecimalNotNegative','MonetaryNotNegative') and isCalculationField='N'");
                                      if (dtFields.Rows.Count > 0)
                                      {
                                          // The insert and update statements are built side by
                                          // side. Only one is run, chosen by sStatus after the
                                          // loop.
                                          string InsertQuery = " INSERT INTO tblSY" + FormNumber + " (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy";
                                          string InsertValues = "VALUES ('" + Session["CompID"].ToString() + "','" + Session["ClientID"].ToString() + "','" + Session["finyear"].ToString() + "','" + Session["IsConsolidated"].ToString() + "','" + Session["UserID"].ToString() + "'";
                                          string UpdateQuery = "UPDATE tblSY" + FormNumber + " SET  ";
                                          string sStatus = "";
                                          foreach (DataRow dr in dtFields.Rows)
                                          {
                                              string Label = dr["Label"].ToString();
                                              string FieldName = dr["FieldName"].ToString();
                                              if (Label != "")
                                              {
                                                  // Sums TallyAccountValue over grid rows labeled with
                                                  // this field's label, so rows labeled "Cash" with
                                                  // 100 and 250 give 350. When no row matches, Compute
                                                  // returns DBNull, Convert.ToDecimal throws, and the
                                                  // catch leaves the total at 0.
                                                  decimal labelTotal = 0;
                                                  if (Label.Contains("'"))
                                                  {
                                                      try
                                                      {
                                                          labelTotal = Convert.ToDecimal(dt.Compute("SUM(TallyAccountValue)", "DalsanexLabel='" + Label.Replace("'", "''") + "'"));
                                                      }
                                                      catch
                                                      {
                                                       
                                                      }
                                                  }
                                                  else
                                                  {
                                                      try
                                                      {
                                                          labelTotal = Convert.ToDecimal(dt.Compute("SUM(TallyAccountValue)", "DalsanexLabel='" + Label + "'"));
                                                      }
                                                      catch
                                                      {

                                                      }
                                                  }
                                                  // A total of zero is not written, so a field whose
                                                  // accounts net to zero keeps its current value or
                                                  // stays absent from the insert.
                                                  if (labelTotal != 0)
                                                  {
                                                      // Checks whether a row already exists for this
                                                      // company, client, year, consolidation flag and
                                                      // user. The check runs again for each nonzero field.
                                                      DataTable dtCheck = objMain.GetDataTable("SELECT * FROM tblSY" + FormNumber + " WHERE uCompID='" + Session["CompID"].ToString() + "' and nClientId='" + Session["ClientID"].ToString() + "' and sFinYear='" + Session["finyear"].ToString() + "' and nIsConsolidate='" + Session["IsConsolidated"].ToString() + "' and uInsertBy='" + Session["UserID"].ToString() + "'");
                                                      if (dtCheck.Rows.Count > 0)
                                                      {
                                                          // The decimal goes into the SQL text as a plain
                                                          // number, and the trailing comma is trimmed after
                                                          // the loop.
                                                          UpdateQuery += FieldName + "=" + labelTotal + ",";
                                                          sStatus = "true";
                                                      }
                                                      else
                                                      {
                                                          InsertQuery += "," + FieldName;
                                                          InsertValues += "," + labelTotal;
                                                          sStatus = "false";

                                                      }
                                                  }
                                              }

                                          }
                                          // sStatus comes from the last nonzero field. An empty
                                          // value means no field had a nonzero total, so nothing
                                          // is written for this form.
                                          if (sStatus == "true")
                                          {
                                              UpdateQuery = UpdateQuery.Substring(0, UpdateQuery.Length - 1);
                                              UpdateQuery = UpdateQuery + " WHERE uCompID='" + Session["CompID"].ToString() + "' and nClientId='" + Session["ClientID"].ToString() + "' and sFinYear='" + Session["finyear"].ToString() + "' and nIsConsolidate='" + Session["IsConsolidated"].ToString() + "' and uInsertBy='" + Session["UserID"].ToString() + "'";
                                              Hashtable htunionupdate = new Hashtable();
                                              htunionupdate.Clear();
                                              htunionupdate.Add("Query", UpdateQuery);
                                              htunionupdate.Add("Action", "TallyImport");
                                              // The built SQL text is passed to the stored
                                              // procedure spRunQuery with the action
                                              // "TallyImport".
                                              objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, htunionupdate);
                                          }
                                          else if (sStatus == "false")
                                          {
                                              // Closes both the column list and the value list
                                              // into one INSERT statement.
                                              string query = InsertQuery + ")" + InsertValues + ")";
                                              Hashtable htunion = new Hashtable();
                                              htunion.Clear();
                                              htunion.Add("Query", query);
                                              htunion.Add("Action", "TallyImport");
                                              objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, htunion);
                                          }
                                      }
                                  }
                              }

                      // Redirects only after every form is processed, and only when the mapping
                      // has rows. An empty mapping leaves the user on this page with no message.
                      Response.Redirect("~/Forms/ImportFromTallyXML.aspx?TallyImport=Success");
                  }
              }
              else
              {
                  ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please Provide Mapping for all the Accounts in Grid, then try again !');", true);
              }
          }
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
        // Goes back to the import page without writing anything. The session mapping is left as it
        // is.
        Response.Redirect("~/Forms/ImportFromTallyXML.aspx");
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        // Leaves the import flow for the home page.
        Response.Redirect("~/Forms/Home.aspx");

    }
}
