/*
 * Shows the help section chosen by the tagid query value. Each accepted value is exactly the ID of
 * one div, and the matching div is made visible.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;

public partial class HelpFileForNLP : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The checks are independent, exact and case-sensitive. An absent or unknown tagid changes
        // no section, so each keeps the visibility set in the markup.
        string qrytagid = Request.QueryString["tagid"];
        if (qrytagid == "divRegisterandactivatetheSoftwareOnline")
        {
            divRegisterandactivatetheSoftwareOnline.Visible = true;
        }
        if (qrytagid == "divRegisterandactivatethesoftwareonOfflineSystem")
        {
            divRegisterandactivatethesoftwareonOfflineSystem.Visible = true;
        }
        if (qrytagid == "divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit")
        {
            divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit.Visible = true;
        }
        if (qrytagid == "divWhyINeedtoRegistermySoftware")
        {
            divWhyINeedtoRegistermySoftware.Visible = true;
        }
        if (qrytagid == "divIhaveSoftwareLicenseNo")
        {
            divIhaveSoftwareLicenseNo.Visible = true;
        }
        if (qrytagid == "divIwanttoselectSoftwareLicenseNo")
        {
            divIwanttoselectSoftwareLicenseNo.Visible = true;
        }
    }
}
