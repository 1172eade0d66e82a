/*
 * Declares a page's script manager, HTML editor, button, text box and form controls. The button's
 * click handler has an empty body, so a click posts back and changes nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class _TableConverter : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected AjaxControlToolkit.HTMLEditor.Editor hEditor;
    protected Button Button1;
    protected TextBox TextBox1;
    protected HtmlForm form1;

    protected void Button1_Click(object sender, EventArgs e)
    {
    }
}
