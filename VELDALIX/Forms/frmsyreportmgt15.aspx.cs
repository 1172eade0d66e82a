// The first commit holds only this page's markup (a test page for an MGT-15 schedule grid); no code of its
// handlers exists, so the class has the handlers the markup wires and they do nothing.
using System;
using System.Web.UI.WebControls;

public partial class forms_frmsyreportmgt15 : System.Web.UI.Page
{
    protected void CreateWord_Click(object sender, EventArgs e)
    {
    }

    protected void a0_RowCommand(object sender, GridViewCommandEventArgs e)
    {
    }

    protected void a1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
}
