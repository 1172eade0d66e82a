/*
 * Shows the help section named by the tagid query string by making the matching div visible.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class HelpFileForNLP : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
         // Matches are exact and case-sensitive. A missing or unknown tagid changes no visibility,
         // and since all six ids differ, at most one div is turned on.
         string s = Request.QueryString["tagid"];
         if (s == "divRegisterandactivatetheSoftwareOnline")
         {
             divRegisterandactivatetheSoftwareOnline.Visible = true;
         }
         if (s == "divRegisterandactivatethesoftwareonOfflineSystem")
         {
             divRegisterandactivatethesoftwareonOfflineSystem.Visible = true;
         }
         if (s == "divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit")
         {
             divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit.Visible = true;
         }
         if (s == "divWhyINeedtoRegistermySoftware")
         {
             divWhyINeedtoRegistermySoftware.Visible = true;
         }
         if (s == "divIhaveSoftwareLicenseNo")
         {
             divIhaveSoftwareLicenseNo.Visible = true;
         }
         if (s == "divIwanttoselectSoftwareLicenseNo")
         {
             divIwanttoselectSoftwareLicenseNo.Visible = true;
         }
      
    }
}
