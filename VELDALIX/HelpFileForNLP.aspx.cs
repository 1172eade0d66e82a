/*
 * Reads the tagid query-string value on each load and shows the one help section whose field name
 * it equals. The six names differ, so at most one section is shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class HelpFileForNLP : System.Web.UI.Page
{
    protected HtmlGenericControl divRegisterandactivatetheSoftwareOnline;
    protected HtmlGenericControl divRegisterandactivatethesoftwareonOfflineSystem;
    protected HtmlGenericControl divWhyINeedtoRegistermySoftware;
    protected HtmlGenericControl divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit;
    protected HtmlGenericControl divIhaveSoftwareLicenseNo;
    protected HtmlGenericControl divIwanttoselectSoftwareLicenseNo;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing tagid gives null, which matches none of the tests below. The == comparisons
        // are ordinal and case-sensitive, so "divihavesoftwarelicenseno" shows nothing.
        string tagid = Request.QueryString["tagid"];
        // Each test only sets Visible to true; nothing in this method hides a section.
        if (tagid == "divRegisterandactivatetheSoftwareOnline")
        {
            divRegisterandactivatetheSoftwareOnline.Visible = true;
        }
        if (tagid == "divRegisterandactivatethesoftwareonOfflineSystem")
        {
            divRegisterandactivatethesoftwareonOfflineSystem.Visible = true;
        }
        if (tagid == "divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit")
        {
            divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit.Visible = true;
        }
        if (tagid == "divWhyINeedtoRegistermySoftware")
        {
            divWhyINeedtoRegistermySoftware.Visible = true;
        }
        if (tagid == "divIhaveSoftwareLicenseNo")
        {
            divIhaveSoftwareLicenseNo.Visible = true;
        }
        if (tagid == "divIwanttoselectSoftwareLicenseNo")
        {
            divIwanttoselectSoftwareLicenseNo.Visible = true;
        }

    }
}
