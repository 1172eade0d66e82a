using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class UpdateVersion : System.Web.UI.Page
    {
        string sCompType = "";
        protected void Page_Load(object sender, EventArgs e)
        {
         // Only "GALNELIO" shows the GALNELIO submit row; any other value, empty included, shows the
         // EVROTEC row.
         sCompType = clsVersion.GetCompTypeSession();
            if (sCompType == "GALNELIO")
            {
                // Both editions use the same image; only the submit row differs.
                Image1.ImageUrl = "images/eXB_giff.gif"; //updating version, for GALNELIO
                rowsubmit.Visible = true;
                rowsubmitEVROTEC.Visible = false;
            }
            else
            {
                Image1.ImageUrl = "images/eXB_giff.gif"; //updating version, for EVROTEC
                rowsubmit.Visible = false;
                rowsubmitEVROTEC.Visible = true;
            }
        }
    }
