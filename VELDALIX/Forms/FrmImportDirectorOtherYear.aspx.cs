/*
 * This page copies a client's directors from an earlier financial year into another year.
 * Page_Load sends the user to a selection page if the client or year is missing from the session.
 * On the first request it fills both year dropdowns and the director list. BindListBox chooses
 * which stored year to list from the session year string. btnImport_Click sends each selected
 * director to the import call, counts the results and shows one alert that summarises them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_FrmImportDirectorOtherYear : System.Web.UI.Page
{
    /// <summary>
    /// Used only by BindListBox, which passes it the list box, a SQL query and the field names to
    /// use for item text and value.
    /// </summary>
    clsDBOperation clsOperation = new clsDBOperation();
    /// <summary>
    /// Its ImportDir return value decides whether btnImport_Click counts a director as imported or
    /// as already existing.
    /// </summary>
    BLLDirectorMaster ImportDirector = new BLLDirectorMaster();
    ImportDirector Director = new ImportDirector();

    /// <summary>
    /// The lists are filled only on the first request. Refilling them on a postback would clear the
    /// user's selections before btnImport_Click reads them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The client is checked before the year, so a session missing both goes to client
        // selection first. Each return stops Page_Load from reaching the code below, which reads
        // these session values.
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        if (!IsPostBack)
        {
            clsGeneralInfo objGeneral = new clsGeneralInfo();

            // Both dropdowns are filled before BindListBox because its final fallback branch reads
            // ddlDestinationYear.SelectedValue.
            objGeneral.FillYearDDL(ddlSourceYear, "c", false);
            objGeneral.FillYearDDL(ddlDestinationYear, "p", false);
            BindListBox();
        }
    }
  


    /// <summary>
    /// Fills the director list with the client's directors from the financial year before the
    /// session year. Session years are compared in two shapes: "20142015" lists rows stored under
    /// "2013-2014", and "2015-2016" lists rows stored under "20142015".
    /// </summary>
    protected void BindListBox()
    {
        // Each branch matches one exact session string. Session["FinYear"] must be set, or
        // ToString throws before any branch runs.
        if (Session["FinYear"].ToString() == "20122013")
        {
            // Each query joins the name parts with ISNULL, so a missing part becomes an empty
            // string rather than making the whole Name NULL. For example, first "A", middle NULL
            // and last "B" give "A  B", with two spaces. The client id is placed inside a quoted
            // SQL literal.
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='2011-2012'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "2013-2014")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='20122013'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "20142015")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='2013-2014'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "2015-2016")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='20142015'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "20162017")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='2015-2016'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "2017-2018")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='20162017'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "20182019")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='2017-2018'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "2019-2020")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='20182019'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "20202021")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='2019-2020'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "2021-2022")
        {
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='20202021'", "Name", "nId");
        }
        else if (Session["FinYear"].ToString() == "20222023")
        {
            // This is the last year matched by an exact string. Any other session string falls
            // through to the else below. That branch lists rows stored under the destination
            // dropdown's selected value, doubling single quotes so the value stays one SQL
            // literal.
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='2021-2022'", "Name", "nId");
        }
        else
            clsOperation.FillListBox(lstDirectors, "SELECT nId,ISNULL(DirectorFirstName,'') + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') as Name FROM tblDirectorMaster where nClientId = '" + Session["ClientID"].ToString() + "' AND  sFinYear='" + ddlDestinationYear.SelectedValue.Replace("'", "''") + "'", "Name", "nId");

    }
   
    /// <summary>
    /// Imports every selected director into the year chosen in the source dropdown. A return of 1
    /// counts as imported; any other value counts as already existing.
    /// </summary>
    protected void btnImport_Click(object sender, EventArgs e)
    {
        // importResult is reassigned for each selected item. The two counters only grow and
        // together equal the number of selected items.
        int importResult;
        int importedCount = 0;
        int existingCount = 0;
        // Every item is visited, but only selected ones are imported, one call per item.
        foreach (ListItem li in lstDirectors.Items)
        {
            if (li.Selected)
            {
                // The arguments are the director id taken from the item value, the session client
                // id, and the year from ddlSourceYear.
                importResult = ImportDirector.ImportDir(li.Value, Session["ClientID"].ToString(), ddlSourceYear.SelectedItem.Value.ToString());
                // For example, three selected directors returning 1, 1 and 0 give importedCount 2
                // and existingCount 1, which leads to the combined message.
                if (importResult == 1)
                    importedCount = importedCount + 1;
                else
                    existingCount = existingCount + 1;
            }
        }
        // With no directors selected, both counts stay zero and this branch shows the "already
        // exists" message.
        if (importedCount == 0)
        {
            // All three alerts register under the key "Stop", so only one alert is shown per
            // postback.
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('DIN of selected Director(s) already exists in the destination company !');", true);
        }
        else if (existingCount == 0)
        {
            // Reached when at least one director was imported and none already existed. The count
            // is an integer, so concatenating it cannot break the script's quoting.
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + importedCount + " Director(s) successfully imported in destination company !');", true);
        }
        else
        {
            // Reached when both counts are non-zero. With the example above, the alert reads "2
            // Director(s) successfully imported ... and 1 Director(s) already exists".
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + importedCount + " Director(s) successfully imported in destination company and " + existingCount + " Director(s)  already exists in the destination company !');", true);
        }
    }
}
