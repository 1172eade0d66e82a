/*
 * Code-behind for the text-block page. The Convert button passes the HTML editor's Content to
 * clsPDFExport.HtmlText and shows the returned text in TextBox1. The page's control builders fill
 * the protected fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Xsl;
using AjaxControlToolkit;

public class Forms_TextBlock : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected ScriptManager ScriptManager1;
    protected AjaxControlToolkit.HTMLEditor.Editor hEditor;
    protected Button Button1;
    protected TextBox TextBox1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        clsPDFExport objPDF = new clsPDFExport();
        TextBox1.Text = objPDF.HtmlText(hEditor.Content);
    }
}
