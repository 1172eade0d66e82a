/*
 * Shows one help section, chosen by the Help_Type query-string value, by making the matching div
 * visible when the page loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Data.OleDb;
using System.Web.Configuration;
using System.Web.UI.WebControls.WebParts;

public partial class HelpFileForNLP : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing parameter gives null, which matches none of the checks below, so no section is
        // changed.
        string Help_Type = Request.QueryString["Help_Type"];
        // The checks use exact string comparison, so "01" or " 1" selects nothing; each value from
        // 1 to 6 maps to one div.
        if (Help_Type == "1")
        {
            divRegisterandactivatetheSoftwareOnline.Visible = true;
        }
        if (Help_Type == "2")
        {
            divRegisterandactivatethesoftwareonOfflineSystem.Visible = true;
        }
        if (Help_Type == "3")
        {
            divWhyINeedtoRegistermySoftware.Visible = true;
        }
        if (Help_Type == "4")
        {
            divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit.Visible = true;
        }
        if (Help_Type == "5")
        {
            divIhaveSoftwareLicenseNo.Visible = true;
        }
        if (Help_Type == "6")
        {
            divIwanttoselectSoftwareLicenseNo.Visible = true;
        }
    }
}
