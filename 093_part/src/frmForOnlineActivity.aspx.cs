/*
 * Imports signatory records from a text box into the director master table through LINQ to SQL.
 * Records are separated by '^' and fields by '|'. Each record is inserted for the user, client,
 * company and financial year given in other text boxes, unless a row with the same identifier,
 * client and year already exists.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DbLayer;

public partial class frmForOnlineActivity : System.Web.UI.Page
{
    private DbLayer.DataClasses1DataContext DCDC = new DataClasses1DataContext();
    private BLLDirectorMaster BllDirector = new BLLDirectorMaster();

    protected void Page_Load(object sender, EventArgs e)
    {
      
    }
    protected void btnsave_Click(object sender, EventArgs e)
    {
        if (txtSignatoryDetails.Text.Trim() != "")
        {
            SignatoryDetails();
        }
    }

    /// <summary>
    /// Reads field 0 as the identifier, 1 as the full name and 3 as the designation; field 2 is
    /// never read. Each new row is submitted on its own, so rows saved before a later failure stay
    /// saved.
    /// </summary>
    private void SignatoryDetails()
    {
        string str = txtSignatoryDetails.Text;
        if (!(str == ""))
        {
            string[] _SetSEID = new string[0];
            string[] _SetEM = new string[0];
            foreach (string _ArryStr in str.Split('^'))
            {
                _SetEM = _ArryStr.Split('|');
                if (!CheckExist(_SetEM[0], txtFinYear.Text, txtClientId.Text))
                {

                    // The first four characters of the year are parsed, so "2014-15" gives 2014.
                    // From that year on, three designation spellings are renamed, compared without
                    // regard to case.
                    if (Convert.ToInt32(txtFinYear.Text.Substring(0, 4)) >= 2014)
                    {
                        if (_SetEM[3].ToUpper() == "WHOLETIME DIRECTOR")
                            _SetEM[3] = "Whole Time Director";
                        else if (_SetEM[3].ToUpper() == "COMPANY SECRATARY")
                            _SetEM[3] = "Company Secretary";
                        else if (_SetEM[3].ToUpper() == "CFO(KMP)")
                            _SetEM[3] = "CFO";
                    }

                    DbLayer.tblDirectorMaster New = new DbLayer.tblDirectorMaster();
                    New.nUserId = Convert.ToInt32(txtUserId.Text);
                    New.nClientId = Convert.ToInt32(txtClientId.Text);
                    New.uCompID = new Guid(txtCompID.Text);
                    // A 10-character identifier is stored as PAN with an empty DIN, and anything
                    // else as DIN; CheckExist therefore matches against both columns.
                    if (_SetEM[0].Length == 10)
                    {
                        New.PAN = _SetEM[0];
                        New.DIN = "";
                    }
                    else
                    {
                        New.PAN = "";
                        New.DIN = _SetEM[0];
                    }
                    _SetSEID = new string[0];
                    // Two spaces are appended so the split always has at least three parts. "AB
                    // CD" gives "AB", "CD", "", "", so the first word is the first name, the
                    // second is the last name and the third is the middle name.
                    _SetSEID = (_SetEM[1] + "  ").Split(' ');

                    New.DirectorFirstName = _SetSEID[0] == null ? "" : clsVersion.ToTitleCase(_SetSEID[0].ToLower());
                    New.DirectorLastName = _SetSEID[1] == null ? "" : clsVersion.ToTitleCase(_SetSEID[1].ToLower());
                    New.DirectorMiddleName = _SetSEID[2] == null ? "" : clsVersion.ToTitleCase(_SetSEID[2].ToLower());
                    // The designation, renamed or not, is lowercased and then title-cased, so all
                    // stored designations share one casing.
                    New.Designation = clsVersion.ToTitleCase(_SetEM[3].ToLower());
                    New.sFinYear = txtFinYear.Text;
                    DCDC.tblDirectorMasters.InsertOnSubmit(New);
                    DCDC.SubmitChanges();
                }
            }
        }
    }
    /// <summary>
    /// True if any row for this client and year holds the identifier in either DIN or PAN. ClientId
    /// must parse as an integer, or Convert throws.
    /// </summary>
    public bool CheckExist(string DIN, string sFinYear, string ClientId)
    {
        return (from e in DCDC.tblDirectorMasters where (e.DIN == DIN || e.PAN == DIN) && e.nClientId == Convert.ToInt32(ClientId) && e.sFinYear == sFinYear select e).Any();
        
    }
    
}
