/*
 * The load handler is empty, so the page serves its markup as is on every request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class terminate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
