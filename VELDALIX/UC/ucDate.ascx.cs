/*
 * Code-behind for a date-entry user control; its load handler does no work.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class UC_ucDate : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
}
