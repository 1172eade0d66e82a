/*
 * Copies directors from the session's client to another client company. On the first request the
 * source list is filled with only the session's client and then locked. The destination list gets
 * the other clients with nStatus 1 under the session's company id. Picking a destination loads
 * that company's directors for the session's financial year and shows the import controls. Import
 * sends each selected director through ImportDir, counts which calls return 1, and reports both
 * counts in a browser alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_FrmImportDirectorInterClient : System.Web.UI.Page
{
    #region variable decelration section
    BLLDirectorMaster ImportDirector = new BLLDirectorMaster();
    clsDBOperation clsOperation =new clsDBOperation();
    ImportDirector Director = new ImportDirector();
    #endregion

    /// <summary>
    /// Convert.ToString turns a null value into "", so a missing session value becomes an empty
    /// literal. Each ' is doubled to keep the SQL literal intact.
    /// </summary>
    static string SqlText(object value)
    {
        return Convert.ToString(value).Replace("'", "''");
    }
  
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            //############################Bind Company: Source and destination#################################################################

            clsOperation.FillDropDownList(this.ddlSourceCompany, "SELECT nClientId,sCompanyName FROM vwClientMaster WHERE nClientId ='" + SqlText(Session["ClientId"]) + "'", "sCompanyName", "nClientId");
            // This selects the second list entry and disables the control, so the user cannot
            // change the source away from the session's client.
            ddlSourceCompany.SelectedIndex = 1;
            ddlSourceCompany.Enabled = false;
            clsOperation.FillDropDownList(this.ddlDestinationCompany, "SELECT nClientId,sCompanyName FROM vwClientMaster WHERE nClientId <> '" + SqlText(Session["ClientId"]) + "' AND nStatus=1 AND uCompID='"+SqlText(Session["CompId"])+"'", "sCompanyName", "nClientId");
        }

    }

    //################################################BIND LISTBOX (ALL THE DIRECTORS)#############################################################

    protected void BindListBox()
    {
        // ISNULL turns a missing name part into empty text, so a null part does not null the whole
        // name. For example, first "Ann", middle null and last "Lee" give "Ann  Lee", with two
        // spaces.
        clsOperation.FillListBox(this.lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where sFinYear = '" + SqlText(Session["Finyear"].ToString()) + "' AND  nClientId='" + SqlText(ddlDestinationCompany.SelectedValue) + "'", "Name", "nId");   
    }

    //##############################################BIND VALUES IN LISTBOX WHEN DROPDOWNLIST : DESTINATON COMPANY IS CHANGE####################################

    protected void ddlDestinationCompany_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 counts as no destination chosen, so the director row and the import button stay
        // hidden.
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

    //##################################################################BUTTON IMPORT CLICK(MAIN PART)#################################################

    protected void btnImport_Click(object sender, EventArgs e)
    {

        //#################################################CALL THE COMMON METHOD############################################################################
        //#################################SELECTED DIRECTORS WILL BE IMPORTED TO THE DESTINATION COMPANY AND RETURN 1 WHEN IT IS IMPORTED############################

        int importResult;
        int importedCount = 0;
        int NotImportCount = 0;
       
        foreach (ListItem directorItem in lstDirectors.Items)
        {
            if (directorItem.Selected == true)
            {
                // Each selected director goes with the source company's selected value and the
                // session's financial year. Only a return of 1 counts as imported, and any other
                // value is counted as already existing.
                importResult = ImportDirector.ImportDir(directorItem.Value, ddlSourceCompany.SelectedValue,Session["FinYear"].ToString());
                if (importResult == 1)
                {
                    importedCount += 1;
                }
                else
                {
                    NotImportCount += 1;
                }
            }    
        }

        // importedCount is also 0 when no director was selected, and that case shows this same message.
        if (importedCount == 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('DIN of selected Director(s) already exists in the destination company !');", true);       
        }
        else
        {

            // When some imports worked, the alert gives the imported count alone or both counts,
            // depending on whether any failed.
            if (NotImportCount == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + importedCount + " Director(s) successfully imported in destination company !');", true);                
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + importedCount + " Director(s) successfully imported in destination company and " + NotImportCount + " Director(s)  already exists in the destination company !');", true);                
            }
        }      
    }
}
