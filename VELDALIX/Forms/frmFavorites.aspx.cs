// The first commit holds only this page's markup (the master page's Favorites link opens it); its handlers are
// written here: a favourite is one of the menu rows the user has (tblFavorites, which spMenu reads for the master's
// Favorites), picked by module (a menu group), link (a page of it) and schedule (that page's menu row).
using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;

public partial class forms_frmfavorites : System.Web.UI.Page
{
    /// <summary>
    /// Every stored-procedure call on this page goes through this one instance.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on first load; later postbacks rely on view state to keep the grid and lists.
        if (!IsPostBack)
        {
            BindGrid();
            FillLists(null, null);
        }
    }

    void BindGrid()
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "GetList");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nUserId", Session["UserID"].ToString());
        DataTable dt = objMain.GetDataTable("spFavorites", CommandType.StoredProcedure, hst);
        grdFavorites.DataSource = dt;
        grdFavorites.DataBind();
        // The grid panel is hidden when the user has no favourites.
        pnlGrid.Visible = dt.Rows.Count > 0;
    }

    /// <summary>The menu rows the user has: the first result set of the procedure the master page fills its menu from.</summary>
    DataTable MenuRows()
    {
        // With no session values, the taxonomy defaults to CI and the year to the default
        // financial year.
        string sTaxonomy = Session["Taxonomy"] == null ? "CI" : Session["Taxonomy"].ToString();
        string sFinYear = Session["FinYear"] == null ? clsVersion.GetDefaultFinYear() : Session["FinYear"].ToString();
        // The year test reads the first four characters, so "2015-16" gives 2015, which is at
        // least 2014.
        bool bNew = Convert.ToString(Session["TaxonomyType"]) == "New", b2014 = Convert.ToInt32(sFinYear.Substring(0, 4)) >= 2014;
        Hashtable hst = new Hashtable();
        hst.Add("Action", sTaxonomy == "CA" ? "GetMenuBindCA" : "GetMenuBindNew");
        hst.Add("nClientId", Session["ClientId"] == null ? "-1" : Session["ClientId"].ToString());
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nUserId", Session["UserID"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"] == null ? "-1" : Session["IsConsolidated"].ToString());
        hst.Add("sFinYear", sFinYear);
        hst.Add("ApplyedIn", clsVersion.IsSAAS() ? "S" : "C");
        // CA uses the 1415 procedure when the type is New or the year is 2014 or later. Other
        // taxonomies need both, so CI, New, 2013 uses spMenu.
        bool b1415 = sTaxonomy == "CA" ? (bNew || b2014) : (bNew && b2014);
        return objMain.GetDataSet(b1415 ? "spMenu1415" : "spMenu", CommandType.StoredProcedure, hst).Tables[0];
    }

    static string PageOf(DataRow dr)
    {
        // Cutting the query string lets menu rows that differ only by query share one link.
        return dr["sUrlPath"].ToString().Split('?')[0];
    }

    /// <summary>Fills the modules, and the links and schedules of the module and link given (null: none chosen).</summary>
    void FillLists(string sModule, string sLink)
    {
        DataTable dt = MenuRows();
        rdbModule.Items.Clear();
        ddllink.Items.Clear();
        ddllink.Items.Add(new ListItem("Select Link", ""));
        ddchedule.Items.Clear();
        ddchedule.Items.Add("Select Schedule");
        // Rows with parent 0 are modules. A module is listed only if it has a displayed child with
        // a URL.
        foreach (DataRow dr in dt.Select("nParentId = 0"))
        {
            DataRow[] rows = dt.Select("nParentId = " + dr["nMenuID"] + " AND DisplayMode = 'True' AND sUrlPath <> ''", "nMenuID");
            if (rows.Length == 0)
            {
                continue;
            }
            rdbModule.Items.Add(new ListItem(dr["sMenuName"].ToString(), dr["nMenuID"].ToString()));
            // Links and schedules are filled only for the chosen module.
            if (dr["nMenuID"].ToString() != sModule)
            {
                continue;
            }
            foreach (DataRow r in rows)
            {
                // A page is listed once, even when several menu rows open it.
                if (ddllink.Items.FindByValue(PageOf(r)) == null)
                {
                    ddllink.Items.Add(new ListItem(PageOf(r).Replace("~/Forms/", ""), PageOf(r)));
                }
                // Schedules are the module's menu rows whose page equals the chosen link.
                if (PageOf(r) == sLink)
                {
                    ddchedule.Items.Add(new ListItem(r["sMenuName"].ToString(), r["nMenuID"].ToString()));
                }
            }
        }
        // The items were just cleared and rebuilt, so the selections have to be set again.
        if (sModule != null)
        {
            rdbModule.SelectedValue = sModule;
        }
        if (sLink != null)
        {
            ddllink.SelectedValue = sLink;
        }
    }

    void ShowPanel(bool bEdit)
    {
        msglbl.Text = "";
        pntran.Visible = true;
        // bEdit shows Update in place of Save.
        btnsave.Visible = !bEdit;
        btnedit.Visible = bEdit;
        btncancel.Visible = true;
    }

    protected void imgAdd_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        FillLists(null, null);
        ShowPanel(false);
    }

    protected void rdbModule_SelectIndexChanged(object sender, EventArgs e)
    {
        FillLists(rdbModule.SelectedValue, null);
    }

    protected void ddllink_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillLists(rdbModule.SelectedValue, ddllink.SelectedValue);
    }

    protected void grdFavorites_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        grdFavorites.PageIndex = e.NewPageIndex;
        BindGrid();
    }

    protected void grdFavorites_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView dv = (DataRowView)e.Row.DataItem;
            ((LinkButton)e.Row.FindControl("lnkedit")).CommandArgument = dv["nId"] + "," + dv["nMenuID"];
        }
    }

    /// <summary>grdFavorites' Edit: the favourite's module, link and schedule chosen again.</summary>
    protected void lnkedit_Click(object sender, EventArgs e)
    {
        string[] sArg = ((LinkButton)sender).CommandArgument.Split(',');
        // Save sends this id with the Update action.
        ViewState["nId"] = sArg[0];
        DataTable dt = MenuRows();
        DataRow[] rows = dt.Select("nMenuID = " + sArg[1]);
        // The module is the menu row's parent and the link is its page. If that row is no longer
        // in the user's menu, both lists are left unselected.
        FillLists(rows.Length == 0 ? null : rows[0]["nParentId"].ToString(), rows.Length == 0 ? null : PageOf(rows[0]));
        if (ddchedule.Items.FindByValue(sArg[1]) != null)
        {
            ddchedule.SelectedValue = sArg[1];
        }
        ShowPanel(true);
    }

    void Save(string sAction)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", sAction);
        // "0" is sent while no favourite has been opened for edit.
        hst.Add("nId", ViewState["nId"] == null ? "0" : ViewState["nId"].ToString());
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nUserId", Session["UserID"].ToString());
        // The stored favourite is the chosen schedule's menu row.
        hst.Add("nMenuID", ddchedule.SelectedValue);
        objMain.ExecuteNonQuery("spFavorites", CommandType.StoredProcedure, hst);
        pntran.Visible = false;
        BindGrid();
    }

    protected void btnsave_Click(object sender, EventArgs e)
    {
        // Returns without saving while any validator on the page fails.
        if (!Page.IsValid)
        {
            return;
        }
        Save("Insert");
        msglbl.Text = "Record saved successfully";
    }

    protected void btnedit_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
        {
            return;
        }
        Save("Update");
        msglbl.Text = "Record updated successfully";
    }

    protected void btncancel_Click(object sender, EventArgs e)
    {
        msglbl.Text = "";
        // Cancel hides the panel without saving anything.
        pntran.Visible = false;
    }
}
