/*
 * Lets the user mark which parent-child elements are exempted for the session's company, client,
 * financial year and consolidation flag. The first load builds a checkbox tree from the flat rows
 * of spMCAPreChildExe. Apply deletes the stored detail for that scope and saves the ids of the
 * topmost checked nodes. Reset reloads the page so the tree is rebuilt from stored state. Both the
 * load and Apply first require CompID, ClientId, FinYear and IsConsolidated in session, and send
 * the user to the default page, client selection or year selection otherwise.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_frmDalsanexPreChildExe : System.Web.UI.Page
{
    Hashtable hstParameters = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company the browser is sent, through the parent frame, to the default page
        // with a session-expired action; the checks run in this order, so the first missing key
        // decides the target.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        else if (!IsPostBack)
            BindTree();
    }

    protected void btnApply_Click(object sender, EventArgs e)
    {
        // The same checks are repeated because the session can expire between the first load and
        // this postback.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        string[] Value;
        // Only the topmost checked node on each path is collected: a checked node's descendants
        // are skipped. Ids are joined with '@' as the separator, e.g. "12@15@".
        string strValue = GetTopCheckedValues(treeview1.Nodes);
        clsPreChildExe ObjClsPre = new clsPreChildExe();
        // The delete runs before the emptiness test, so applying with nothing checked clears all
        // stored exemptions for this scope.
        ObjClsPre.DeletePreChildDetail(new Guid(Session["CompId"].ToString()), Convert.ToInt16(Session["ClientId"].ToString()), Session["FinYear"].ToString(), Convert.ToInt16(Session["IsConsolidated"].ToString()));

        if (strValue.Length > 0)
        {
            // Dropping the trailing '@' keeps Split from yielding an empty last id: "12@15@"
            // becomes ["12", "15"].
            strValue = strValue.Substring(0, strValue.Length - 1);
            Value = strValue.Split('@');
            // Int16 conversions throw for client ids above 32767.
            ObjClsPre.SavePreChildDetail(new Guid(Session["CompId"].ToString()), Convert.ToInt16(Session["ClientId"].ToString()), Session["FinYear"].ToString(), Convert.ToInt16(Session["IsConsolidated"].ToString()), Value, 1, Convert.ToInt32(Session["Userid"].ToString()));
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Parent-child Exempted Detail Save successfully !');", true);
        }
    }
    private string GetTopCheckedValues(TreeNodeCollection nodes)
    {
        string result = string.Empty;
        // Walks depth-first in tree order. Example: unchecked A with checked child B (whose child
        // C is also checked) and unchecked child D with checked child E yields "B@E@".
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
        DataSet Ds = new DataSet();
        hstParameters.Clear();
        hstParameters.Add("Action", "GetPreChildElements");
        hstParameters.Add("ClientId", Session["ClientId"].ToString());
        hstParameters.Add("CompID", Session["CompId"].ToString());
        hstParameters.Add("FinYear", Session["FinYear"].ToString());
        hstParameters.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        Ds = objMain.GetDataSet("spMCAPreChildExe", CommandType.StoredProcedure, hstParameters);
        // An empty result leaves the tree without nodes.
        if (Ds.Tables[0].Rows.Count == 0)
            return;

        for (int i = 0; i <= Ds.Tables[0].Rows.Count - 1; i++)
        {
            if (Ds.Tables[0].Rows[i]["nPid"].ToString() == "0")
            {
                TreeNode rootNode = new TreeNode();
                rootNode.SelectAction = TreeNodeSelectAction.None;
                rootNode.Text = Ds.Tables[0].Rows[i]["Label"].ToString();
                rootNode.Value = Ds.Tables[0].Rows[i]["Id"].ToString();
                // Convert.ToBoolean on the string accepts only "True" or "False" text; other
                // values throw FormatException.
                rootNode.Checked = Convert.ToBoolean(Ds.Tables[0].Rows[i]["IsChecked"].ToString());
                rootNode.ExpandAll();
                treeview1.Nodes.Add(getChildMenu((rootNode), Ds.Tables[0], Ds.Tables[0].Rows[i]["Id"].ToString()));
            }
        }
    }
    private TreeNode getChildMenu(TreeNode m, DataTable dt, string menuId)
    {
        // Every row is scanned for each node, matching nPid to menuId as strings; the parent links
        // must form a tree, since a cycle would recurse without end.
        for (int i = 0; i <= dt.Rows.Count - 1; i++)
        {
            if (dt.Rows[i]["nPid"].ToString() == menuId)
            {
                m.NavigateUrl = "";
                TreeNode childNode = new TreeNode();
                childNode.SelectAction = TreeNodeSelectAction.None;
                childNode.Value = dt.Rows[i]["Id"].ToString();
                childNode.Text = dt.Rows[i]["Label"].ToString();
                childNode.Checked = Convert.ToBoolean(dt.Rows[i]["IsChecked"].ToString());
                childNode.ExpandAll();
                m.ChildNodes.Add(getChildMenu(childNode, dt, dt.Rows[i]["Id"].ToString()));
            }
        }
        return m;
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // A full GET to the same URL drops unsaved checkbox changes and rebuilds the tree from the
        // stored state.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
