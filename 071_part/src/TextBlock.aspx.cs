/*
 * On each Button1 click, passes hEditor's Content through clsPDFExport.HtmlText and writes the
 * returned string into TextBox1.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Forms_TextBlock : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// A fresh exporter is created per click, so no state carries over between postbacks.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        clsPDFExport PdfExport = new clsPDFExport();
        TextBox1.Text = PdfExport.HtmlText(hEditor.Content);
    }
}
