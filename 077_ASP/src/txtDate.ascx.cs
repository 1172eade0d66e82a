/*
 * Fills the dropdowns of a date-entry control: a format list, month abbreviations and days 01 to
 * 31, plus an optional leading "Select" prompt. Each fill adds items only to an empty list, so a
 * repeat call, such as on a postback that kept the items, adds no duplicates. AddSelector needs
 * the exact counts FillDate leaves, so it must run after FillDate.
 */
using System;
using DatabaseLayer;
using ControlsLayer;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web;

public partial class txtDate : UserControlBase
{
    #region VARIABLE DECLARATION

    #endregion

    #region EVENTS

    #region Event : Page_Load on page ready
    /// <summary>
    /// Event is used to Page_Load event for this control.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion

    #endregion

    #region USER DEFINED METHODS
    public void FillDropdownFormat()
    {
        // Only an empty list is filled, so a second call leaves the two format entries unchanged.
        if (ddlFormat.Items.Count == 0)
        {
            ddlFormat.Items.Insert(0, "YYYY");
            ddlFormat.Items.Insert(1, "dd/MM/YYYY");
        }

    }

    public void FillDate()
    {
        // Months sit at indexes 0 to 11; once AddSelector puts "Select" at index 0, each index
        // equals its month number, e.g. "Mar" moves to index 3.
        if (ddlMonth.Items.Count == 0)
        {
            ddlMonth.Items.Insert(0, "Jan");
            ddlMonth.Items.Insert(1, "Feb");
            ddlMonth.Items.Insert(2, "Mar");
            ddlMonth.Items.Insert(3, "Apr");
            ddlMonth.Items.Insert(4, "May");
            ddlMonth.Items.Insert(5, "Jun");
            ddlMonth.Items.Insert(6, "Jul");
            ddlMonth.Items.Insert(7, "Aug");
            ddlMonth.Items.Insert(8, "Sep");
            ddlMonth.Items.Insert(9, "Oct");
            ddlMonth.Items.Insert(10, "Nov");
            ddlMonth.Items.Insert(11, "Dec");
        }

        // All 31 days are listed whatever month is chosen; this list does not follow ddlMonth.
        if (ddlDay.Items.Count == 0)
        {

            ddlDay.Items.Insert(0, "01");
            ddlDay.Items.Insert(1, "02");
            ddlDay.Items.Insert(2, "03");
            ddlDay.Items.Insert(3, "04");
            ddlDay.Items.Insert(4, "05");
            ddlDay.Items.Insert(5, "06");
            ddlDay.Items.Insert(6, "07");
            ddlDay.Items.Insert(7, "08");
            ddlDay.Items.Insert(8, "09");
            ddlDay.Items.Insert(9, "10");
            ddlDay.Items.Insert(10, "11");
            ddlDay.Items.Insert(11, "12");
            ddlDay.Items.Insert(12, "13");
            ddlDay.Items.Insert(13, "14");
            ddlDay.Items.Insert(14, "15");
            ddlDay.Items.Insert(15, "16");
            ddlDay.Items.Insert(16, "17");
            ddlDay.Items.Insert(17, "18");
            ddlDay.Items.Insert(18, "19");
            ddlDay.Items.Insert(19, "20");
            ddlDay.Items.Insert(20, "21");
            ddlDay.Items.Insert(21, "22");
            ddlDay.Items.Insert(22, "23");
            ddlDay.Items.Insert(23, "24");
            ddlDay.Items.Insert(24, "25");
            ddlDay.Items.Insert(25, "26");
            ddlDay.Items.Insert(26, "27");
            ddlDay.Items.Insert(27, "28");
            ddlDay.Items.Insert(28, "29");
            ddlDay.Items.Insert(29, "30");
            ddlDay.Items.Insert(30, "31");
        }

    }

    public void AddSelector()
    {
        // The count check adds the prompt once: after it the list holds 13 items, so a repeat call
        // skips it.
        if (ddlMonth.Items.Count == 12)
        {
            ddlMonth.Items.Insert(0, "Select");
        }

        // Only a full list of 31 days gets "Select" at index 0, which shifts "01" to index 1.
        if (ddlDay.Items.Count == 31)
        {
            ddlDay.Items.Insert(0, "Select");
        }
    }
    #endregion
}
