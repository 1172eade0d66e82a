/*
 * Shows one help section picked by the tagid query value. Each known tag string makes its matching
 * div visible. A missing or unknown tag leaves every div's visibility unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class HelpFileForNLP : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // QueryString returns null when tagid is absent, so each string comparison below is simply
        // false rather than throwing.
        string tag = Request.QueryString["tagid"];

        // Matches are exact and case-sensitive. The checks are separate ifs, but the tag holds one
        // value, so at most one div is made visible.
        if (tag == "divRegisterandactivatetheSoftwareOnline")
        {
            divRegisterandactivatetheSoftwareOnline.Visible = true;
        }

        if (tag == "divRegisterandactivatethesoftwareonOfflineSystem")
        {
            divRegisterandactivatethesoftwareonOfflineSystem.Visible = true;
        }

        if (tag == "divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit")
        {
            divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit.Visible = true;
        }

        if (tag == "divWhyINeedtoRegistermySoftware")
        {
            divWhyINeedtoRegistermySoftware.Visible = true;
        }

        if (tag == "divIhaveSoftwareLicenseNo")
        {
            divIhaveSoftwareLicenseNo.Visible = true;
        }

        if (tag == "divIwanttoselectSoftwareLicenseNo")
        {
            divIwanttoselectSoftwareLicenseNo.Visible = true;
        }


    }
}
