/*
 * Lets a user copy directors from the session's client to another client of the same company for
 * the current financial year. On first load the source list is fixed to the session's client, and
 * the destination list gets the company's other active clients. Choosing a destination fills the
 * director list and shows the import controls. Import calls the business layer once for each
 * selected director and reports the counts in a browser alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Forms_FrmImportDirectorInterClient : System.Web.UI.Page
{
    ImportDirector Director = new ImportDirector();
    clsDBOperation clsOperation = new clsDBOperation();
    BLLDirectorMaster ImportDirector = new BLLDirectorMaster();
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            clsOperation.FillDropDownList(ddlSourceCompany, "SELECT nClientId,sCompanyName FROM vwClientMaster WHERE nClientId =" + Convert.ToInt32(Session["ClientId"]), "sCompanyName", "nClientId");
            // Picks the second entry and locks the list; the setter throws if the fill produced
            // fewer than two items.
            ddlSourceCompany.SelectedIndex = 1;
            ddlSourceCompany.Enabled = false;
            clsOperation.FillDropDownList(ddlDestinationCompany, "SELECT nClientId,sCompanyName FROM vwClientMaster WHERE nClientId <> " + Convert.ToInt32(Session["ClientId"]) + " AND nStatus=1 AND uCompID='" + Convert.ToString(Session["CompId"]).Replace("'", "''") + "'", "sCompanyName", "nClientId");
        }
    }
    protected void BindListBox()
    {
        int destinationClientId;
        // A non-numeric selection leaves destinationClientId at 0, so the query then looks for
        // directors with nClientId 0.
        int.TryParse(ddlDestinationCompany.SelectedValue, out destinationClientId);
        clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where sFinYear = '" + Session["Finyear"].ToString().Replace("'", "''") + "' AND  nClientId=" + destinationClientId, "Name", "nId");
    }
    protected void ddlDestinationCompany_SelectedIndexChanged(object sender, System.EventArgs e)
    {

        // Index 0 counts as no destination chosen, which hides both the import button and the
        // directors row.
        if (ddlDestinationCompany.SelectedIndex > 0)
        {
            BindListBox();
            btnImport.Visible = true;
            trDirectors.Visible = true;
        }
        else
        {
            btnImport.Visible = false;
            trDirectors.Visible = false;
        }
    }
    protected void btnImport_Click(object sender, System.EventArgs e)
    {
        int result;
        int resultsuccess = 0;
        int resultfailed = 0;
        foreach (ListItem item in lstDirectors.Items)
        {
            if (item.Selected)
            {
                // A return of 1 counts as imported; any other value is counted as a director
                // already present.
                result = ImportDirector.ImportDir(item.Value, ddlSourceCompany.SelectedValue, Session["FinYear"].ToString());
                if (result == 1)
                {
                    resultsuccess = resultsuccess + 1;
                }
                else
                {
                    resultfailed = resultfailed + 1;
                }
            }
        }
        // With nothing selected both counts stay 0, so this branch also runs. Example: three
        // selected, two returning 1 and one returning 0, reach the last branch with "2 ... and 1
        // ...".
        if (resultsuccess == 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('DIN of selected Director(s) already exists in the destination company !');", true);
        }
        else if (resultfailed == 0)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + resultsuccess + " Director(s) successfully imported in destination company !');", true);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + resultsuccess + " Director(s) successfully imported in destination company and " + resultfailed + " Director(s)  already exists in the destination company !');", true);
        }
    }
}
