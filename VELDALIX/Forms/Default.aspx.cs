/*
 * Page code-behind whose Page_Load handler is empty, so it adds no server-side behavior on load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_Default : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {

    }
}
