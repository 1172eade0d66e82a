/*
 * Builds ASP.NET Menu controls from flat menu rows returned by stored procedures, where each row
 * names its parent through nParentId and top-level rows carry "0". fillmenu and fillmenu1415 run
 * the same steps against spMenu and spMenu1415, set URLs, targets and enabled state, hand each top
 * item to getChildMenu for its subtree and bind the favorites repeater from the second result
 * table. fillAdminMenu does the same for spAdminMenu through getAdminChildMenu, with only names
 * and URLs. Each fill method clears the menu first, so calling it again replaces the items.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;

public class clsMenu
{
    #region "-- Classlevel variables --"
    /// <summary>
    /// Parameter table reused by fillmenu and fillmenu1415; each clears it first, since
    /// Hashtable.Add throws on a key left over from an earlier call.
    /// </summary>
    System.Collections.Hashtable hstParameters = new System.Collections.Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    #endregion
# region GLOBAL MENU
    /// <summary>
    /// Description:  This method is used to fill menu depending on parent id, building child items recursively.
    /// </summary>
    /// <param name="MenueGalveVia">Menu to bind.</param>
    /// <param name="rptFavorites">Repeater to bind favorites.</param>
    public void fillmenu(System.Web.UI.WebControls.Menu MenueGalveVia,System.Web.UI.WebControls.Repeater rptFavorites, string ClientId, string CompID, string UserId, string IsConsolidated, string sFinYear,string Taxonomy)
    {
        MenueGalveVia.Items.Clear();
        DataSet dsGetMenu = new DataSet();
        hstParameters.Clear();
        // Only the exact text "CA" selects the CA menu action; any other value, including null,
        // selects GetMenuBindNew.
        if (Taxonomy == "CA")
        {
            hstParameters.Add("Action", "GetMenuBindCA");
        }
        else
        {
            hstParameters.Add("Action", "GetMenuBindNew");
        }       
       
        hstParameters.Add("nClientId", ClientId);
        hstParameters.Add("uCompID", CompID);
        hstParameters.Add("nUserId", UserId);
        hstParameters.Add("nIsConsolidate", IsConsolidated);
        hstParameters.Add("sFinYear", sFinYear);
        // ApplyedIn is "S" when clsVersion.IsSAAS() returns true and "C" otherwise.
        hstParameters.Add("ApplyedIn", (clsVersion.IsSAAS()) ? "S" : "C");

        dsGetMenu = objMain.GetDataSet("spMenu", CommandType.StoredProcedure, hstParameters);

        // With no menu rows the method returns before binding, so the menu stays empty after the
        // clear above and the favorites repeater keeps its earlier data.
        if (dsGetMenu.Tables[0].Rows.Count == 0)
        {
            return;
        }
        for (int i = 0; i < dsGetMenu.Tables[0].Rows.Count; i++)
        {
            // Only rows whose parent id text is "0" become top items; the rest are reached through
            // the recursion in getChildMenu.
            if (dsGetMenu.Tables[0].Rows[i]["nParentId"].ToString() == "0")
            {
                MenuItem topItem = new MenuItem();
                topItem.Value = dsGetMenu.Tables[0].Rows[i]["sMenuName"].ToString();
                // A top item with an empty URL gets "#" and no Target; getChildMenu also replaces
                // the URL with "#" once the item has a child to show.
                if (!string.IsNullOrEmpty(dsGetMenu.Tables[0].Rows[i]["sUrlPath"].ToString()))
                {
                    topItem.NavigateUrl = dsGetMenu.Tables[0].Rows[i]["sUrlPath"].ToString();
                    topItem.Target = dsGetMenu.Tables[0].Rows[i]["DisplayTarget"].ToString();
                }
                else
                {
                    topItem.NavigateUrl = "#";
                }
                // DisplayMode must be text Convert.ToBoolean accepts, such as "True" or "False";
                // anything else throws, and no handler in this method catches it.
                topItem.Enabled = Convert.ToBoolean(dsGetMenu.Tables[0].Rows[i]["DisplayMode"].ToString());                
                MenueGalveVia.Items.Add(getChildMenu(topItem, dsGetMenu.Tables[0], dsGetMenu.Tables[0].Rows[i]["nMenuID"].ToString()));
            }
        }

        // The procedure must return a second table, which feeds the favorites repeater.
        rptFavorites.DataSource = dsGetMenu.Tables[1];
        rptFavorites.DataBind();
    }

    /// <summary>
    /// Same steps as fillmenu, differing only in calling spMenu1415 instead of spMenu.
    /// </summary>
    public void fillmenu1415(System.Web.UI.WebControls.Menu MenueGalveVia, System.Web.UI.WebControls.Repeater rptFavorites, string ClientId, string CompID, string UserId, string IsConsolidated, string sFinYear, string Taxonomy)
    {
        MenueGalveVia.Items.Clear();
        DataSet dsGetMenu = new DataSet();
        hstParameters.Clear();
        if (Taxonomy == "CA")
        {
            hstParameters.Add("Action", "GetMenuBindCA");
        }
        else
        {
            hstParameters.Add("Action", "GetMenuBindNew");
        }

        hstParameters.Add("nClientId", ClientId);
        hstParameters.Add("uCompID", CompID);
        hstParameters.Add("nUserId", UserId);
        hstParameters.Add("nIsConsolidate", IsConsolidated);
        hstParameters.Add("sFinYear", sFinYear);
        hstParameters.Add("ApplyedIn", (clsVersion.IsSAAS()) ? "S" : "C");

        dsGetMenu = objMain.GetDataSet("spMenu1415", CommandType.StoredProcedure, hstParameters);

        if (dsGetMenu.Tables[0].Rows.Count == 0)
        {
            return;
        }
        for (int i = 0; i < dsGetMenu.Tables[0].Rows.Count; i++)
        {
            if (dsGetMenu.Tables[0].Rows[i]["nParentId"].ToString() == "0")
            {
                MenuItem topItem = new MenuItem();
                topItem.Value = dsGetMenu.Tables[0].Rows[i]["sMenuName"].ToString();
                if (!string.IsNullOrEmpty(dsGetMenu.Tables[0].Rows[i]["sUrlPath"].ToString()))
                {
                    topItem.NavigateUrl = dsGetMenu.Tables[0].Rows[i]["sUrlPath"].ToString();
                    topItem.Target = dsGetMenu.Tables[0].Rows[i]["DisplayTarget"].ToString();
                }
                else
                {
                    topItem.NavigateUrl = "#";
                }
                topItem.Enabled = Convert.ToBoolean(dsGetMenu.Tables[0].Rows[i]["DisplayMode"].ToString());
                MenueGalveVia.Items.Add(getChildMenu(topItem, dsGetMenu.Tables[0], dsGetMenu.Tables[0].Rows[i]["nMenuID"].ToString()));
            }
        }

        rptFavorites.DataSource = dsGetMenu.Tables[1];
        rptFavorites.DataBind();
    }

    /// <summary>
    /// This method is used to get childs of the strMenuId menu id recursivly.
    /// </summary>
    /// <param name="m">to update current menu node</param>
    /// <param name="dt">resultset containing menus</param>
    /// <param name="menuId">menu id for which child should be returned</param>
    /// <returns></returns>
    private MenuItem getChildMenu(MenuItem m, DataTable dt, string menuId)
    {
        // Every call scans the whole table for rows whose parent is menuId, so children keep the
        // row order of the result set; the parent links must form no cycle, or the recursion never
        // ends.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (dt.Rows[i]["nParentId"].ToString() == menuId)
            {
                // In the workflow mode four named items are left out together with their whole
                // subtrees, and a parent whose only children are left out keeps its own URL.
                if(clsIMS2SD.isSDWorkFlow)
                {
                    string menuText = dt.Rows[i]["sMenuName"].ToString();
                    if(menuText != "Change Password" && menuText != "Manage Users" && menuText != "Manage Groups" && menuText != "Manage Administrator")
                    {
                        // A parent with a shown child is given "#", so only leaf items navigate.
                        m.NavigateUrl = "#";
                        MenuItem childItem = new MenuItem();
                        childItem.Target = dt.Rows[i]["DisplayTarget"].ToString();
                        childItem.Text = menuText;
                        childItem.NavigateUrl = dt.Rows[i]["sUrlPath"].ToString();
                        childItem.Enabled = Convert.ToBoolean(dt.Rows[i]["DisplayMode"].ToString());
                        // The child is filled with its own children before being attached, which
                        // builds the tree depth first.
                        m.ChildItems.Add(getChildMenu(childItem, dt, dt.Rows[i]["nMenuID"].ToString()));
                    }
                }
                else
                {
                    m.NavigateUrl = "#";
                    MenuItem childItem = new MenuItem();
                    childItem.Target = dt.Rows[i]["DisplayTarget"].ToString();
                    childItem.Text = dt.Rows[i]["sMenuName"].ToString();
                    childItem.NavigateUrl = dt.Rows[i]["sUrlPath"].ToString();
                    childItem.Enabled = Convert.ToBoolean(dt.Rows[i]["DisplayMode"].ToString());
                    m.ChildItems.Add(getChildMenu(childItem, dt, dt.Rows[i]["nMenuID"].ToString()));
                }
            }
        }
        return m;
    }
#endregion

    /// <summary>
    /// Description:  This method is used to fill the admin menu depending on parent id, building child items recursively.
    /// </summary>
    /// <param name="MenueGalveVia">Menu to bind.</param>
    /// <param name="nUserId">User whose admin menu is loaded.</param>
    public void fillAdminMenu(System.Web.UI.WebControls.Menu MenueGalveVia, string nUserId)
    {
        // Unlike the main menu, items here carry no Target or enabled state, an empty URL is kept
        // as it is, and no favorites are bound.
        MenueGalveVia.Items.Clear();
        DataSet dsGetMenu = new DataSet();
        // A local parameter table is used, so this method leaves the shared hstParameters
        // untouched.
        System.Collections.Hashtable hshParameters = new System.Collections.Hashtable();
        hshParameters.Add("Action", "GetMenu");
        hshParameters.Add("nUserId", nUserId);

        dsGetMenu = objMain.GetDataSet("spAdminMenu", CommandType.StoredProcedure, hshParameters);
        if (dsGetMenu.Tables[0].Rows.Count == 0)
        {
            return;
        }

        for (int i = 0; i < dsGetMenu.Tables[0].Rows.Count; i++)
        {
            if (dsGetMenu.Tables[0].Rows[i]["nParentId"].ToString() == "0")
            {
                MenuItem topItem = new MenuItem();
                topItem.Value = dsGetMenu.Tables[0].Rows[i]["sMenuName"].ToString();
                topItem.NavigateUrl = dsGetMenu.Tables[0].Rows[i]["sUrlPath"].ToString();
                MenueGalveVia.Items.Add(getAdminChildMenu(topItem, dsGetMenu.Tables[0], dsGetMenu.Tables[0].Rows[i]["nMenuID"].ToString()));
            }
        }
    }

    /// <summary>
    /// This method is used to get childs of the strMenuId menu id recursivly.
    /// </summary>
    /// <param name="m">to update current menu node</param>
    /// <param name="dt">resultset containing menus</param>
    /// <param name="menuId">menu id for which child should be returned</param>
    /// <returns></returns>
    private MenuItem getAdminChildMenu(MenuItem m, DataTable dt, string menuId)
    {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (dt.Rows[i]["nParentId"].ToString() == menuId)
            {
                // A parent with children gets an empty URL rather than "#"; children are found by
                // scanning every row, as in getChildMenu.
                m.NavigateUrl = "";
                MenuItem childItem = new MenuItem();
                childItem.Text = dt.Rows[i]["sMenuName"].ToString();
                childItem.NavigateUrl = dt.Rows[i]["sUrlPath"].ToString();
                m.ChildItems.Add(getAdminChildMenu(childItem, dt, dt.Rows[i]["nMenuID"].ToString()));
            }
        }
        return m;
    }
}
