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
    protected void btnsave_Click(object sender, EventArgs e)
    {
        if (txtSignatoryDetails.Text.Trim() != "")
        {
            SignatoryDetails();
        }
    }
    private void SignatoryDetails()
    {
        string Value = txtSignatoryDetails.Text;
        if (Value != "")
        {
            string[] dtl = new string[0];
            string[] dat2 = new string[0];
            foreach (string s2 in Value.Split('^'))
            {
                dat2 = s2.Split('|');
                if (CheckExist(dat2[0], txtFinYear.Text, txtClientId.Text) == false)
                {
                    if (Convert.ToInt32(txtFinYear.Text.Substring(0, 4)) >= 2014)
                    {
                        if (dat2[3].ToUpper() == "WHOLETIME DIRECTOR")
                        {
                            dat2[3] = "Whole Time Director";
                        }
                        else if (dat2[3].ToUpper() == "COMPANY SECRATARY")
                        {
                            dat2[3] = "Company Secretary";
                        }
                        else if (dat2[3].ToUpper() == "CFO(KMP)")
                        {
                            dat2[3] = "CFO";
                        }
                    }
                    tblDirectorMaster objDir = new tblDirectorMaster();
                    objDir.nUserId =Convert.ToInt32(txtUserId.Text);
                    objDir.nClientId = Convert.ToInt32(txtClientId.Text);
                    objDir.uCompID = new Guid(txtCompID.Text);
                    if (dat2[0].Length == 10)
                    {
                        objDir.PAN = dat2[0];
                        objDir.DIN = "";
                    }
                    else
                    {
                        objDir.PAN = "";
                        objDir.DIN = dat2[0];
                    }
                    dtl = new string[0];
                    dtl = (dat2[1] + "  ").Split(' ');
                    objDir.DirectorFirstName = dtl[0] == null ? "" : clsVersion.ToTitleCase(dtl[0].ToLower());
                    objDir.DirectorLastName = dtl[2] == "" ? clsVersion.ToTitleCase(dtl[1].ToLower()) : clsVersion.ToTitleCase(dtl[2].ToLower());
                    objDir.DirectorMiddleName = dtl[2] == "" ? "" : clsVersion.ToTitleCase(dtl[1].ToLower()); 
                    objDir.Designation = clsVersion.ToTitleCase(dat2[3].ToLower());
                    objDir.sFinYear = txtFinYear.Text;                   
                    DCDC.tblDirectorMasters.InsertOnSubmit(objDir);
                    DCDC.SubmitChanges();
                }
            }
        }
    }
    public bool CheckExist(string DIN, string sFinYear, string ClientId)
    {
        return DCDC.tblDirectorMasters.Any(e => ((e.DIN == DIN || e.PAN == DIN) && e.nClientId == Convert.ToInt32(ClientId) && e.sFinYear == sFinYear));
    }    

}
