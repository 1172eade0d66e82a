// The first commit holds only this page's markup (a reports dashboard of 2015-16 on a grid); no code of its handlers
// exists, so the class has the handlers the markup wires and they do nothing.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class forms_frmsyreporttest1516new : System.Web.UI.Page
{
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
    }

    protected void imgSelectColoums_Click(object sender, ImageClickEventArgs e)
    {
    }

    protected void gvReport_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    protected void gvReport_RowCommand(object sender, GridViewCommandEventArgs e)
    {
    }

    protected void gvReport_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
    }
}
