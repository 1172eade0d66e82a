/*
 * Runs a data-entry page for one MR3 record. On first load it reads the record named by the
 * AuditID query string through the sp_MR3 procedure and fills the header fields and four item
 * grids: acts, regulations, others and events. The add buttons rebuild a grid from its current
 * text boxes plus one blank row, so typed values survive each postback. Saving writes the header
 * first, using opcode 2 to update when AuditID is set and opcode 1 to insert otherwise, then
 * writes each non-empty grid line under the returned key through the shared objMR3 instance. Row
 * deletes and the PDF report reuse the AuditID kept in ViewState.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

public partial class Forms_frmMR3 : System.Web.UI.Page
{
    /// <summary>
    /// Runs stored procedures and returns their results as DataSets; used for the load, the save
    /// and the report.
    /// </summary>
    clsGeneral objGeneral = new clsGeneral();
    /// <summary>
    /// One instance serves every save and delete in a request, so field values persist between
    /// calls. For that reason each save loop resets the fields of the other line kinds on every
    /// pass, so text from an earlier line or grid does not carry over.
    /// </summary>
    clsMR3 objMR3 = new clsMR3();

    #region +++User Defined Method+++
    /// <summary>
    /// Loads the record whose ID is in ViewState AuditID, using sp_MR3 opcode 4, and expects five
    /// tables in order: the header row, then acts, regulations, others and events. It does nothing
    /// when AuditID is absent, as for a new entry. It is called on first load and again after every
    /// row delete, to redraw the grids from the stored rows.
    /// </summary>
    void DisplayDetails()
    {
        if (ViewState["AuditID"] != null)
        {
            string strSP = "sp_MR3";
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@Opcode", 4);
            // The ViewState value is the raw query-string text, so a non-numeric AuditID makes
            // Convert.ToInt32 throw a FormatException here.
            param[1] = new SqlParameter("@ID", Convert.ToInt32(ViewState["AuditID"]));
            DataSet ds = new DataSet();
            ds = objGeneral.GetDataSetParam(strSP, param);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    DataTable dtMR3 = ds.Tables[0];
                    DataTable dtActs = ds.Tables[1];
                    DataTable dtRegulations = ds.Tables[2];
                    DataTable dtOthers = ds.Tables[3];
                    DataTable dtEvents = ds.Tables[4];

                    // Header fields are filled only from the first row; any further rows are
                    // ignored.
                    if (dtMR3 != null && dtMR3.Rows.Count > 0)
                    {
                        txtDate.Text = Convert.ToDateTime(dtMR3.Rows[0]["Date"]).ToString("dd/MMM/yyyy");
                        txtNameofCS.Text = dtMR3.Rows[0]["NameInFull"].ToString();
                        txtNameofFirm.Text = dtMR3.Rows[0]["NameofFirm"].ToString();
                        txtPlace.Text = dtMR3.Rows[0]["Place"].ToString();
                        // The stored status must match one of the dropdown's item values, or
                        // setting SelectedValue throws.
                        ddlStatus.SelectedValue = dtMR3.Rows[0]["StatusofCS"].ToString();
                        txtMembershipNo.Text = dtMR3.Rows[0]["MembershipNo"].ToString();
                        ddlAssociateFellow.SelectedValue = dtMR3.Rows[0]["AssociateFellow"].ToString();
                        txtCPNo.Text = dtMR3.Rows[0]["CPNo"].ToString();
                        txtObservation.Text = dtMR3.Rows[0]["CSObservationCompany"].ToString();
                        txtReportingOnBoard.Text = dtMR3.Rows[0]["RoleReportingOnBoard"].ToString();
                    }
                    // Each of the four blocks shows its section's div only when the table has
                    // rows, so an empty list hides that whole section on the page.
                    if (dtActs != null)
                    {
                        if (dtActs.Rows.Count > 0)
                        {
                            gridActs.DataSource = dtActs;
                            gridActs.DataBind();
                            divActsDetail.Visible = true;
                        }
                        else
                        {
                            divActsDetail.Visible = false;
                        }
                    }
                    if (dtRegulations != null)
                    {
                        if (dtRegulations.Rows.Count > 0)
                        {
                            gridRegulations.DataSource = dtRegulations;
                            gridRegulations.DataBind();
                            divRegulations.Visible = true;
                        }
                        else
                        {
                            divRegulations.Visible = false;
                        }
                    }
                    if (dtOthers != null)
                    {
                        if (dtOthers.Rows.Count > 0)
                        {
                            gridOthers.DataSource = dtOthers;
                            gridOthers.DataBind();
                            divOthers.Visible = true;
                        }
                        else
                        {
                            divOthers.Visible = false;
                        }
                    }
                    if (dtEvents != null)
                    {
                        if (dtEvents.Rows.Count > 0)
                        {
                            gridEvents.DataSource = dtEvents;
                            gridEvents.DataBind();
                            divEvents.Visible = true;
                        }
                        else
                        {
                            divEvents.Visible = false;
                        }
                    }

                }
            }
        }
    }
    /// <summary>
    /// Collects the trimmed text of the text box with ID textBoxID from each grid row into a
    /// one-column string table, skipping rows where the box is missing or blank. For example, rows
    /// holding " A ", "" and "B" give two rows, "A" and "B". The insert branch of the save uses it,
    /// so blank grid lines never reach the database.
    /// </summary>
    private DataTable GetGridTable(GridView grid, string textBoxID, string column)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn(column, typeof(string)));
        foreach (GridViewRow row in grid.Rows)
        {
            TextBox txt = (TextBox)row.FindControl(textBoxID);
            if (txt != null && txt.Text.Trim() != string.Empty)
            {
                DataRow dr = dt.NewRow();
                dr[column] = txt.Text.Trim();
                dt.Rows.Add(dr);
            }
        }
        return dt;
    }

    #endregion

    #region
    /// <summary>
    /// LINQ data context used for the logged-in user's name lookup and for matching acts against
    /// tbl_MasterPWDSection.
    /// </summary>
    venusdbDataContext gobj = new venusdbDataContext();
    protected void Page_Load(object sender, EventArgs e)
    {
        lblMessage.Attributes.Add("style", "font-weight:bold;color:Red;");
        if (!IsPostBack)
        {
            // AuditID is kept in ViewState so that later postbacks (save, report and deletes)
            // still see it. It is null when the query string lacks the value, and the save then
            // takes the insert branch.
            ViewState["AuditID"] = (Request.QueryString["AuditID"] == null ? null : Request.QueryString["AuditID"].ToString());
            DisplayDetails();

            // This runs after DisplayDetails, so the date box always shows today's date, even for
            // an existing record. Likewise, the four identity fields below overwrite whatever was
            // loaded.
            txtDate.Text = DateTime.Now.ToString("dd/MMM/yyyy");
            txtDate.Attributes.Add("readonly", "readonly");
            chooserSpan.EndDate = System.DateTime.Today;

            // Looks up the user stored in Session User_ID and uses the first row found; Session
            // User_ID must already be set before this page loads.
            var item = gobj.V_GetNameAndDesignation(Session["User_ID"].ToString()).FirstOrDefault();

            txtNameofFirm.Text = item.NameofFirm;
            txtPlace.Text = item.Branch;
            txtNameofCS.Text = item.Name;
            txtMembershipNo.Text = item.MembershipNo;
        }
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Adds a blank line to gridOthers. The grid's earlier data source isn't kept across postbacks,
    /// so this rebuilds a table from the current txtOthers text of every row (blank ones included)
    /// and appends one empty row. With two existing rows, the rebound grid shows three, and the
    /// typed values are preserved.
    /// </summary>
    protected void btnAddMore_Click(object sender, EventArgs e)
    {
        Session["Mode"] = "Add";
        DataTable dt = new DataTable();

        DataRow dr;
        dt.Columns.Add(new DataColumn("Act", typeof(string)));
        dt.Columns.Add(new DataColumn("Reg", typeof(string)));
        dt.Columns.Add(new DataColumn("Others", typeof(string)));
        dt.Columns.Add(new DataColumn("Events", typeof(string)));

        if (gridOthers.Rows.Count > 0)
        {
            for (int i = 0; i < gridOthers.Rows.Count; i++)
            {
                dr = dt.NewRow();
                TextBox txtOthers = (TextBox)gridOthers.Rows[i].FindControl("txtOthers");
                dr["Others"] = txtOthers.Text.Trim();
                dt.Rows.Add(dr);


            }
        }
        dr = dt.NewRow();
        dr["Reg"] = "";
        dr["Act"] = "";
        dr["Events"] = "";
        dr["Others"] = "";
        dt.Rows.Add(dr);

        gridOthers.DataSource = dt;
        gridOthers.DataBind();
    }
    /// <summary>
    /// Uses the same rebuild-and-append steps as btnAddMore_Click, applied to gridRegulations. Text
    /// from each txtRegulations box goes into the Reg column.
    /// </summary>
    protected void btnAddRegulations_Click(object sender, EventArgs e)
    {
        Session["Mode"] = "Add";
        DataTable dt = new DataTable();

        DataRow dr;
        dt.Columns.Add(new DataColumn("Act", typeof(string)));
        dt.Columns.Add(new DataColumn("Reg", typeof(string)));
        dt.Columns.Add(new DataColumn("Others", typeof(string)));
        dt.Columns.Add(new DataColumn("Events", typeof(string)));

        if (gridRegulations.Rows.Count > 0)
        {
            for (int i = 0; i < gridRegulations.Rows.Count; i++)
            {
                dr = dt.NewRow();
                TextBox txtOthers = (TextBox)gridRegulations.Rows[i].FindControl("txtRegulations");

                dr["Reg"] = txtOthers.Text.Trim();
                dt.Rows.Add(dr);


            }
        }
        dr = dt.NewRow();
        dr["Reg"] = "";
        dt.Rows.Add(dr);
        gridRegulations.DataSource = dt;
        gridRegulations.DataBind();

    }
    /// <summary>
    /// Uses the same rebuild-and-append steps for gridActs. Text from each txtAct box goes into the
    /// Act column.
    /// </summary>
    protected void btnActAddMore_Click(object sender, EventArgs e)
    {
        Session["Mode"] = "Add";
        DataTable dt = new DataTable();

        DataRow dr;
        dt.Columns.Add(new DataColumn("Act", typeof(string)));
        dt.Columns.Add(new DataColumn("Reg", typeof(string)));
        dt.Columns.Add(new DataColumn("Others", typeof(string)));
        dt.Columns.Add(new DataColumn("Events", typeof(string)));

        if (gridActs.Rows.Count > 0)
        {
            for (int i = 0; i < gridActs.Rows.Count; i++)
            {
                dr = dt.NewRow();
                TextBox txtOthers = (TextBox)gridActs.Rows[i].FindControl("txtAct");

                dr["Act"] = txtOthers.Text.Trim();
                dt.Rows.Add(dr);


            }
        }
        dr = dt.NewRow();
        dr["Act"] = "";
        dt.Rows.Add(dr);
        gridActs.DataSource = dt;
        gridActs.DataBind();

    }
    /// <summary>
    /// Uses the same rebuild-and-append steps for gridEvents. Text from each txtEvents box goes
    /// into the Events column.
    /// </summary>
    protected void btnAddEvents_Click(object sender, EventArgs e)
    {
        Session["Mode"] = "Add";
        DataTable dt = new DataTable();

        DataRow dr;
        dt.Columns.Add(new DataColumn("Act", typeof(string)));
        dt.Columns.Add(new DataColumn("Reg", typeof(string)));
        dt.Columns.Add(new DataColumn("Others", typeof(string)));
        dt.Columns.Add(new DataColumn("Events", typeof(string)));

        if (gridEvents.Rows.Count > 0)
        {
            for (int i = 0; i < gridEvents.Rows.Count; i++)
            {
                dr = dt.NewRow();
                TextBox txtOthers = (TextBox)gridEvents.Rows[i].FindControl("txtEvents");

                dr["Events"] = txtOthers.Text.Trim();
                dt.Rows.Add(dr);


            }
        }
        dr = dt.NewRow();
        dr["Events"] = "";
        dt.Rows.Add(dr);
        gridEvents.DataSource = dt;
        gridEvents.DataBind();

    }

    /// <summary>
    /// Saves the header and then every non-empty grid line. key holds the header ID returned in the
    /// Result column of sp_MR3's first table, and each line is written under it. The third argument
    /// to InsertUpdateAll picks the line kind: "1" for acts, "3" for regulations, "4" for others
    /// and "5" for events. On success the page moves to frmBlank.aspx; on any exception it stays
    /// and shows the error text.
    /// </summary>
    protected void btnSaveMain_Click(object sender, EventArgs e)
    {
        int key = 0;
        try
        {
            // A stored AuditID means the record already exists, so the header is updated rather
            // than inserted.
            if (ViewState["AuditID"] != null)
            {
                // Name, firm, place, membership number and status are reloaded from the user
                // lookup before the parameters are built. The saved header therefore carries these
                // values, not anything edited on screen.
                var item = gobj.V_GetNameAndDesignation(Session["User_ID"].ToString()).FirstOrDefault();
                txtNameofFirm.Text = item.NameofFirm;
                txtPlace.Text = item.Branch;
                txtNameofCS.Text = item.Name;
                txtMembershipNo.Text = item.MembershipNo;
                ddlStatus.SelectedValue = item.Status;

                // Opcode 2 with the existing ID updates the header. The date is sent as the
                // dd/MMM/yyyy text from the box, not as a DateTime.
                SqlParameter[] param = new SqlParameter[15];
                param[0] = new SqlParameter("@Opcode", 2);
                param[1] = new SqlParameter("@ID", Convert.ToInt32(ViewState["AuditID"].ToString()));
                param[2] = new SqlParameter("@Date", txtDate.Text.ToString());
                param[3] = new SqlParameter("@Name", txtNameofCS.Text.ToString());
                param[4] = new SqlParameter("@NameofFirm", txtNameofFirm.Text.ToString());
                param[5] = new SqlParameter("@Place", txtPlace.Text.ToString());
                param[6] = new SqlParameter("@Status", ddlStatus.SelectedValue.ToString());
                param[7] = new SqlParameter("@MembershipNo", txtMembershipNo.Text.ToString());
                param[8] = new SqlParameter("@AssociateFellow", ddlAssociateFellow.SelectedValue.ToString());
                param[9] = new SqlParameter("@CPNo", txtCPNo.Text.ToString());
                param[10] = new SqlParameter("@CSObservationCompany", txtObservation.Text.ToString());
                param[11] = new SqlParameter("@RoleReportingOnBoard", txtReportingOnBoard.Text.ToString());
                param[12] = new SqlParameter("@BranchID", Convert.ToInt32(Session["User_BranchID"]));
                param[13] = new SqlParameter("@UserID", Session["User_ID"].ToString());
                param[14] = new SqlParameter("@Flag", 1);

                DataTable dt = new DataTable();
                dt = objGeneral.GetDataSetParam("sp_MR3", param).Tables[0];
                key = Convert.ToInt32(dt.Rows[0]["Result"]);


                // Unlike the insert branch, these loops read the grid rows directly and skip blank
                // text inline.
                foreach (GridViewRow row in gridRegulations.Rows)
                {
                    TextBox Txts = (TextBox)row.FindControl("txtRegulations");

                    objMR3.Reguletions = Txts.Text.Trim();

                    if (objMR3.Reguletions != string.Empty)
                    {
                        objMR3.Opcode = 0;
                        objMR3.ID = key;
                        objMR3.Act = "";
                        objMR3.Other = "";
                        objMR3.Event = "";
                        objMR3.RefActID = 0;
                        objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                        objMR3.UserID = Session["User_ID"].ToString();
                        objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]),"3");
                    }
                }


                // An act is saved only when its text exactly matches a Section in
                // tbl_MasterPWDSection. RefActID becomes the lowest matching ID, because the query
                // orders ascending and takes the first. For example, if rows with IDs 7 and 3 both
                // match, RefActID is 3. An act with no match is dropped without any message.
                foreach (GridViewRow row in gridActs.Rows)
                {
                    TextBox Txts = (TextBox)row.FindControl("txtAct");
                    objMR3.Act = Txts.Text.Trim();

                    var RefActID = from D2 in gobj.tbl_MasterPWDSection
                                   where D2.Section == objMR3.Act
                                   orderby D2.ID ascending
                                   select D2.ID;

                    if (RefActID.Count() > 0)
                    {
                        objMR3.RefActID = Convert.ToInt32(RefActID.FirstOrDefault());

                        // This check sits inside the match test, so a blank act line is skipped
                        // only if it did not already fail the lookup.
                        if (objMR3.Act != string.Empty)
                        {
                            objMR3.Opcode = 0;
                            objMR3.ID = key;
                            objMR3.Reguletions = "";
                            objMR3.Other = "";
                            objMR3.Event = "";
                            objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                            objMR3.UserID = Session["User_ID"].ToString();
                            objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]), "1");
                        }
                    }
                }


                // Other lines are written with kind "4"; the act reference is cleared to 0.
                foreach (GridViewRow row in gridOthers.Rows)
                {

                    TextBox Txts = (TextBox)row.FindControl("txtOthers");
                    objMR3.Other = Txts.Text.Trim();

                    if (objMR3.Other != string.Empty)
                    {
                        objMR3.Opcode = 0;
                        objMR3.ID = key;
                        objMR3.Act = "";
                        objMR3.Reguletions = "";
                        objMR3.Event = "";
                        objMR3.RefActID = 0;
                        objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                        objMR3.UserID = Session["User_ID"].ToString();
                        objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]), "4");
                    }
                }


                // Event lines are written with kind "5"; every other text field is blanked.
                foreach (GridViewRow row in gridEvents.Rows)
                {
                    TextBox Txts = (TextBox)row.FindControl("txtEvents");
                    objMR3.Event = Txts.Text.Trim();

                    if (objMR3.Event != string.Empty)
                    {
                        objMR3.Opcode = 0;
                        objMR3.ID = key;
                        objMR3.Act = "";
                        objMR3.Reguletions = "";
                        objMR3.Other = "";
                        objMR3.RefActID = 0;
                        objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                        objMR3.UserID = Session["User_ID"].ToString();
                        objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]), "5");
                    }
                }

            }
            else
            {
                // Insert branch: the identity fields are again taken from the user lookup before
                // the header is written.
                var item = gobj.V_GetNameAndDesignation(Session["User_ID"].ToString()).FirstOrDefault();
                txtNameofFirm.Text = item.NameofFirm;
                txtPlace.Text = item.Branch;
                txtNameofCS.Text = item.Name;
                txtMembershipNo.Text = item.MembershipNo;
                ddlStatus.SelectedValue = item.Status;

                SqlParameter[] param = new SqlParameter[15];
                // Opcode 1 with ID "0" asks sp_MR3 to create a new header, and Result returns the
                // new ID.
                param[0] = new SqlParameter("@Opcode", 1);
                param[1] = new SqlParameter("@ID", "0");
                param[2] = new SqlParameter("@Date", txtDate.Text.ToString());
                param[3] = new SqlParameter("@Name", txtNameofCS.Text.ToString());
                param[4] = new SqlParameter("@NameofFirm", txtNameofFirm.Text.ToString());
                param[5] = new SqlParameter("@Place", txtPlace.Text.ToString());
                param[6] = new SqlParameter("@Status", ddlStatus.SelectedValue.ToString());
                param[7] = new SqlParameter("@MembershipNo", txtMembershipNo.Text.ToString());
                param[8] = new SqlParameter("@AssociateFellow", ddlAssociateFellow.SelectedValue.ToString());
                param[9] = new SqlParameter("@CPNo", txtCPNo.Text.ToString());
                param[10] = new SqlParameter("@CSObservationCompany", txtObservation.Text.ToString());
                param[11] = new SqlParameter("@RoleReportingOnBoard", txtReportingOnBoard.Text.ToString());
                param[12] = new SqlParameter("@BranchID", Convert.ToInt32(Session["User_BranchID"]));
                param[13] = new SqlParameter("@UserID", Session["User_ID"].ToString());
                param[14] = new SqlParameter("@Flag", 1);

                DataTable dt = new DataTable();
                dt = objGeneral.GetDataSetParam("sp_MR3", param).Tables[0];
                key = Convert.ToInt32(dt.Rows[0]["Result"]);

                // Grid lines are written only when the insert returned a positive key; otherwise
                // nothing more is saved and the page still redirects.
                if (key > 0)
                {
                    DataTable dtRegulations = new DataTable();
                    // GetGridTable has already dropped blank boxes, so every row in these tables
                    // is saved.
                    dtRegulations = GetGridTable(gridRegulations, "txtRegulations", "Reg");

                    for (int i = 0; i < dtRegulations.Rows.Count; i++)
                    {
                        objMR3.Opcode = 0;
                        objMR3.ID = key;
                        objMR3.Act = "";
                        objMR3.Reguletions = dtRegulations.Rows[i]["Reg"].ToString();
                        objMR3.Other = "";
                        objMR3.Event = "";
                        objMR3.RefActID = 0;
                        objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                        objMR3.UserID = Session["User_ID"].ToString();
                        objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]), "3");
                    }

                    DataTable dtActs = new DataTable();
                    dtActs = GetGridTable(gridActs, "txtAct", "Act");

                    for (int i = 0; i < dtActs.Rows.Count; i++)
                    {
                        // The same section lookup as in the update branch: only acts that match
                        // are written, each with the lowest matching ID.
                        var RefActID = from D2 in gobj.tbl_MasterPWDSection
                                       where D2.Section == dtActs.Rows[i]["Act"].ToString()
                                       orderby D2.ID ascending
                                       select D2.ID;
                        if (RefActID.Count() > 0)
                        {
                            objMR3.RefActID = Convert.ToInt32(RefActID.FirstOrDefault());
                            objMR3.Opcode = 0;
                            objMR3.ID = key;
                            objMR3.Act = dtActs.Rows[i]["Act"].ToString();
                            objMR3.Reguletions = "";
                            objMR3.Other = "";
                            objMR3.Event = "";
                           
                            objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                            objMR3.UserID = Session["User_ID"].ToString();
                            objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]), "1");


                         }
                    }
                    DataTable dtOthers = new DataTable();
                    dtOthers = GetGridTable(gridOthers, "txtOthers", "Others");

                    for (int i = 0; i < dtOthers.Rows.Count; i++)
                    {

                        objMR3.Opcode = 0;
                        objMR3.ID = key;
                        objMR3.Act = "";
                        objMR3.Reguletions = "";
                        objMR3.Other = dtOthers.Rows[i]["Others"].ToString();
                        objMR3.Event = "";
                        objMR3.RefActID = 0;
                        objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                        objMR3.UserID = Session["User_ID"].ToString();
                        objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]), "4");

                    }
                    DataTable dtEvents = new DataTable();
                    dtEvents = GetGridTable(gridEvents, "txtEvents", "Events");

                    for (int i = 0; i < dtEvents.Rows.Count; i++)
                    {
                        objMR3.Opcode = 0;
                        objMR3.ID = key;
                        objMR3.Act = "";
                        objMR3.Reguletions = "";
                        objMR3.Other = "";
                        objMR3.Event = dtEvents.Rows[i]["Events"].ToString();
                        objMR3.RefActID = 0;
                        objMR3.BranchID = Convert.ToInt32(Session["User_BranchID"]);
                        objMR3.UserID = Session["User_ID"].ToString();
                        objMR3.InsertUpdateAll(objMR3, Convert.ToInt32(Session["BranchID"]), "5");
                    }
                }
            }
            // Reached only when no exception occurred, so a failed save keeps the user on the page
            // with the message shown.
            Response.Redirect("frmBlank.aspx");
        }
        catch (Exception ex)
        {
            // Shows the full exception text, including the stack trace, in the red label.
            lblMessage.Text = ex.ToString();
        }
    }

    /// <summary>
    /// Builds a PDF of the current record. It reads the same five tables with opcode 4 plus
    /// BranchID, binds them in order to the five tables of rptMR3.rpt, adds a watermark when the
    /// status check allows, and streams the file into the response as an attachment named Report.
    /// Nothing is sent when the procedure returns no tables.
    /// </summary>
    protected void btnReport_Click(object sender, EventArgs e)
    {

        DataSet ds = new DataSet();
        SqlParameter[] param = new SqlParameter[3];
        param[0] = new SqlParameter("@Opcode", 4);
        param[1] = new SqlParameter("@ID", Convert.ToInt32(ViewState["AuditID"]));
        param[2] = new SqlParameter("@BranchID", Convert.ToInt32(Session["BranchID"]));
        ds = objGeneral.GetDataSetParam("sp_MR3", param);


        DataTable dtMR3 = new DataTable();
        DataTable dtActs = new DataTable();
        DataTable dtRegulations = new DataTable();
        DataTable dtOthers = new DataTable();
        DataTable dtEvents = new DataTable();
        if (ds.Tables.Count > 0)
        {

            dtMR3 = ds.Tables[0];
            dtActs = ds.Tables[1];
            dtRegulations = ds.Tables[2];
            dtOthers = ds.Tables[3];
            dtEvents = ds.Tables[4];

            ReportDocument rptDoc;
            string strRptPath;
            rptDoc = new ReportDocument();
            // MapPath resolves the report file relative to this page's folder.
            strRptPath = Server.MapPath("rptMR3.rpt");
            try
            {


            // The dataset tables are bound by position, so their order must match the order of the
            // tables inside the report file.
            rptDoc.Load(strRptPath);
            rptDoc.Database.Tables[0].SetDataSource(dtMR3);
            rptDoc.Database.Tables[1].SetDataSource(dtActs);
            rptDoc.Database.Tables[2].SetDataSource(dtRegulations);
            rptDoc.Database.Tables[3].SetDataSource(dtOthers);
            rptDoc.Database.Tables[4].SetDataSource(dtEvents);

            // Session FYID is split on '-', and its first part is parsed as the year number for
            // the watermark check. For example, "100-101" gives 100. A value without '-' is used
            // whole.
            string FY = Session["FYID"].ToString();
            string[] Fives = FY.Split('-');

            string CCFY = Fives[0].ToString();


            //Add watermark Image
            GeneralFunctions objGen = new GeneralFunctions();
            // The watermark image is added only when StatusWaterMarkImage returns 1 for this
            // branch and year.
            if (objGen.StatusWaterMarkImage(Convert.ToInt32(Session["BranchID"]), Convert.ToInt32(CCFY)) ==1)
            {
                crystalReportPathMPRPMR.clsWatermarkCrystalReport.AddWatermarkImage(rptDoc);
            }


            // The format is fixed to PDF, so the branch below always runs. ExportToHttpResponse's
            // third argument sends the file as a download rather than inline.
            ExportFormatType format = ExportFormatType.PortableDocFormat;

            if (format == ExportFormatType.PortableDocFormat)
            {

                rptDoc.ExportToHttpResponse(ExportFormatType.PortableDocFormat, Response, true, "Report");
                Response.Flush();
                Response.Close();
            }
            }
            finally
            {
                // Runs even when loading or exporting throws, so the report document is always
                // closed and released.
                rptDoc.Close();
                rptDoc.Dispose();
            }
        }
    }

    /// <summary>
    /// Leaves the page without saving; unsaved grid lines and field edits are lost.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmBlank.aspx");
    }
    /// <summary>
    /// Does the same as Reset: it redirects to frmBlank.aspx without saving.
    /// </summary>
    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmBlank.aspx");
    }

    /// <summary>
    /// Reads the database ID from the row's lblID label, deletes that act, then reloads all grids
    /// from the database. The reload discards any unsaved text typed into the grids and depends on
    /// AuditID still being in ViewState.
    /// </summary>
    protected void gridActs_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int Row = e.RowIndex;
        Label lblID = (Label)this.gridActs.Rows[Row].FindControl("lblID");
        DeleteActs(Convert.ToInt32(lblID.Text));
        DisplayDetails();
    }
    /// <summary>
    /// Uses the same delete-then-reload steps for a regulation row.
    /// </summary>
    protected void gridRegulations_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int Row = e.RowIndex;
        Label lblID = (Label)this.gridRegulations.Rows[Row].FindControl("lblID");
        DeleteRegulations(Convert.ToInt32(lblID.Text));
        DisplayDetails();
    }
    /// <summary>
    /// Uses the same delete-then-reload steps for an other row.
    /// </summary>
    protected void gridOthers_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int Row = e.RowIndex;
        Label lblID = (Label)this.gridOthers.Rows[Row].FindControl("lblID");
        DeleteOthers(Convert.ToInt32(lblID.Text));
        DisplayDetails();
    }
    /// <summary>
    /// Uses the same delete-then-reload steps for an event row.
    /// </summary>
    protected void gridEvents_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int Row = e.RowIndex;
        Label lblID = (Label)this.gridEvents.Rows[Row].FindControl("lblID");
        DeleteEvents(Convert.ToInt32(lblID.Text));
        DisplayDetails();
    }

    /// <summary>
    /// Deletes one act line through Insert_Update with opcode 4, identified by ActsID. A failure is
    /// shown in lblMessage and not rethrown, so the caller's reload still runs.
    /// </summary>
    void DeleteActs(int ActsID)
    {
        try
        {
            objMR3.Opcode = 4;
            objMR3.ActsID = ActsID;
            objMR3.UserID = Session["User_ID"].ToString();
            objMR3.Insert_Update(objMR3);
        }
        catch (Exception exc)
        {
            lblMessage.Text = exc.ToString();
        }

    }
    /// <summary>
    /// Deletes a regulation line the same way, identified by RegulationsID.
    /// </summary>
    void DeleteRegulations(int RegulationsID)
    {
        try
        {
            objMR3.Opcode = 4;
            objMR3.RegulationsID = RegulationsID;
            objMR3.UserID = Session["User_ID"].ToString();
            objMR3.Insert_Update(objMR3);
        }
        catch (Exception exc)
        {
            lblMessage.Text = exc.ToString();
        }

    }
    /// <summary>
    /// Deletes an other line the same way, identified by OthersID.
    /// </summary>
    void DeleteOthers(int OthersID)
    {
        try
        {
            objMR3.Opcode = 4;
            objMR3.OthersID = OthersID;
            objMR3.UserID = Session["User_ID"].ToString();
            objMR3.Insert_Update(objMR3);
        }
        catch (Exception exc)
        {
            lblMessage.Text = exc.ToString();
        }

    }
    /// <summary>
    /// Deletes an event line the same way, identified by EventsID.
    /// </summary>
    void DeleteEvents(int EventsID)
    {
        try
        {
            objMR3.Opcode = 4;
            objMR3.EventsID = EventsID;
            objMR3.UserID = Session["User_ID"].ToString();
            objMR3.Insert_Update(objMR3);
        }
        catch (Exception exc)
        {
            lblMessage.Text = exc.ToString();
        }

    }

    protected void gridActs_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    protected void gridRegulations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    protected void gridOthers_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    protected void gridEvents_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    #endregion
}
