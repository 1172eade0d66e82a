/*
 * Copies the current client's settings to other companies. The first load calls
 * spSYPyearImport1415 with FillOtherCompanyList: table 0 lists the candidate companies for the
 * grid and table 1 gives the current company's name. Import calls the same procedure with
 * ApplySettingOtherCompany once for each checked row. The source client comes from session and the
 * destination from the row's hidden nID. One failing row does not stop the others, and one alert
 * at the end reports whether any failed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

public partial class Forms_frmSYImportpYearInterClient1415 : System.Web.UI.Page
{
    #region Class Level Declaration
    BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsExcelImport clsExcel = new clsExcelImport();
    #endregion
    #region Page events
    protected void Page_Load(object sender, EventArgs e)
    {
        // All four keys are read later on this page, so any missing one sends the user back to
        // login.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null
            || Session["FinYear"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        if (!IsPostBack)
        {
            Hashtable hsttable = new Hashtable();
            clsDBOperation clsDB = new clsDBOperation();
            hsttable.Clear();
            hsttable.Add("Action", "FillOtherCompanyList");
            hsttable.Add("nClientID", Session["ClientId"].ToString());
            hsttable.Add("uCompID", Session["CompID"].ToString());
            DataSet ds = clsDB.GetDataSet("spSYPyearImport1415", CommandType.StoredProcedure, hsttable);
            // Only null is guarded here. Tables[1] is still assumed to exist whenever a DataSet
            // comes back.
            if (ds != null)
            {
                // If there is no name row, lblCompany keeps its markup text.
                if (ds.Tables[1].Rows.Count > 0)
                {
                    lblCompany.Text = ds.Tables[1].Rows[0]["sCompanyName"].ToString();
                }
                grdeGalvevia.DataSource = ds.Tables[0];
                grdeGalvevia.DataBind();
            }
        }
    }
    #endregion
    #region Control Events
    #region Save and Update
    protected void btnImport_Click(object sender, EventArgs e)
    {
        clsDBOperation clsDB = new clsDBOperation();
        Hashtable hsttable = new Hashtable();
        bool bFailed = false;
        // Walks the grid rows as they were posted back, so only rows rendered in the grid can be
        // chosen.
        for (int i = 0; grdeGalvevia.Rows.Count > i; i++)
        {
            if (((CheckBox)grdeGalvevia.Rows[i].FindControl("chkOne")).Checked)
            {
                string sid = ((HiddenField)grdeGalvevia.Rows[i].FindControl("hfnID")).Value;
                // A checked row with an empty id is skipped and does not count as a failure.
                if (! string.IsNullOrEmpty(sid))
                {
                    // Each company is tried on its own: an exception marks the run as failed and
                    // moves on, and earlier successful rows stay applied.
                    try
                    {
                        // The same table is refilled for every row, so it is cleared first to
                        // avoid duplicate-key errors from Add.
                        hsttable.Clear();
                        hsttable.Add("Action", "ApplySettingOtherCompany");
                        hsttable.Add("uCompId", Session["CompID"].ToString());
                        hsttable.Add("nClientID", Session["ClientId"].ToString());
                        hsttable.Add("DesNClientID", sid);
                        hsttable.Add("InsertBy", Session["UserID"].ToString());

                        clsDB.ExecuteNonQuery("spSYPyearImport1415", CommandType.StoredProcedure, hsttable);
                    }
                    catch
                    { bFailed = true; }
                }
            }
        }
        // If no row was checked, nothing runs and the success alert is still shown.
        if (bFailed)
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) could not be applied to one or more selected companies !');", true);
        else
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) Apply to all selected companies successfully !');", true);
    }
    #endregion
    #endregion
}
