/*
 * Lets a user tick parent-child elements to exempt for the session's company, client, financial
 * year and consolidation flag. On first load BindTree fetches the element rows from a stored
 * procedure and builds a checkbox tree from their Id and nPid links, with each tick taken from
 * IsChecked. Apply deletes the saved exemptions for that same session key, then saves the Ids of
 * the highest ticked node on each branch. Both Page_Load and Apply check the session values in a
 * fixed order and leave the page if one is missing.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Forms_frmDalsanexPreChildExe : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblHeading;
    protected Label ltMessage;
    protected TreeView treeview1;
    protected Button btnApply;
    protected Button btnReset;
    protected Button btnCancel;
    protected HtmlTable tbUpper;

    /// <summary>
    /// BindTree clears this table before filling it, so keys from an earlier call don't linger.
    /// </summary>
    Hashtable hstParameters = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();   
    protected void Page_Load(object sender, EventArgs e)
    {
        // The company check comes first: when it is missing, the browser is sent to the default
        // page by script. The later checks redirect to the client and year selection pages
        // instead.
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
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        // The tree is built only on the first request. On postback the nodes and their ticks come
        // back from view state, so calling BindTree again would add the rows a second time.
        if (!IsPostBack)
        {
            BindTree();
        }
    }
    protected void btnApply_Click(object sender, EventArgs e)
    {

        // The session is checked again because it may have expired between the page load and the
        // click.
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
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        string[] spPreChild;
        // A ticked node contributes only its own Id, and its children are not examined.
        string sbAddRec = GetTopCheckedValues(treeview1.Nodes);


        clsPreChildExe objPrechildExe = new clsPreChildExe();

        // Existing rows are deleted before any save, so Apply replaces the stored set. With
        // nothing ticked, the set is simply cleared and no alert is shown.
        objPrechildExe.DeletePreChildDetail(new Guid(Session["CompId"].ToString()), Convert.ToInt16(Session["ClientId"].ToString()), Session["FinYear"].ToString(), Convert.ToInt16(Session["IsConsolidated"].ToString()));

        if (sbAddRec.Length > 0)
        {


            // Drops the trailing "@" that follows every Id, so Split gives no empty last item:
            // "A@D@" becomes "A@D" and splits into ["A","D"].
            sbAddRec = sbAddRec.Substring(0, sbAddRec.Length - 1);
            spPreChild = sbAddRec.Split('@');
            objPrechildExe.SavePreChildDetail(new Guid(Session["CompId"].ToString()), Convert.ToInt16(Session["ClientId"].ToString()), Session["FinYear"].ToString(), Convert.ToInt16(Session["IsConsolidated"].ToString()), spPreChild, 1, Convert.ToInt32(Session["Userid"].ToString()));

            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Parent-child Exempted Detail Save successfully !');", true);
        }
    }


    

    /// <summary>
    /// Walks the tree depth-first in display order. Example: A ticked with child B ticked, and C
    /// unticked with child D ticked, gives "A@D@"; B is left out because A already covers its
    /// branch.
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
    private void BindTree()
    {
        DataSet dsPrevList = new DataSet();
        hstParameters.Clear();
        hstParameters.Add("Action", "GetPreChildElements");
        hstParameters.Add("ClientId", Session["ClientId"].ToString());
        hstParameters.Add("CompID", Session["CompId"].ToString());
        hstParameters.Add("FinYear", Session["FinYear"].ToString());
        hstParameters.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

        dsPrevList = objMain.GetDataSet("spMCAPreChildExe", CommandType.StoredProcedure, hstParameters);

        //Check for number of rows in dataset
        if (dsPrevList.Tables[0].Rows.Count == 0) return;

        //first build the menu nodes based on menuId of the root node
        for (int intprev = 0; intprev < dsPrevList.Tables[0].Rows.Count; intprev++)
        {
            // Rows whose nPid is "0" are roots; getChildMenu fills in each one before it is added
            // to the tree.
            if (dsPrevList.Tables[0].Rows[intprev]["nPid"].ToString() == "0")
            {
                TreeNode m = new TreeNode();
                m.SelectAction = TreeNodeSelectAction.None;
                m.Text = dsPrevList.Tables[0].Rows[intprev]["Label"].ToString();
                m.Value = dsPrevList.Tables[0].Rows[intprev]["Id"].ToString();
                // IsChecked must read as "True" or "False" text, because Convert.ToBoolean throws
                // on any other string.
                m.Checked = Convert.ToBoolean(dsPrevList.Tables[0].Rows[intprev]["IsChecked"].ToString());
                m.ExpandAll();
                //get child for the nodes created
                treeview1.Nodes.Add(getChildMenu(m, dsPrevList.Tables[0], dsPrevList.Tables[0].Rows[intprev]["Id"].ToString()));
            }
        }

    }
    //create the child for the passed node
    private TreeNode getChildMenu(TreeNode m, DataTable dt, String menuId)
    {
        // Each call rescans every row for children of menuId and recurses into each match. So a
        // row with Id 5 gathers all rows whose nPid is "5", and their descendants below them.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (dt.Rows[i]["nPid"].ToString() == menuId)
            {
                m.NavigateUrl = "";
                TreeNode node = new TreeNode();
                node.SelectAction = TreeNodeSelectAction.None;
                node.Value = dt.Rows[i]["Id"].ToString();
                node.Text = dt.Rows[i]["Label"].ToString();
                node.Checked = Convert.ToBoolean(dt.Rows[i]["IsChecked"].ToString());
                node.ExpandAll();
                m.ChildNodes.Add(getChildMenu(node, dt, dt.Rows[i]["Id"].ToString()));
            }
        }
        return m;
    }


    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL makes a fresh GET, so IsPostBack is false and the tree is
        // rebuilt from the saved data, dropping any unsaved ticks.
        Response.Redirect(Request.Url.AbsoluteUri, true); 
    }
}
