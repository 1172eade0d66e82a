/*
 * Sets up the admin master page on each load. It picks the logo image and header cell row span by
 * deployment mode, hides the logo and help span in SAAS mode, and points the central-site link and
 * footer banner at their URLs.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_AdminMaster : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string contextPath = Request.ApplicationPath;
        if (!clsVersion.IsSAAS())
        {
            LogoImage.ImageUrl = contextPath + "/Images/logo.png";
            tdHeaderSystemName.RowSpan = 2;
        }
        else
        {
            tdHeaderSystemName.RowSpan = 1;
            LogoImage.ImageUrl = contextPath + "/images/mentisSmall.png";
        }
        if (clsVersion.IsSAAS())
        {
            LogoImage.Visible = false;
            helpSPan.Visible = false;
        }
        CentralSite.NavigateUrl = clsAdminUsers.getGalveviaCentralURl() + "Default.aspx";
        imgFooter.ImageUrl = contextPath + "/Images/banner_bottom.GIF";
        helpSPan.Visible = false;

    }
}
