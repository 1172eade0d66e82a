/*
 * Shows a grid of custom report forms for the session's company, client and financial year, and
 * saves the status chosen for each row. Page_Load requires CompID, ClientId, FinYear and
 * IsConsolidated in session before binding the grid on the first load. For "2010-2011" the grid is
 * filled from BLLCustom's form lists; for any other year it comes from the spCustomReportlist
 * stored procedure. Apply rebuilds tblCustomClientData for the current scope and then passes the
 * row values to BLLCustom.SaveSettings, while Reset reloads the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DbLayer;
using System.Data.Linq;
using System.Collections;
using System.Web.UI.HtmlControls;
using System.Net.Mail;

public partial class Forms_CustomUserMaster : System.Web.UI.Page
{
    private BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    private DbLayer.DataClasses1DataContext DCDC = new DataClasses1DataContext();

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no company, the parent window is sent to the default page with a session-false
        // flag, and return skips the remaining checks.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // BindGrid and Settings both read the year and the consolidation flag from session, so
        // both must be set.
        if ((Session["FinYear"] == null) || (Session["IsConsolidated"] == null))
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        if (!IsPostBack)
        {
            BindGrid();
        }
    }
    private void BindGrid()
    {
        string fYear = System.Web.HttpContext.Current.Session["FinYear"].ToString();
        if (fYear == "2010-2011")
        {
            // IsCustomUpdate decides which of the two BLLCustom lists feeds the grid.
            if ((!BLLCustom.IsCustomUpdate()))
            {
                grdeGalvevia.DataSource = BLLCustom.CustomForms();
            }
            else
            {
                grdeGalvevia.DataSource = BLLCustom.CustomFormsUpdated();
            }
        }
        else
        {
            // Each key-value pair goes to GetDataTable together with the procedure name, scoping
            // the list to the current company, client, year and consolidation flag.
            Hashtable HT = new Hashtable();
            clsDBOperation objDBOperation = new clsDBOperation();
            HT.Add("Action", "GetCustomReportList");
            HT.Add("CompId", Session["CompID"].ToString());
            HT.Add("ClientId", Session["ClientId"].ToString());
            HT.Add("FinYear", Session["FinYear"].ToString());
            HT.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            grdeGalvevia.DataSource = objDBOperation.GetDataTable("spCustomReportlist", CommandType.StoredProcedure, HT);
        }

        grdeGalvevia.DataBind();

    }
    private void Settings()
    {
        string fYear = System.Web.HttpContext.Current.Session["FinYear"].ToString();
        string Status = string.Empty; string FormId = string.Empty; ;
        string FormName = string.Empty; ;
        // The loop appends each row's id, name and selected status to its own string with a
        // trailing '@', so index i in all three arrays refers to the same row. For example, rows
        // with ids 5 and 7 give "5@7@", which becomes ["5","7"].
        for (int i = 0; i < grdeGalvevia.Rows.Count; i++)
        {
            Label lblFormId = (Label)grdeGalvevia.Rows[i].FindControl("lblFormId");
            FormId = FormId + lblFormId.Text.Trim() + "@";
            Label lblFormName = (Label)grdeGalvevia.Rows[i].FindControl("lblFormName");
            FormName = FormName + lblFormName.Text.Trim() + "@";
            DropDownList ddlStatus = (DropDownList)grdeGalvevia.Rows[i].FindControl("ddlStatus");
            Status = Status + ddlStatus.SelectedValue + "@";
        }
        // Drops the trailing '@'; with no grid rows the strings are empty and so are the arrays.
        string[] arrStatus = Status == "" ? new string[0] : Status.Substring(0, Status.Length - 1).Split('@');
        string[] arrFormId = FormId == "" ? new string[0] : FormId.Substring(0, FormId.Length - 1).Split('@');
        string[] arrFormName = FormName == "" ? new string[0] : FormName.Substring(0, FormName.Length - 1).Split('@');

        // Existing rows for this company, client, year and consolidation scope are deleted before
        // the insert, so pressing Apply again does not duplicate rows.
        DCDC.ExecuteCommand("DELETE FROM tblCustomClientData WHERE nCompId={0} AND nClientId={1} AND nFinYear={2} AND IsConsolidated={3}", Session["CompId"], Session["ClientId"], fYear, Session["IsConsolidated"]);

        string sqlInsert = "";
        if (fYear == "2010-2011")
        {
            // No column list is given, so the four scope values followed by every tblCustomMaster
            // column must line up positionally with tblCustomClientData.
            sqlInsert = "INSERT INTO tblCustomClientData SELECT {0},{1},{2},{3},* FROM tblCustomMaster C WHERE Status <> ''";
        }
        else
        {
            // Only forms with a non-empty ReportStatus and IsTupple = 0 are copied.
            sqlInsert = "INSERT INTO tblCustomClientData(nCompId,nClientId,nFinYear,IsConsolidated,FormId,FormName,[Status]) SELECT {0},{1},{2},{3},C.FormNumber,C.FormName,C.ReportStatus FROM tblSYFormMaster C WHERE ReportStatus <> '' And IsTupple = 0";
        }
        DCDC.ExecuteCommand(sqlInsert, Session["CompId"], Session["ClientId"], fYear, Session["IsConsolidated"]);

        // This runs after the default rows are inserted and passes the grid's per-row choices.
        BLLCustom.SaveSettings(arrFormId, arrFormName, arrStatus);

        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, typeof(System.Web.UI.UpdatePanel), "Stop", "alert('Custom Report Data updated successfully !');", true);

    }
    #region " Buttons Click Events "
    protected void btnApply_Click(object sender, EventArgs e)
    {
        Settings();
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // A redirect to the same URL makes a fresh request, so IsPostBack is false and BindGrid
        // reloads the data; true ends the current response.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    #endregion
}
