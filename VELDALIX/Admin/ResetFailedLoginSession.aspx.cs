/*
 * Lists failed-login lockout records, the tblFailedLoginCount rows with LogoutTillTime set, joined
 * to their user, company and company details, and lets an admin filter, sort, page and delete
 * them. Page_Load checks SaaS mode and the session, then on the first load seeds the sort state
 * and binds the grid. BindGrid and btnSearch_Click store the bound rows' DataView in
 * Session["dv"], which the paging and sorting handlers read back. The ViewState keys "Expression"
 * and "Flag" carry the last sort column and the next direction. imgLogout_Click deletes one record
 * by id and reloads the full list.
 */
#pragma warning disable 1591

public class Admin_ResetFailedLoginSession : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    protected System.Web.UI.WebControls.Label lblAvailable;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    
    protected System.Web.UI.UpdatePanel updPnlLabel;
    
    protected System.Web.UI.WebControls.Label Label1;
    
    protected System.Web.UI.WebControls.TextBox txtCompId;
    
    protected System.Web.UI.WebControls.TextBox txtCompName;
    
    protected System.Web.UI.WebControls.TextBox txtip;
    
    protected System.Web.UI.WebControls.DropDownList ddlCompany;
    
    protected System.Web.UI.WebControls.LinkButton btnSearch;
    
    protected System.Web.UI.WebControls.GridView rptOscarNominees;
    
    protected System.Web.UI.UpdatePanel updateLoginPanel;
    
    /// <summary>
    /// Runs the raw SQL in BindGrid; DCDC below handles the delete and lends its connection to the
    /// search.
    /// </summary>
    private clsDBOperation ObjMain = new clsDBOperation();
    
    private DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();

    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// In SaaS mode, a missing IsAdmin or sUserName session value sends the user to the logout URL.
    /// Outside SaaS mode, the session is cleared and abandoned first. Response.Redirect ends the
    /// response by default, so no grid is bound on those paths.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if (clsVersion.IsSAAS()) {
            if ((this.Session["IsAdmin"] == null) 
                        || (this.Session["sUserName"] == null)) {
                this.Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else {
            this.Session.RemoveAll();
            this.Session.Abandon();
            this.Response.Redirect(clsAdminUsers.getLogoutURl());
        }
        // Sort state is seeded only on the first load, and ViewState carries it across postbacks.
        // The sorting handler calls ToString on both values, so they must exist before any sort.
        if ((this.IsPostBack == false)) {
            this.ViewState["Expression"] = "";
            this.ViewState["Flag"] = "0";
            this.BindGrid();
        }
    }

    private void BindGrid() {
        System.Data.DataTable dt;
        dt = new System.Data.DataTable();
        // Display is 1 for every returned row, because the WHERE clause already keeps only rows
        // with LogoutTillTime set. compId_comptype joins id and type: for example, id C01 with
        // type A gives C01(A).
        dt = this.ObjMain.GetDataTable("SELECT CASE WHEN LH.LogoutTillTime IS NOT NULL THEN CONVERT(BIT,1) " +
                  "ELSE CONVERT(BIT,0) END AS Display,LH.nID, LH.[Loginip],L" +
                  "H.[FailedAttemptTimeFirst],LH.[LastFailedAttemptTime],LH." +
                  "[LogoutTillTime],LH.[ResetSessionTime],US.sLoginId,US.sUse" +
                  "rFirstName,US.nUserId, CO.sCompanyName,  CO.sCompanyId + " +
                  "\'(\'+ CD.CompanyType + \')\' AS compId_comptype FROM tblFailed" +
                  "LoginCount LH INNER JOIN tblUsers US ON LH.nUserId=US.nUser" +
                  "Id INNER JOIN tblCompany CO ON US.uCompID=CO.uCompID INNER" +
                  " JOIN vwCompanydetailSaaS CD ON CD.CompID=CO.uCompID WHERE " +
                  "LH.[LogoutTillTime] IS NOT NULL");
        this.rptOscarNominees.DataSource = dt;
        this.rptOscarNominees.DataBind();
        // Saves the view over the full, unfiltered list for later paging and sorting.
        this.Session["dv"] = dt.DefaultView;
    }

    protected void rptOscarNominees_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e) {
        this.rptOscarNominees.PageIndex = e.NewPageIndex;
        // Paging reads the view saved by the last search or list load from the session. The pages
        // then follow the rows last bound, with any filter and sort applied.
        this.rptOscarNominees.DataSource = ((System.Data.DataView)(this.Session["dv"]));
        this.rptOscarNominees.DataBind();
    }

    /// <summary>
    /// Needs Session["dv"] from an earlier bind. Trace: a first click on sLoginId finds Expression
    /// "", so it sorts Asc and sets Flag to "1". A second click on the same column sorts Desc and
    /// sets Flag to "0", and a third goes back to Asc. Clicking a different column always starts at
    /// Asc.
    /// </summary>
    protected void rptOscarNominees_Sorting(object sender, System.Web.UI.WebControls.GridViewSortEventArgs e) {
        System.Data.DataView dv;
        dv = new System.Data.DataView();
        dv = ((System.Data.DataView)(this.Session["dv"]));
        if ((this.ViewState["Expression"].ToString() == e.SortExpression)) {
            if ((this.ViewState["Flag"].ToString() == "0")) {
                dv.Sort = (e.SortExpression.ToString() + " Asc");
                this.ViewState["Flag"] = "1";
            }
            else {
                dv.Sort = (e.SortExpression.ToString() + " Desc");
                this.ViewState["Flag"] = "0";
            }
        }
        else {
            dv.Sort = (e.SortExpression.ToString() + " Asc");
            this.ViewState["Flag"] = "1";
        }
        this.rptOscarNominees.DataSource = dv;
        this.rptOscarNominees.DataBind();
        // Stored after binding so the next click is compared against this column.
        this.ViewState["Expression"] = e.SortExpression;
    }

    /// <summary>
    /// Deletes one record by the id in the button's CommandArgument, which must parse as a 64-bit
    /// integer. SingleOrDefault returns null when no row matches, so a record that is already gone
    /// is skipped; more than one match throws. The grid is then rebound with the full list,
    /// dropping any search filter.
    /// </summary>
    protected void imgLogout_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        DbLayer.tblFailedLoginCount failedLogin;
        long nIdVAL;
        failedLogin = new DbLayer.tblFailedLoginCount();
        nIdVAL = System.Convert.ToInt64(((System.Web.UI.WebControls.ImageButton)(sender)).CommandArgument);
        failedLogin = System.Linq.Queryable.SingleOrDefault(this.DCDC.tblFailedLoginCounts, (w) => (w.nId == nIdVAL));
        if ((failedLogin != null)) {
            this.DCDC.tblFailedLoginCounts.DeleteOnSubmit(failedLogin);
            this.DCDC.SubmitChanges();
        }
        this.BindGrid();
    }

    /// <summary>
    /// Adds one AND clause and one named parameter for each filled filter, so the filters combine.
    /// For example, company name ab with type 0 adds only sCompanyName LIKE '%ab%'; a selected type
    /// of 0 means no type filter.
    /// </summary>
    protected void btnSearch_Click(object sender, System.EventArgs e) {
        string extraCondition = "";
        System.Data.DataView dv = new System.Data.DataView();
        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
        if ((string.IsNullOrEmpty(this.txtCompId.Text) == false)) {
            extraCondition = (extraCondition + " And CO.sCompanyId = @CompId ");
            cmd.Parameters.AddWithValue("@CompId", this.txtCompId.Text);
        }
        if ((this.ddlCompany.SelectedValue.ToString() != "0")) {
            extraCondition = (extraCondition + " And CD.CompanyType = @CompanyType ");
            cmd.Parameters.AddWithValue("@CompanyType", this.ddlCompany.SelectedValue.ToString());
        }
        if ((string.IsNullOrEmpty(this.txtCompName.Text) == false)) {
            extraCondition = (extraCondition + " And CO.sCompanyName LIKE @CompName ");
            cmd.Parameters.AddWithValue("@CompName", "%" + this.txtCompName.Text + "%");
        }
        if ((string.IsNullOrEmpty(this.txtip.Text) == false)) {
            extraCondition = (extraCondition + " And LH.[Loginip] = @LoginIp ");
            cmd.Parameters.AddWithValue("@LoginIp", this.txtip.Text);
        }
        string sqry = "SELECT CASE WHEN LH.LogoutTillTime IS NOT NULL THEN CONVERT(BIT,1) ELSE CONVERT(BIT," +
            "0) END AS Display,LH.nID, LH.[Loginip],";
        sqry = (sqry + "LH.[FailedAttemptTimeFirst],LH.[LastFailedAttemptTime],LH.[LogoutTillTime],LH.[" +
            "ResetSessionTime],US.sLoginId, ");
        sqry = (sqry + "US.sUserFirstName,US.nUserId,CO.sCompanyName,  CO.sCompanyId + \'(\'+ CD.CompanyT" +
            "ype + \')\' AS compId_comptype ");
        sqry = (sqry + ("FROM tblFailedLoginCount LH INNER JOIN tblUsers US ON LH.nUserId=US.nUserId INNER " +
            "JOIN tblCompany CO "));
        sqry = (sqry + ("ON US.uCompID=CO.uCompID INNER JOIN vwCompanydetailSaaS CD ON CD.CompID=CO.uCompID " +
            "WHERE LH.[LogoutTillTime] IS NOT NULL "));
        sqry = (sqry + extraCondition);
        System.Data.DataTable dt = new System.Data.DataTable();
        cmd.CommandText = sqry;
        // Uses the LINQ context's connection; SqlDataAdapter.Fill opens it and closes it again if
        // it was closed.
        cmd.Connection = ((System.Data.SqlClient.SqlConnection)(this.DCDC.Connection));
        System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
        da.Fill(dt);
        try {
            dv = dt.DefaultView;
            this.rptOscarNominees.DataSource = dt;
            this.rptOscarNominees.DataBind();
            // The DataView is stored for the paging and sorting handlers.
            this.Session["dv"] = dv;
        }
        catch (System.Exception) {
        }
    }
}
