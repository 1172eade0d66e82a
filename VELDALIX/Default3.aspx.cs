/*
 * Builds a form whose table cell receives one dynamically loaded, required integer text control on
 * every load. It also holds a recursive helper that flattens a menu table into leaf entries
 * labelled with their full menu path.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Default3 : System.Web.UI.Page
{
    int icount;
    protected ScriptManager D;
    protected HtmlTableCell tb;
    protected HtmlTableRow tr;
    protected Button btnSave;
    protected Button btncancel;
    protected CONTROLS_GALNELIOText GALNELIOText1;
    protected CONTROLS_GALNELIOText GALNELIOText2;
    protected CONTROLS_GALNELIOText GALNELIOText3;
    protected CONTROLS_GALNELIOText GALNELIOText4;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected void bindcontr()
    {
        // Dynamic controls are not kept across postbacks, so Page_Load recreates this one on each
        // request with the same ID so its posted value binds back to it.
        CONTROLS_GALNELIOText textControl = (CONTROLS_GALNELIOText)Page.LoadControl("Controls/GALNELIOText.ascx");
        textControl.ID = "GALNELIO_P_111";

        textControl.Text = "";
        textControl.Type = GALNELIOValidationDataType.Integer;
        textControl.Enabled = true;
        textControl.ReadOnly = false;
        // Required is set just above, so the block below always runs, putting the validator in the
        // "save" group with its callout at top right.
        textControl.Required = true;
        if (textControl.Required == true)
        {
            textControl.ValidationGroup = "save";
            textControl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.TopRight;
        }
        tb.Controls.Add(textControl);
    }
    #region Page_Methods
    protected void Page_Load(object sender, EventArgs e)
    {
        bindcontr();
    }
    #endregion

    #region OtherMethods
    /// <summary>
    /// Recursive Method to get the Child Menus
    /// </summary>
    /// <param name="dtMain"></param>
    /// <param name="dtFav"></param>
    /// <param name="menuId"></param>
    /// <param name="menuName"></param>
    protected void getChildMenu(DataTable dtMain,DataTable dtFav,string menuId,string menuName)
    {
        // Every call scans all rows of dtMain, and dtFav must already have nMenuID and sMenuName
        // columns.
        for (int i = 0; i < dtMain.Rows.Count; i++)
        {
            if (dtMain.Rows[i]["nParentId"].ToString() == menuId)
            {
                // A row with a URL is a leaf and gets a favourite row; a row without one is a
                // submenu and is searched under its own id. Example: from "Reports", child "Sales"
                // with no URL and grandchild "Daily" with a URL adds "Reports>>Sales>>Daily".
                if (!string.IsNullOrEmpty(dtMain.Rows[i]["sUrlPath"].ToString()))
                {
                    DataRow dr = dtFav.NewRow();
                    dr["nMenuID"] = dtMain.Rows[i]["nMenuID"];
                    dr["sMenuName"] = menuName + ">>" + dtMain.Rows[i]["sMenuName"];
                    dtFav.Rows.Add(dr);
                }
                else
                {
                    // Parent links must not loop back on themselves, or this recursion never ends.
                    getChildMenu(dtMain, dtFav, dtMain.Rows[i]["nMenuID"].ToString(), menuName + ">>" + dtMain.Rows[i]["sMenuName"].ToString());
                }

            }
        }
    }
    #endregion

    #region Events
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

    }
    protected void btncancel_Click(object sender, EventArgs e)
    {


    }
    protected void btnSave_Click(object sender, EventArgs e)
    {

    }
    #endregion

}
