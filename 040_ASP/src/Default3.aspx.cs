/*
 * Default3 page logic: on each load, it creates one more required text user control from
 * Controls/GALNELIOText.ascx and adds it to the "tb" table cell, in the "save" validation group.
 * It also offers a recursive helper that flattens a menu table into "parent>>child" paths for
 * entries that have a URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data.SqlClient;
public class Default3 : System.Web.UI.Page
{
    private int icount = 0;
    protected System.Web.UI.ScriptManager D;
    protected System.Web.UI.HtmlControls.HtmlTableCell tb;
    protected System.Web.UI.HtmlControls.HtmlTableRow tr;
    protected System.Web.UI.WebControls.Button btnSave;
    protected System.Web.UI.WebControls.Button btncancel;
    protected ASP.controls_kdktext_ascx GALNELIOText1;
    protected ASP.controls_kdktext_ascx GALNELIOText2;
    protected ASP.controls_kdktext_ascx GALNELIOText3;
    protected ASP.controls_kdktext_ascx GALNELIOText4;
    protected System.Web.UI.WebControls.ImageButton ImageButton1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Runs on every request, postbacks included, so the dynamic control is recreated each time and
    /// can take part in validation when btnSave posts back.
    /// </summary>
    protected void bindcontr()
    {
        CONTROLS_GALNELIOText TX;
        TX = (CONTROLS_GALNELIOText)Page.LoadControl("Controls/GALNELIOText.ascx");
        TX.ID = "GALNELIO_P_111";
        TX.Text = "";
        TX.Type = GALNELIOValidationDataType.Text;
        TX.Enabled = true;
        TX.ReadOnly = false;
        TX.Required = true;
        // Required was set just above, so this branch runs and puts the control in group "save"
        // with a top-right callout.
        if (TX.Required)
        {
            TX.ValidationGroup = "save";
            TX.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.TopRight;
        }
        tb.Controls.Add(TX);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        bindcontr();
    }
    /// <summary>
    /// Walks dtMain rows whose nParentId string equals menuId and builds paths. A row with a URL
    /// adds a dtFav row with its nMenuID and path. A row without one is descended into with its own
    /// nMenuID. For example, "Reports" to "Sales" with no URL, then to "Monthly" with a URL, gives
    /// "Reports&gt;&gt;Sales&gt;&gt;Monthly".
    /// </summary>
    protected void getChildMenu(DataTable dtMain, DataTable dtFav, string menuId, string menuName)
    {
        for (int _i = 0; _i < dtMain.Rows.Count; _i++)
        {
            if (dtMain.Rows[_i]["nParentId"].ToString() == menuId )
            {
                if (!string.IsNullOrEmpty(dtMain.Rows[_i]["sUrlPath"].ToString()))
                {
                    DataRow dr = dtFav.NewRow();
                    dr["nMenuID"] = dtMain.Rows[_i]["nMenuID"];

                    dr["sMenuName"] = menuName + ">>" + dtMain.Rows[_i]["sMenuName"];
                    dtFav.Rows.Add(dr);
                }
                else
                {
                    getChildMenu(dtMain, dtFav, dtMain.Rows[_i]["nMenuID"].ToString(), menuName + ">>" + dtMain.Rows[_i]["sMenuName"].ToString());
                }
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
