/*
 * Adds one required integer text control, loaded from a user control, to the container tb on every
 * load. getChildMenu separately walks a parent-child menu table and collects its leaf entries with
 * breadcrumb names.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;

public partial class Default3 : System.Web.UI.Page
{
    int icount = 0;
    /// <summary>
    /// The control is rebuilt on every request, postbacks included, with the same fixed ID, so
    /// ASP.NET can match posted values and view state back to it.
    /// </summary>
    protected void bindcontr()
    {
        CONTROLS_GALNELIOText txt = (CONTROLS_GALNELIOText)Page.LoadControl("Controls/GALNELIOText.ascx");
        txt.ID = "GALNELIO_P_111";
        txt.Text = "";
        txt.Type = GALNELIOValidationDataType.Integer;
        txt.Enabled = true;
        txt.ReadOnly = false;
        txt.Required = true;
        // Only a required field joins the "save" validation group, so it is checked by that group
        // and shows its callout at the top right.
        if (txt.Required)
        {
            txt.ValidationGroup="save";
            txt.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.TopRight;
        }
        tb.Controls.Add(txt);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        bindcontr();
        
    } 
    /// <summary>
    /// Recursively collects the descendants of menuId into dtFav, comparing parent IDs as strings.
    /// A child with a non-empty sUrlPath is added as a leaf; a child without one is searched as a
    /// submenu with its name appended. Example: "Reports", then a child "Sales" with no URL, then a
    /// grandchild "Daily" with a URL gives "Reports&gt;&gt;Sales&gt;&gt;Daily".
    /// </summary>
    protected void getChildMenu(DataTable dtMain, DataTable dtFav, string menuId, string menuName)
    {
        for (int i = 0; i < dtMain.Rows.Count; i++)
        {
            if (dtMain.Rows[i]["nParentId"].ToString() == menuId)
            {
                if (!string.IsNullOrEmpty(dtMain.Rows[i]["sUrlPath"].ToString()))
                {
                    DataRow dr = dtFav.NewRow();
                    dr["nMenuID"] = dtMain.Rows[i]["nMenuID"];
                    dr["sMenuName"] = menuName + ">>" + dtMain.Rows[i]["sMenuName"];
                    dtFav.Rows.Add(dr);
                }
                else
                    getChildMenu(dtMain, dtFav, dtMain.Rows[i]["nMenuID"].ToString(), menuName + ">>" + dtMain.Rows[i]["sMenuName"].ToString());
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

    }
    protected void btncancel_Click(object sender, EventArgs e)
    {

    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        
    }
}
