/*
 * Shows the company's pre-child elements as a checkbox tree and saves the ticked ones as
 * parent-child exemptions for the current company, client, year and consolidation setting.
 * BindTree builds the tree once, on first load, from rows linked by nPid. btnApply_Click deletes
 * the stored selection and saves the ids collected by GetTopCheckedValues. btnReset_Click reloads
 * the page so the tree is rebuilt from the database.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Forms_frmDalsanexPreChildExe : System.Web.UI.Page
{
    #region "Controls"

    protected Label lblHeading;
    protected Label ltMessage;
    protected TreeView treeview1;
    protected Button btnApply;
    protected Button btnReset;
    protected Button btnCancel;
    protected HtmlTable tbUpper;

    #endregion

    #region "Local Variable"

    /// <summary>
    /// Parameter table for the tree-loading procedure, cleared before each use.
    /// </summary>
    Hashtable hstParameters = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        if (!IsPostBack)
        {
            // The tree is built only on first load; postbacks rely on the TreeView's own posted
            // state for nodes and checkmarks.
            BindTree();
        }    
    }

    protected void btnApply_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }


        string[] selectedIds;
        // Collects one '@'-terminated id per topmost checked node, e.g. "12@37@".
        string Ids = GetTopCheckedValues(treeview1.Nodes);
        clsPreChildExe objclsPrechild = new clsPreChildExe();
        // The delete always runs before the save. Applying with nothing ticked therefore clears
        // every saved entry for this company, client, year and consolidation flag. Client id and
        // the consolidation flag must fit in Int16, or Convert.ToInt16 throws.
        objclsPrechild.DeletePreChildDetail(new Guid(Session["CompId"].ToString()), Convert.ToInt16(Session["ClientId"].ToString()), Session["FinYear"].ToString(), Convert.ToInt16(Session["IsConsolidated"].ToString()));
        if (Ids.Length > 0)
        {
            // Drops the trailing '@' so Split yields no empty last entry: "12@37@" gives ["12",
            // "37"].
            Ids = Ids.Substring(0, Ids.Length - 1);
            selectedIds = Ids.Split('@');
            objclsPrechild.SavePreChildDetail(new Guid(Session["CompId"].ToString()), Convert.ToInt16(Session["ClientId"].ToString()), Session["FinYear"].ToString(), Convert.ToInt16(Session["IsConsolidated"].ToString()), selectedIds, 1, Convert.ToInt32(Session["Userid"].ToString()));
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Parent-child Exempted Detail Save successfully !');", true);

        }

    }
    /// <summary>
    /// Walks the tree depth-first. A checked node contributes its own value and its children are
    /// not visited; an unchecked node defers to its children. For a checked root A with a checked
    /// child B, plus an unchecked root C with a checked child D, the result is "A@D@".
    /// </summary>
    private string GetTopCheckedValues(TreeNodeCollection nodes)
    {
        string result = string.Empty;
        foreach (TreeNode node in nodes)
        {
            if (node.Checked)
                result += node.Value.Trim() + "@";
            else
                result += GetTopCheckedValues(node.ChildNodes);
        }
        return result;
    }
    /// <summary>
    /// Reads all elements in one call. Rows whose nPid is "0" become roots, and getChildMenu hangs
    /// the rest beneath them.
    /// </summary>
    private void BindTree()
    {
        DataSet ds = new DataSet();
        hstParameters.Clear();
        hstParameters.Add("Action", "GetPreChildElements");
        hstParameters.Add("ClientId", Session["ClientId"].ToString());
        hstParameters.Add("CompID", Session["CompId"].ToString());
        hstParameters.Add("FinYear", Session["FinYear"].ToString());
        hstParameters.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

        ds = objMain.GetDataSet("spMCAPreChildExe", CommandType.StoredProcedure, hstParameters);

        // An empty result leaves the tree with no nodes.
        if (ds.Tables[0].Rows.Count == 0)
        {
            return;
        }
        for (int rowIndex = 0; rowIndex < ds.Tables[0].Rows.Count; rowIndex++)
        {
            if (ds.Tables[0].Rows[rowIndex]["nPid"].ToString() == "0")
            {
                TreeNode menu = new TreeNode();
                menu.SelectAction = TreeNodeSelectAction.None;
                menu.Text = ds.Tables[0].Rows[rowIndex]["Label"].ToString();
                menu.Value = ds.Tables[0].Rows[rowIndex]["Id"].ToString();
                // Convert.ToBoolean on a string accepts only "True" or "False" (any case,
                // surrounding spaces allowed); a value such as "1" throws a FormatException.
                menu.Checked = Convert.ToBoolean(ds.Tables[0].Rows[rowIndex]["IsChecked"].ToString());
                menu.ExpandAll();
                treeview1.Nodes.Add(getChildMenu(menu, ds.Tables[0], ds.Tables[0].Rows[rowIndex]["Id"].ToString()));                
            }


        }
    }
    /// <summary>
    /// Attaches every row whose nPid equals menuId as a child, recursing on each child's Id. Every
    /// call scans the whole table, so building the tree costs about rows squared comparisons. The
    /// recursion has no depth limit, so nPid links must not form a cycle.
    /// </summary>
    private TreeNode getChildMenu(TreeNode menu, DataTable dt, string menuId)
    {
        for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
        {
            if (dt.Rows[rowIndex]["nPid"].ToString() == menuId)
            {
                menu.NavigateUrl = "";
                TreeNode childmenu = new TreeNode();
                childmenu.SelectAction = TreeNodeSelectAction.None;
                childmenu.Value = dt.Rows[rowIndex]["Id"].ToString();

                childmenu.Text = dt.Rows[rowIndex]["Label"].ToString();
                childmenu.Checked = Convert.ToBoolean(dt.Rows[rowIndex]["IsChecked"].ToString());
                childmenu.ExpandAll();
                menu.ChildNodes.Add(getChildMenu(childmenu, dt, dt.Rows[rowIndex]["Id"].ToString()));
            }


        }
        return menu;
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL drops the posted tree state, so the next load rebuilds the
        // tree from stored data.
        Response.Redirect(Request.Url.AbsoluteUri,true);
    }
}
