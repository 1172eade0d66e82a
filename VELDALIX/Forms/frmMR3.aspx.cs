/*
 * Runs a web form that edits one yearly record for the company, client and financial year held in
 * session. The form also edits four lists of checkbox and text pairs for acts, regulations, others
 * and events. All database work goes through the spMR3 stored procedure, which is told what to do
 * by an Action value and, for the lists, a flag of 1, 2, 3 or 5. On first load the page clears the
 * controls, fills the header fields and binds each grid, keeping each grid's rows as a DataTable
 * in ViewState. Adding or deleting a row copies the typed values into that table, changes it,
 * rebinds, and writes the values back into the controls. Saving deletes each stored list, inserts
 * one row per grid row, and then inserts or updates the header record.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

public partial class Forms_frmMR3 : System.Web.UI.Page
{
    DataView dv = new DataView();
    /// <summary>
    /// Database helper; every call in this class goes through its GetDataSet method with a
    /// procedure name, a command type and the parameter table below.
    /// </summary>
    clsDBOperation Cls = new clsDBOperation();
    /// <summary>
    /// Parameter table shared by every database call in the class. Each method clears it before
    /// refilling it, so a caller must finish with its own parameters before calling another method
    /// that builds a request.
    /// </summary>
    Hashtable hst = new Hashtable();



    /// <summary>
    /// Checks the session values in a fixed order and sends the user to the page that supplies the
    /// first one missing. Only a complete session on a first, non-postback request loads the data.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // Without a company id the script opens the start page in the parent frame, which
            // leaves any frameset, and then stops processing this request.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        else
        {
            if (Session["ClientId"] == null)
            {
                Response.Redirect("frmSelectClientMaster.aspx");
                return;
            }
            else
            {
                if (Session["FinYear"] == null)
                {
                    Response.Redirect("frmSelectYear.aspx");
                    return;
                }
                else
                {
                    // The year is taken from the first four characters of the stored value, so a
                    // value starting with "2015" gives 2015. A value shorter than four characters
                    // or not starting with digits throws here.
                    int Finyear = Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4));
                    if (Finyear  < 2014)
                    {
                        Response.Redirect("Home.aspx");
                        return;
                    }
                    else
                    {

                        // The loads run only on the first request, because postbacks rebuild the
                        // grids from the ViewState tables. The blank fill comes first so that
                        // FillForm and the grid loads overwrite a known empty state.
                        if (!IsPostBack)
                        {
                            fillBlankform();
                            FillForm();
                            fillActGrid();
                            fillRegulationGrid();
                            fillOtherGrid();
                            fillEventGrid();

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the stored event rows (flag 5) into gridEvents and keeps the same table in ViewState
    /// as CurrentTable5 for the add, delete and save handlers.
    /// </summary>
    private void fillEventGrid()
    {
        hst.Clear();
        hst.Add("Action", "GetMR3Detail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("flag", 5);

        DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);
        // When no events are stored, a single blank row is bound instead, so the user always has
        // one row to type into and AddNewRow5 has a non-empty table to extend.
        if (ds.Tables[0].Rows.Count == 0)
        {
            FirstGridViewRow5();
        }
        else
        {

            // ViewState keeps a reference to this table, so the RowNumber renumbering below is
            // also seen by the stored copy. For example, three rows become 1, 2 and 3.
            ViewState["CurrentTable5"] = ds.Tables[0];
            for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
            {
                ds.Tables[0].Rows[i]["RowNumber"] = i + 1;
            }
            gridEvents.DataSource = ds.Tables[0];
            gridEvents.DataBind();
            // The text boxes and checkboxes are template controls that this code fills by hand
            // from Col2 and Col1. A checkbox is ticked only when Col1 is exactly "1".
            for (int i = 0; i < gridEvents.Rows.Count; i++)
            {

                CheckBox chkRow = gridEvents.Rows[i].FindControl("chkSelect") as CheckBox;
                TextBox txtRow = gridEvents.Rows[i].FindControl("txtEvents") as TextBox;
                txtRow.Text = ds.Tables[0].Rows[i]["Col2"].ToString();
                chkRow.Checked = ds.Tables[0].Rows[i]["Col1"].ToString() == "1" ? true : false;

            }
        }
        // Column index 2 is hidden when the grid has exactly one row and shown otherwise.
        // imgDeleteE_Click and btnAddEvents_Click apply the same rule after they change the row
        // count.
        if (gridEvents.Rows.Count == 1)
        {
            gridEvents.Columns[2].Visible = false;
        }
        else
        {
            gridEvents.Columns[2].Visible = true;
        }
    }

    /// <summary>
    /// Builds the one-row placeholder table for the events grid, with RowNumber 1 and empty Col1
    /// and Col2. The column names match those that the other methods read.
    /// </summary>
    private void FirstGridViewRow5()
    {
        DataTable dt = new DataTable();
        DataRow dr = null;
        dt.Columns.Add(new DataColumn("RowNumber", typeof(string)));
        dt.Columns.Add(new DataColumn("Col1", typeof(string)));
        dt.Columns.Add(new DataColumn("Col2", typeof(string)));
        dr = dt.NewRow();
        dr["RowNumber"] = 1;
        dr["Col1"] = string.Empty;
        dr["Col2"] = string.Empty;
        dt.Rows.Add(dr);
        //Store the DataTable in ViewState
        ViewState["CurrentTable5"] = dt;
        gridEvents.DataSource = dt;
        gridEvents.DataBind();
    }

    /// <summary>
    /// Fills the header fields from the stored record (Action GetMR3). When a record exists, it
    /// sets the save button caption to "Update", and btnSaveMain_Click uses that caption to choose
    /// between insert and update.
    /// </summary>
    private void FillForm()
    {
        hst.Clear();
        hst.Add("Action", "GetMR3");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        DataSet ds = Cls.GetDataSet("spMr3", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            txtObservation.Text = ds.Tables[0].Rows[0]["observation"].ToString();
            // The stored date is shown in day/month-abbreviation/year form, for example 5 March
            // 2015 becomes "05/Mar/2015" under an English culture. SaveMainData later parses this
            // text back with Convert.ToDateTime.
            txtDate.Text = Convert.ToDateTime(ds.Tables[0].Rows[0]["Date"]).ToString("dd/MMM/yyyy");
            txtReportingOnBoard.Text = ds.Tables[0].Rows[0]["Reportingonboard"].ToString();
            txtNameofFirm.Text = ds.Tables[0].Rows[0]["Nameoffirm"].ToString();
            txtPlace.Text = ds.Tables[0].Rows[0]["Place"].ToString();
            txtNameofCS.Text = ds.Tables[0].Rows[0]["NameofCs"].ToString();
            // FindByValue returns null when no item has the stored value. IndexOf then gives -1,
            // and that index leaves the dropdown with no selection.
            ListItem select1 = ddlAssociateFellow.Items.FindByValue(ds.Tables[0].Rows[0]["Associatefellow"].ToString());
            ddlAssociateFellow.SelectedIndex = ddlAssociateFellow.Items.IndexOf(select1);
            ListItem select2 = ddlStatus.Items.FindByValue(ds.Tables[0].Rows[0]["Status"].ToString());
            ddlStatus.SelectedIndex = ddlStatus.Items.IndexOf(select2);
            txtMembershipNo.Text = ds.Tables[0].Rows[0]["MembershipNo"].ToString();
            txtCPNo.Text = ds.Tables[0].Rows[0]["cpno"].ToString();
            btnSaveMain.Text = "Update";
 
        }
        else
        {



            // With no header record, only the reporting text box is prefilled, from column col2 of
            // the first row returned by the flag 4 detail query. This code reads that row without
            // checking that it exists.
            hst.Clear();
            hst.Add("Action", "GetMR3Detail");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBy", Session["UserId"].ToString());
            hst.Add("flag", 4);
            DataSet ds1 = Cls.GetDataSet("spMr3", CommandType.StoredProcedure, hst);
            txtReportingOnBoard.Text = ds1.Tables[0].Rows[0]["col2"].ToString();


        }


    }

    /// <summary>
    /// Asks the procedure (Action Deletegrid) to remove the stored list rows for the session keys
    /// and the given flag. Each SaveActs, SaveRegulations, SaveOthers and SaveEvents call starts
    /// with it, so a save replaces the list instead of appending to it.
    /// </summary>
    private void deletedata(int flag)
    {
        hst.Clear();
        hst.Add("Action", "Deletegrid");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("flag", flag);
        Cls.GetDataSet("spMr3", CommandType.StoredProcedure, hst);
    }

    /// <summary>
    /// Resets every text box, selects the first item of both dropdowns, and unbinds all four grids.
    /// A dropdown with no items would throw on that selection.
    /// </summary>
    private void fillBlankform()
    {
        txtCPNo.Text = "";
        txtMembershipNo.Text = "";
        txtNameofCS.Text = "";
        txtNameofFirm.Text = "";
        txtObservation.Text = "";
        txtPlace.Text = "";
        txtReportingOnBoard.Text = "";
        txtDate.Text = "";
        ddlAssociateFellow.SelectedIndex = 0;
        ddlStatus.SelectedIndex = 0;
        gridActs.DataSource = null;
        gridActs.DataBind();
        gridEvents.DataSource = null;
        gridEvents.DataBind();
        gridOthers.DataSource = null;
        gridOthers.DataBind();
        gridRegulations.DataSource = null;
        gridRegulations.DataBind();
    }

    /// <summary>
    /// Locks the delete button on the first four act rows (RowIndex 0 to 3). It sets the HTML
    /// disabled attribute and Enabled = false, so those rows cannot be removed from the page.
    /// </summary>
    protected void gridActs_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        int index = Convert.ToInt32(e.Row.RowIndex);
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            // Header and footer rows have a RowIndex of -1, but the DataRow check above keeps them
            // out.
            if (index <= 3)
            {
                ImageButton ibDelete = (ImageButton)e.Row.FindControl("imgDelete");
                ibDelete.Attributes.Add("disabled", "disabled");
                ibDelete.Enabled = false;
            }
        }


    }

    /// <summary>
    /// Removes one act row. The grid row index is used directly as the DataTable row index, which
    /// holds because the grid is always bound from that same table in the same order.
    /// </summary>
    protected void imgDelete_Click(object sender, EventArgs e)
    {
        GridViewRow gvr = ((ImageButton)sender).NamingContainer as GridViewRow;
        // Copies what the user typed into CurrentTable1 first. Without this step the rebind below
        // would bring back the values from the last postback, and edits in the other rows would be
        // lost.
        SetRowData1();
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable1"];

            int Count = Convert.ToInt32(gvr.RowIndex);
            // Repeats the lock from gridActs_RowDataBound on the server side. With six rows,
            // deleting index 5 leaves five, while a click on index 2 changes nothing.
            if (dt.Rows.Count > 1 && Count > 3)
            {
                dt.Rows.Remove(dt.Rows[Count]);
                dt.NewRow();
                ViewState["CurrentTable1"] = dt;
                dt = (DataTable)ViewState["CurrentTable1"];
                gridActs.DataSource = dt;
                gridActs.DataBind();
                // Rebinding creates fresh template controls, so the typed values are copied back
                // into them from the table.
                SetPreviousData1();
                gridActs.Rows[gridActs.Rows.Count - 1].Focus();

            }

        }
    }

    /// <summary>
    /// Removes a row from the others grid, in the same way as imgDelete_Click. Rows at index 0 and
    /// 1 stay, matching the lock in gridOthers_RowDataBound.
    /// </summary>
    protected void imgDeleteO_Click(object sender, EventArgs e)
    {
        GridViewRow gvr = ((ImageButton)sender).NamingContainer as GridViewRow;
        SetRowData3();
        if (ViewState["CurrentTable3"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable3"];

            int Count = Convert.ToInt32(gvr.RowIndex);
            if (dt.Rows.Count > 1 && Count > 1)
            {
                dt.Rows.Remove(dt.Rows[Count]);
                dt.NewRow();
                ViewState["CurrentTable3"] = dt;
                dt = (DataTable)ViewState["CurrentTable3"];
                gridOthers.DataSource = dt;
                gridOthers.DataBind();
                SetPreviousData3();
                gridOthers.Rows[gridOthers.Rows.Count - 1].Focus();

            }

        }
    }
    /// <summary>
    /// Removes an event row. Unlike the other grids there is no locked prefix, so any row can go as
    /// long as at least two exist. With one row left, the click only reapplies the column
    /// visibility rule.
    /// </summary>
    protected void imgDeleteE_Click(object sender, EventArgs e)
    {
        GridViewRow gvr = ((ImageButton)sender).NamingContainer as GridViewRow;
        SetRowData5();
        if (ViewState["CurrentTable5"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable5"];

            int Count = Convert.ToInt32(gvr.RowIndex);
            if (dt.Rows.Count > 1)
            {
                dt.Rows.Remove(dt.Rows[Count]);
                dt.NewRow();
                ViewState["CurrentTable5"] = dt;
                dt = (DataTable)ViewState["CurrentTable5"];
                gridEvents.DataSource = dt;
                gridEvents.DataBind();
                SetPreviousData5();
                gridEvents.Rows[gridEvents.Rows.Count - 1].Focus();

            }

        }
        // Reapplies the single-row rule, so column index 2 is hidden once the grid is down to one
        // row.
        if (gridEvents.Rows.Count == 1)
        {
            gridEvents.Columns[2].Visible = false;
        }
        else
        {
            gridEvents.Columns[2].Visible = true;
        }
    }
    /// <summary>
    /// Removes a regulation row. The first eight rows (index 0 to 7) stay, matching
    /// gridRegulations_RowDataBound.
    /// </summary>
    protected void imgDeleteR_Click(object sender, EventArgs e)
    {
        GridViewRow gvr = ((ImageButton)sender).NamingContainer as GridViewRow;
        SetRowData2();
        if (ViewState["CurrentTable2"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable2"];

            int Count = Convert.ToInt32(gvr.RowIndex);
            if (dt.Rows.Count > 1 && Count > 7)
            {
                dt.Rows.Remove(dt.Rows[Count]);
                dt.NewRow();
                ViewState["CurrentTable2"] = dt;
                dt = (DataTable)ViewState["CurrentTable2"];
                gridRegulations.DataSource = dt;
                gridRegulations.DataBind();
                SetPreviousData2();
                gridRegulations.Rows[gridRegulations.Rows.Count - 1].Focus();

            }

        }
    }

    protected void gridActs_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }

    /// <summary>
    /// Copies the acts grid's checkbox and text values into CurrentTable1 row by row, with Col1 set
    /// to "1" or "0" and Col2 set to the trimmed text. Grid row k must exist for each table row k,
    /// otherwise indexing the grid throws.
    /// </summary>
    private void SetRowData1()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable1"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                // The loop counter runs from 1 to the row count, so each write goes to row i - 1,
                // which is the same position as rowIndex.
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridActs.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridActs.Rows[rowIndex].FindControl("txtAct") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                ViewState["CurrentTable1"] = dtCurrentTable;
            }
        }
        else
        {
            // When the ViewState table is absent, the response shows this text instead of an
            // error.
            Response.Write("ViewState is null");
        }
    }

    /// <summary>
    /// Does the reverse of SetRowData1: pushes Col1 and Col2 from CurrentTable1 into the template
    /// controls of the freshly bound acts grid. The grid must have at least as many rows as the
    /// table.
    /// </summary>
    private void SetPreviousData1()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable1"];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    CheckBox chkRow = gridActs.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridActs.Rows[rowIndex].FindControl("txtAct") as TextBox;

                    chkRow.Checked = dt.Rows[i]["Col1"].ToString() == "1" ? true : false;
                    txtRow.Text = dt.Rows[i]["Col2"].ToString();
                    rowIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Copies the regulations grid's values into CurrentTable2 using the same row mapping as
    /// SetRowData1. The null check reads CurrentTable1, so the branch taken depends on that entry.
    /// </summary>
    private void SetRowData2()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable2"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridRegulations.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridRegulations.Rows[rowIndex].FindControl("txtRegulations") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                ViewState["CurrentTable2"] = dtCurrentTable;
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }
    }

    /// <summary>
    /// Pushes the CurrentTable2 values back into the regulations grid controls after a rebind.
    /// </summary>
    private void SetPreviousData2()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable2"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable2"];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    CheckBox chkRow = gridRegulations.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridRegulations.Rows[rowIndex].FindControl("txtRegulations") as TextBox;



                    chkRow.Checked = dt.Rows[i]["Col1"].ToString() == "1" ? true : false;
                    txtRow.Text = dt.Rows[i]["Col2"].ToString();
                    rowIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Copies the others grid's values into CurrentTable3 using the same row mapping as
    /// SetRowData1.
    /// </summary>
    private void SetRowData3()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable3"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable3"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridOthers.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridOthers.Rows[rowIndex].FindControl("txtOthers") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                ViewState["CurrentTable3"] = dtCurrentTable;
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }
    }

    /// <summary>
    /// Pushes the CurrentTable3 values back into the others grid controls after a rebind.
    /// </summary>
    private void SetPreviousData3()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable3"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable3"];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    CheckBox chkRow = gridOthers.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridOthers.Rows[rowIndex].FindControl("txtOthers") as TextBox;



                    chkRow.Checked = dt.Rows[i]["Col1"].ToString() == "1" ? true : false;
                    txtRow.Text = dt.Rows[i]["Col2"].ToString();
                    rowIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Copies the events grid's values into CurrentTable5 using the same row mapping as
    /// SetRowData1.
    /// </summary>
    private void SetRowData5()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable5"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable5"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridEvents.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridEvents.Rows[rowIndex].FindControl("txtEvents") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                ViewState["CurrentTable5"] = dtCurrentTable;
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }
    }

    /// <summary>
    /// Pushes the CurrentTable5 values back into the events grid controls after a rebind.
    /// </summary>
    private void SetPreviousData5()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable5"] != null)
        {
            DataTable dt = (DataTable)ViewState["CurrentTable5"];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    CheckBox chkRow = gridEvents.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridEvents.Rows[rowIndex].FindControl("txtEvents") as TextBox;



                    chkRow.Checked = dt.Rows[i]["Col1"].ToString() == "1" ? true : false;
                    txtRow.Text = dt.Rows[i]["Col2"].ToString();
                    rowIndex++;
                }
            }
        }
    }
    /// <summary>
    /// Locks the delete button on the first eight regulation rows (RowIndex 0 to 7).
    /// imgDeleteR_Click checks the same limit on the server.
    /// </summary>
    protected void gridRegulations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        int index = Convert.ToInt32(e.Row.RowIndex);
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            if (index <= 7)
            {
                ImageButton ibDelete = (ImageButton)e.Row.FindControl("imgDeleteR");
                ibDelete.Attributes.Add("disabled", "disabled");
                ibDelete.Enabled = false;
            }
        }

    }
    protected void gridRegulations_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Locks the delete button on the first two rows of the others grid (RowIndex 0 and 1).
    /// imgDeleteO_Click checks the same limit on the server.
    /// </summary>
    protected void gridOthers_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        int index = Convert.ToInt32(e.Row.RowIndex);
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            if (index <= 1)
            {
                ImageButton ibDelete = (ImageButton)e.Row.FindControl("imgDeleteO");
                ibDelete.Attributes.Add("disabled", "disabled");
                ibDelete.Enabled = false;
            }
        }

    }
    protected void gridOthers_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }
    /// <summary>
    /// Adds a blank row to the others grid.
    /// </summary>
    protected void btnAddMore_Click(object sender, EventArgs e)
    {
        AddNewRow3();
    }
    /// <summary>
    /// Has no body; a click only posts the page back.
    /// </summary>
    protected void btnSaveActs_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Adds a blank row to the acts grid.
    /// </summary>
    protected void btnActAddMore_Click(object sender, EventArgs e)
    {
        AddNewRow1();
    }
    protected void btnSaveRegulations_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Adds a blank row to the regulations grid.
    /// </summary>
    protected void btnAddRegulations_Click(object sender, EventArgs e)
    {
        AddNewRow2();
    }
    protected void btnSaveOthers_Click(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Adds a blank event row, then reapplies the rule that hides column index 2 only while exactly
    /// one row exists.
    /// </summary>
    protected void btnAddEvents_Click(object sender, EventArgs e)
    {
        AddNewRow5();
        if (gridEvents.Rows.Count == 1)
        {
            gridEvents.Columns[2].Visible = false;
        }
        else
        {
            gridEvents.Columns[2].Visible = true;
        }
    }
    protected void gridEvents_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
    protected void gridEvents_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }
    /// <summary>
    /// Stores the acts, regulations and others lists first, then the header record. The events list
    /// is stored inside SaveMainData or UpdateMainData, after the header call.
    /// </summary>
    protected void btnSaveMain_Click(object sender, EventArgs e)
    {
        SaveActs();
        SaveRegulations();
        SaveOthers();
        // The caption is "Update" when FillForm found a record. After the first insert it is
        // changed here, so later clicks on the same page update instead of inserting again.
        if (btnSaveMain.Text == "Save")
        {
            SaveMainData();
            btnSaveMain.Text = "Update";
        }
        else
        {

            UpdateMainData();

        }
    }

    /// <summary>
    /// Inserts the header record (Action SaveMR3) from the form fields and then replaces the event
    /// rows. The success alert appears only when the procedure returns at least one row in its
    /// first table.
    /// </summary>
    private void SaveMainData()
    {

        hst.Clear();
        hst.Add("Action", "SaveMR3");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("observations", txtObservation.Text.Trim());
        hst.Add("Reportingonboard", txtReportingOnBoard.Text.Trim());
        // Convert.ToDateTime parses the text with the server's current culture and throws on empty
        // or unparseable input, which stops the save. For example, "05/Mar/2015" is sent as
        // "2015/Mar/05".
        hst.Add("Date", Convert.ToDateTime(txtDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("Nameoffirm", txtNameofFirm.Text.Trim());
        hst.Add("Place", txtPlace.Text.Trim());
        hst.Add("NameofCs", txtNameofCS.Text.Trim());
        // SelectedItem is null when a dropdown has no selection, which makes this line throw.
        hst.Add("Status", ddlStatus.SelectedItem.Value);
        hst.Add("MembershipNo", txtMembershipNo.Text);
        hst.Add("Associatefellow", ddlAssociateFellow.SelectedItem.Value);
        hst.Add("cpno", txtCPNo.Text);


        DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);
        // SaveEvents clears and refills hst, which is safe here only because the header call above
        // has already used its parameters.
        SaveEvents();
        if (ds.Tables[0].Rows.Count > 0)
        {

            // Every alert in this class is registered with the same type and an empty key.
            // ScriptManager keeps only the first script for a type and key pair, so at most one
            // alert reaches the browser per request.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Save Successfully !');", true);


        }



    }

    /// <summary>
    /// Sends the same fields as SaveMainData under Action UpdateMR3, then replaces the event rows.
    /// Date parsing and dropdown selection follow the same rules as in SaveMainData.
    /// </summary>
    private void UpdateMainData()
    {

        hst.Clear();
        hst.Add("Action", "UpdateMR3");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("observations", txtObservation.Text.Trim());
        hst.Add("Reportingonboard", txtReportingOnBoard.Text.Trim());
        hst.Add("Date", Convert.ToDateTime(txtDate.Text).ToString("yyyy/MMM/dd"));
        hst.Add("Nameoffirm", txtNameofFirm.Text.Trim());
        hst.Add("Place", txtPlace.Text.Trim());
        hst.Add("NameofCs", txtNameofCS.Text.Trim());
        hst.Add("Status", ddlStatus.SelectedItem.Value);
        hst.Add("MembershipNo", txtMembershipNo.Text);
        hst.Add("Associatefellow", ddlAssociateFellow.SelectedItem.Value);
        hst.Add("cpno", txtCPNo.Text);


        DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);
        SaveEvents();
        if (ds.Tables[0].Rows.Count > 0)
        {

            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Update Successfully !');", true);


        }
    }

    /// <summary>
    /// Loads the stored act rows (flag 1) into gridActs and CurrentTable1. Unlike the events grid,
    /// no placeholder row is made, so with zero rows the grid binds empty and AddNewRow1 adds
    /// nothing.
    /// </summary>
    private void fillActGrid()
    {

        hst.Clear();
        hst.Add("Action", "GetMR3Detail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("flag", 1);

        DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);


        ViewState["CurrentTable1"] = ds.Tables[0];
        // The result set must contain a RowNumber column. It is renumbered from 1 before binding.
        for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
        {
            ds.Tables[0].Rows[i]["RowNumber"] = i + 1;
        }
        gridActs.DataSource = ds.Tables[0];
        gridActs.DataBind();
        // Fills the template controls by hand from Col2 and Col1, the same way SetPreviousData1
        // does after a rebind.
        for (int i = 0; i < gridActs.Rows.Count; i++)
        {

            CheckBox chkRow = gridActs.Rows[i].FindControl("chkSelect") as CheckBox;
            TextBox txtRow = gridActs.Rows[i].FindControl("txtAct") as TextBox;
            txtRow.Text = ds.Tables[0].Rows[i]["Col2"].ToString();
            chkRow.Checked = ds.Tables[0].Rows[i]["Col1"].ToString() == "1" ? true : false;
        }

    }

    /// <summary>
    /// Loads the stored regulation rows (flag 2) into gridRegulations and CurrentTable2. It follows
    /// the same steps as fillActGrid.
    /// </summary>
    private void fillRegulationGrid()
    {
        hst.Clear();
        hst.Add("Action", "GetMR3Detail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("flag", 2);

        DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);


        ViewState["CurrentTable2"] = ds.Tables[0];
        for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
        {
            ds.Tables[0].Rows[i]["RowNumber"] = i + 1;
        }
        gridRegulations.DataSource = ds.Tables[0];
        gridRegulations.DataBind();
        for (int i = 0; i < gridRegulations.Rows.Count; i++)
        {

            CheckBox chkRow = gridRegulations.Rows[i].FindControl("chkSelect") as CheckBox;
            TextBox txtRow = gridRegulations.Rows[i].FindControl("txtRegulations") as TextBox;
            txtRow.Text = ds.Tables[0].Rows[i]["Col2"].ToString();
            chkRow.Checked = ds.Tables[0].Rows[i]["Col1"].ToString() == "1" ? true : false;
        }
    }

    /// <summary>
    /// Loads the stored rows for the others list (flag 3) into gridOthers and CurrentTable3. It
    /// follows the same steps as fillActGrid.
    /// </summary>
    private void fillOtherGrid()
    {
        hst.Clear();
        hst.Add("Action", "GetMR3Detail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBy", Session["UserId"].ToString());
        hst.Add("flag", 3);

        DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);


        ViewState["CurrentTable3"] = ds.Tables[0];
        for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
        {
            ds.Tables[0].Rows[i]["RowNumber"] = i + 1;
        }
        gridOthers.DataSource = ds.Tables[0];
        gridOthers.DataBind();
        for (int i = 0; i < gridOthers.Rows.Count; i++)
        {

            CheckBox chkRow = gridOthers.Rows[i].FindControl("chkSelect") as CheckBox;
            TextBox txtRow = gridOthers.Rows[i].FindControl("txtOthers") as TextBox;
            txtRow.Text = ds.Tables[0].Rows[i]["Col2"].ToString();
            chkRow.Checked = ds.Tables[0].Rows[i]["Col1"].ToString() == "1" ? true : false;

        }
    }
    /// <summary>
    /// Reloads the regulations grid from the database, which discards unsaved edits in that grid.
    /// </summary>
    protected void btnRegulations_Click(object sender, EventArgs e)
    {
        fillRegulationGrid();

    }
    /// <summary>
    /// Reloads the others grid from the database, which discards unsaved edits in that grid.
    /// </summary>
    protected void btnOthers_Click(object sender, EventArgs e)
    {
        fillOtherGrid();

    }

    /// <summary>
    /// Appends a blank act row. It copies the typed values into CurrentTable1, adds one new row,
    /// rebinds, and restores the values into the controls.
    /// </summary>
    private void AddNewRow1()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable1"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable1"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                // Each iteration makes a fresh row numbered i + 1, and only the last one is kept.
                // With four rows, the row added below gets RowNumber 5 and empty Col1 and Col2.
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridActs.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridActs.Rows[rowIndex].FindControl("txtAct") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                // This step is reached only when the table already has rows, so drCurrentRow is
                // never null here.
                dtCurrentTable.Rows.Add(drCurrentRow);
                ViewState["CurrentTable1"] = dtCurrentTable;


                gridActs.DataSource = dtCurrentTable;
                gridActs.DataBind();
                gridActs.Rows[gridActs.Rows.Count - 1].Focus();
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }

        // Runs even when the table was empty or missing. In that case it either finds no rows to
        // restore or does nothing.
        SetPreviousData1();
    }

    /// <summary>
    /// Appends a blank regulation row using the same copy, append, rebind and restore steps as
    /// AddNewRow1.
    /// </summary>
    private void AddNewRow2()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable2"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable2"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridRegulations.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridRegulations.Rows[rowIndex].FindControl("txtRegulations") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                dtCurrentTable.Rows.Add(drCurrentRow);
                ViewState["CurrentTable2"] = dtCurrentTable;


                gridRegulations.DataSource = dtCurrentTable;
                gridRegulations.DataBind();
                gridRegulations.Rows[gridRegulations.Rows.Count - 1].Focus();
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }

        SetPreviousData2();
    }
    /// <summary>
    /// Appends a blank row to the others grid using the same copy, append, rebind and restore steps
    /// as AddNewRow1.
    /// </summary>
    private void AddNewRow3()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable3"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable3"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridOthers.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridOthers.Rows[rowIndex].FindControl("txtOthers") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                dtCurrentTable.Rows.Add(drCurrentRow);
                ViewState["CurrentTable3"] = dtCurrentTable;


                gridOthers.DataSource = dtCurrentTable;
                gridOthers.DataBind();
                gridOthers.Rows[gridOthers.Rows.Count - 1].Focus();
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }

        SetPreviousData3();
    }
    /// <summary>
    /// Appends a blank event row using the same copy, append, rebind and restore steps as
    /// AddNewRow1. Because fillEventGrid always leaves at least one row, the table is not empty
    /// here after a normal first load.
    /// </summary>
    private void AddNewRow5()
    {
        int rowIndex = 0;
        if (ViewState["CurrentTable5"] != null)
        {
            DataTable dtCurrentTable = (DataTable)ViewState["CurrentTable5"];
            DataRow drCurrentRow = null;
            if (dtCurrentTable.Rows.Count > 0)
            {
                for (int i = 1; i <= dtCurrentTable.Rows.Count; i++)
                {


                    CheckBox chkRow = gridEvents.Rows[rowIndex].FindControl("chkSelect") as CheckBox;
                    TextBox txtRow = gridEvents.Rows[rowIndex].FindControl("txtEvents") as TextBox;

                    drCurrentRow = dtCurrentTable.NewRow();
                    drCurrentRow["RowNumber"] = i + 1;

                    dtCurrentTable.Rows[i - 1]["Col1"] = chkRow.Checked ? "1" : "0";
                    dtCurrentTable.Rows[i - 1]["Col2"] = txtRow.Text.Trim();
                    rowIndex++;
                }
                dtCurrentTable.Rows.Add(drCurrentRow);
                ViewState["CurrentTable5"] = dtCurrentTable;


                gridEvents.DataSource = dtCurrentTable;
                gridEvents.DataBind();
                gridEvents.Rows[gridEvents.Rows.Count - 1].Focus();
            }
        }
        else
        {
            Response.Write("ViewState is null");
        }

        SetPreviousData5();
    }

    /// <summary>
    /// Replaces the stored act list. It deletes the flag 1 rows, then inserts one row per grid row,
    /// including rows with empty text, in grid order.
    /// </summary>
    private void SaveActs()
    {

        deletedata(1);


        for (int i = 0; i < gridActs.Rows.Count; i++)
        {

            TextBox txt = gridActs.Rows[i].FindControl("txtAct") as TextBox;
            CheckBox chkRow = gridActs.Rows[i].FindControl("chkSelect") as CheckBox;
            int Result = 0;


            hst.Clear();
            hst.Add("Action", "InsertGrid");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBy", Session["UserId"].ToString());
            // The checkbox is stored as "1" or "0", the same encoding that Col1 uses when the grid
            // is reloaded.
            hst.Add("SelectFlag", chkRow.Checked ? "1" : "0");
            hst.Add("Data", txt.Text.Trim());
            hst.Add("flag", 1);

            DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);
            // The first cell of the first result table must hold an integer, otherwise the
            // conversion throws and stops the save partway through the list.
            Result = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
            if (Result > 0)
            {

                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Update Successfully !');", true);


            }

        }

    }
    /// <summary>
    /// Replaces the stored regulation list. It deletes the flag 2 rows, then inserts every grid
    /// row, including rows with empty text.
    /// </summary>
    private void SaveRegulations()
    {

        deletedata(2);


        for (int i = 0; i < gridRegulations.Rows.Count; i++)
        {

            TextBox txt = gridRegulations.Rows[i].FindControl("txtRegulations") as TextBox;
            CheckBox chkRow = gridRegulations.Rows[i].FindControl("chkSelect") as CheckBox;
            int Result = 0;


            hst.Clear();
            hst.Add("Action", "InsertGrid");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBy", Session["UserId"].ToString());
            hst.Add("SelectFlag", chkRow.Checked ? "1" : "0");
            hst.Add("Data", txt.Text.Trim());
            hst.Add("flag", 2);

            DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);
            Result = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
            if (Result > 0)
            {

                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Update Successfully !');", true);


            }

        }

    }
    /// <summary>
    /// Replaces the stored list for the others grid. It deletes the flag 3 rows, then inserts every
    /// grid row, including rows with empty text.
    /// </summary>
    private void SaveOthers()
    {

        deletedata(3);


        for (int i = 0; i < gridOthers.Rows.Count; i++)
        {

            TextBox txt = gridOthers.Rows[i].FindControl("txtOthers") as TextBox;
            CheckBox chkRow = gridOthers.Rows[i].FindControl("chkSelect") as CheckBox;
            int Result = 0;


            hst.Clear();
            hst.Add("Action", "InsertGrid");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBy", Session["UserId"].ToString());
            hst.Add("SelectFlag", chkRow.Checked ? "1" : "0");
            hst.Add("Data", txt.Text.Trim());
            hst.Add("flag", 3);

            DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);
            Result = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
            if (Result > 0)
            {

                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Record Update Successfully !');", true);


            }

        }

    }
    /// <summary>
    /// Replaces the stored event list (flag 5). Unlike the other lists, rows whose trimmed text is
    /// empty are skipped, so a blank placeholder row is not stored. No alert is registered here.
    /// </summary>
    private void SaveEvents()
    {

        deletedata(5);


        for (int i = 0; i < gridEvents.Rows.Count; i++)
        {

            TextBox txt = gridEvents.Rows[i].FindControl("txtEvents") as TextBox;
            CheckBox chkRow = gridEvents.Rows[i].FindControl("chkSelect") as CheckBox;
            
            if (txt.Text.Trim() != "")
            {
                int Result = 0;


                hst.Clear();
                hst.Add("Action", "InsertGrid");
                hst.Add("uCompID", Session["CompID"].ToString());
                hst.Add("ClientId", Session["ClientId"].ToString());
                hst.Add("FinYear", Session["FinYear"].ToString());
                hst.Add("InsertBy", Session["UserId"].ToString());
                hst.Add("SelectFlag", chkRow.Checked ? "1" : "0");
                hst.Add("Data", txt.Text.Trim());
                hst.Add("flag", 5);

                DataSet ds = Cls.GetDataSet("spMR3", CommandType.StoredProcedure, hst);
                Result = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                
            }

        }

    }
    /// <summary>
    /// Moves to the report page. Unsaved edits on this form are not kept.
    /// </summary>
    protected void btnReport_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmReportMR3.aspx");
    }
    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }
    /// <summary>
    /// Redirects to this same page, which makes a fresh first request. Page_Load then reloads
    /// everything from the database and discards unsaved edits and the ViewState tables.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmMR3.aspx");

    }
}
