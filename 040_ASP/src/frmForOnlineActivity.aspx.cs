/*
 * Stores signatory records entered on the page into the director master table for one client and
 * financial year, skipping any record already stored. The save handler passes non-blank input to
 * SignatoryDetails. That method splits the text into records on '^' and each record into fields on
 * '|'. It asks CheckExist whether the identifier is already stored as a DIN or a PAN, adjusts some
 * designations for financial years starting from 2014, and inserts each new row through the page's
 * shared data context.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DbLayer;

public partial class frmForOnlineActivity : System.Web.UI.Page
{
    private BLLDirectorMaster BllDirector = new BLLDirectorMaster();
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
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
    private void SignatoryDetails()
    {
        string Signforms = txtSignatoryDetails.Text;

        if (Signforms != "")
        {
            string[] SubValues = { };
            // Each record is read as identifier at field 0, name at field 1 and designation at
            // field 3; field 2 is not read.
            foreach (var keyValuePair in Signforms.Split('^'))
            {
                SubValues = keyValuePair.Split('|');
                // Each record is committed before the next one is checked, so the same identifier
                // appearing twice in one input is inserted only once.
                if (CheckExist(SubValues[0], txtFinYear.Text, txtClientId.Text) == false)
                {
                    if (Convert.ToInt32(txtFinYear.Text.Substring(0, 4)) >= 2014)
                    {
                        if (SubValues[3].ToUpper() == "WHOLETIME DIRECTOR")
                        { SubValues[3] = "Whole Time Director"; }
                        else if (SubValues[3].ToUpper() == "COMPANY SECRATARY")
                        { SubValues[3] = "Company Secretary"; }
                        else if (SubValues[3].ToUpper() == "CFO(KMP)")
                        { SubValues[3] = "CFO"; }
                    }


                    tblDirectorMaster objData = new tblDirectorMaster();
                    objData.nUserId = Convert.ToInt32(txtUserId.Text);
                    objData.nClientId = Convert.ToInt32(txtClientId.Text);
                    objData.uCompID = new Guid(txtCompID.Text);
                    // A 10-character identifier is stored as PAN and any other length as DIN, with
                    // the other column left empty.
                    if (SubValues[0].Length == 10)
                    { objData.PAN = SubValues[0]; objData.DIN = ""; }
                    else
                    { objData.PAN = ""; objData.DIN = SubValues[0]; }

                    string[] DirName = new string[] { };
                    // The two appended spaces give at least three parts: "aa bb" becomes
                    // ["aa","bb","",""], so the last name is Bb and the middle name is empty; "aa
                    // bb cc" gives middle Bb and last Cc.
                    DirName = (SubValues[1] + "  ").Split(' ');
                    objData.DirectorFirstName = DirName[0] == null ? "" : clsVersion.ToTitleCase(DirName[0].ToLower());
                    objData.DirectorLastName = DirName[2] == "" ? clsVersion.ToTitleCase(DirName[1].ToLower()) : clsVersion.ToTitleCase(DirName[2].ToLower());
                    objData.DirectorMiddleName = DirName[2] == "" ? "" : clsVersion.ToTitleCase(DirName[1].ToLower());
                    objData.Designation = clsVersion.ToTitleCase(SubValues[3].ToLower());
                    objData.sFinYear = txtFinYear.Text;

                    DCDC.tblDirectorMasters.InsertOnSubmit(objData);
                    // Submitting inside the loop commits each record on its own, so a failure
                    // partway leaves earlier records stored.
                    DCDC.SubmitChanges();

                }
            }
        }
        
    }
    public bool CheckExist(string DIN, string sFinYear,string ClientId)
    {


        var varfirst = from d in DCDC.tblDirectorMasters
                       where (d.DIN == DIN || d.PAN == DIN) && d.nClientId == Convert.ToInt32(ClientId) && d.sFinYear == sFinYear
                       select d.uDID;
        return (varfirst.Any());
    }
}
