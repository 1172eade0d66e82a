using System;

public class Aboutexbace : System.Web.UI.Page {
    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lowercasing makes the check case-insensitive, so "Evrotec" also switches; any other
        // value keeps the default master page.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
