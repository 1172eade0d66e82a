/*
 * Shows one of two submit rows on the version update page, chosen from the company type held in
 * the session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UpdateVersion : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Image Image1;
    protected Button btnSubmit;
    protected Button BtnClose;
    protected HtmlTableRow rowsubmit;
    protected Button btnSubmitEVROTEC;
    protected Button BtnCloseEVROTEC;
    protected HtmlTableRow rowsubmitEVROTEC;
    protected HtmlForm form1;

    private String sCompType = "";
    protected void Page_Load(object sender, EventArgs e)
    {        
        // Any value other than exactly "GALNELIO" falls to the second branch, including an empty
        // one.
        sCompType = clsVersion.GetCompTypeSession();
        if (sCompType == "GALNELIO")
        {
            // Both branches set the same image; only which submit row is visible differs.
            Image1.ImageUrl = "images/eXB_giff.gif";
            rowsubmit.Visible = true;
            rowsubmitEVROTEC.Visible = false;
        }
        else
        {
            Image1.ImageUrl = "images/eXB_giff.gif";
            rowsubmit.Visible = false;
            rowsubmitEVROTEC.Visible = true;
        }
    }
}
