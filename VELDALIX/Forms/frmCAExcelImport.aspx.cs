using System;

public partial class Forms_frmCAExcelImport : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any taxonomy other than CA is refused, and so is a session without a Taxonomy value.
        if (Convert.ToString(Session["Taxonomy"])!="CA")
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
        
        else
        {
            string fy = Session["FinYear"].ToString();
            // Both the current and previous year import rows are always shown.
            Curryear.Visible = true;
            Prvyear.Visible = true;
        }
    }
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        clsDBOperation obj = new clsDBOperation();
        // The tool is served from the Downloads folder under the site root.
        obj.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
    }
}
