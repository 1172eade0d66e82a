// The first commit holds only this page's markup (the master page's Favorites link opens it); no code of its
// handlers exists, so the class has the handlers the markup wires and they do nothing.
using System;
using System.Web.UI.WebControls;

public partial class forms_frmfavorites : System.Web.UI.Page
{
    protected void imgAdd_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
    }

    protected void grdFavorites_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
    }

    protected void grdFavorites_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    protected void rdbModule_SelectIndexChanged(object sender, EventArgs e)
    {
    }

    protected void btnsave_Click(object sender, EventArgs e)
    {
    }

    protected void btnedit_Click(object sender, EventArgs e)
    {
    }

    protected void btncancel_Click(object sender, EventArgs e)
    {
    }
}
