/*
 * Saves signatories typed as delimited text as director records for one client, company and
 * financial year, skipping any whose PAN or DIN is already stored for that client and year. Each
 * record's identifier decides the PAN or DIN column, its name is split into first, middle and last
 * parts, and for later years some designations are renamed to fixed forms.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DbLayer;
using BLayer;

public partial class frmForOnlineActivity : System.Web.UI.Page
{
    BLLDirectorMaster BllDirector = new BLLDirectorMaster();
    DataClasses1DataContext DCDC = new DataClasses1DataContext(); 
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Blank or whitespace-only input does nothing.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {
        if (txtSignatoryDetails.Text.Trim() != "")
        {
            SignatoryDetails();
        }
    }
    private void SignatoryDetails()
    {
        string signatories = txtSignatoryDetails.Text;
        if (signatories != "")
        {
            string[] nameParts = new string[0];
            string[] fields = new string[0];
            // Records are separated by '^' and fields by '|': field 0 is the PAN or DIN, field 1
            // the full name and field 3 the designation; field 2 is not read.
            foreach (string signatory in signatories.Split('^'))
            {
                fields = signatory.Split('|');
                // The duplicate check runs for each record before it is inserted, so the same
                // identifier repeated in the input is also stored only once.
                if (CheckExist(fields[0], txtFinYear.Text, txtClientId.Text) == false)
                {
                    // The first four characters of the financial year must be digits; from the
                    // year shown onward, three spellings of a designation are replaced by fixed
                    // names.
                    if (Convert.ToInt32(txtFinYear.Text.Substring(0, 4)) >= 2014)
                    {
                        if (fields[3].ToUpper() == "WHOLETIME DIRECTOR")
                        {
                            fields[3] = "Whole Time Director";
                        }
                        else if (fields[3].ToUpper() == "COMPANY SECRATARY")
                        {
                            fields[3] = "Company Secretary";
                        }
                        else if (fields[3].ToUpper() == "CFO(KMP)")
                        {
                            fields[3] = "CFO";
                        }
                    }
                    tblDirectorMaster objDir = new tblDirectorMaster();
                    objDir.nUserId =Convert.ToInt32(txtUserId.Text);
                    objDir.nClientId = Convert.ToInt32(txtClientId.Text);
                    objDir.uCompID = new Guid(txtCompID.Text);
                    // An identifier of exactly 10 characters is saved as a PAN and any other
                    // length as a DIN; the other column gets an empty string.
                    if (fields[0].Length == 10)
                    {
                        objDir.PAN = fields[0];
                        objDir.DIN = "";
                    }
                    else
                    {
                        objDir.PAN = "";
                        objDir.DIN = fields[0];
                    }
                    nameParts = new string[0];
                    // The two added spaces make sure index 2 exists. "AAA BBB" gives first Aaa,
                    // middle empty, last Bbb, and "AAA BBB CCC" gives first Aaa, middle Bbb, last
                    // Ccc. A fourth word is dropped.
                    nameParts = (fields[1] + "  ").Split(' ');
                    objDir.DirectorFirstName = nameParts[0] == null ? "" : clsVersion.ToTitleCase(nameParts[0].ToLower());
                    objDir.DirectorLastName = nameParts[2] == "" ? clsVersion.ToTitleCase(nameParts[1].ToLower()) : clsVersion.ToTitleCase(nameParts[2].ToLower());
                    objDir.DirectorMiddleName = nameParts[2] == "" ? "" : clsVersion.ToTitleCase(nameParts[1].ToLower()); 
                    objDir.Designation = clsVersion.ToTitleCase(fields[3].ToLower());
                    objDir.sFinYear = txtFinYear.Text;                   
                    DCDC.tblDirectorMasters.InsertOnSubmit(objDir);
                    // Each record is submitted on its own, so records saved before a later failure
                    // stay in the table.
                    DCDC.SubmitChanges();
                }
            }
        }
    }
    public bool CheckExist(string DIN, string sFinYear, string ClientId)
    {
        // The identifier matches either the DIN or the PAN column, because the save step may have
        // stored it in either one.
        return DCDC.tblDirectorMasters.Any(e => ((e.DIN == DIN || e.PAN == DIN) && e.nClientId == Convert.ToInt32(ClientId) && e.sFinYear == sFinYear));
    }    

}
