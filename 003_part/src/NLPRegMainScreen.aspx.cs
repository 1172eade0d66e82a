/*
 * Loads the company's saved registration key on each request. When Next is pressed, it asks the
 * NLP web service for the matching key ID and forwards to the customer-information page with that
 * ID and this machine's system ID. Otherwise it shows a client-side message.
 */
using System;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Web;
using System.Web.UI;
using BLayer;
using LoggedIn;

public partial class NLPRegMainScreen : System.Web.UI.Page
{
    long KeyID;
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    String passValue = string.Empty;
    String sDatabaseVersion = string.Empty;
    String sCompType = String.Empty;
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    WinReg.ClsMain cl = new WinReg.ClsMain("REPLACE_WITH_WINREG_KEY");
    string SystemID = "";
    /// <summary>
    /// Stays empty until GetOldlicensekey finds a stored RegKey row; GetKeyID sends whatever value
    /// it holds.
    /// </summary>
    string Licenkey = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, so Licenkey is filled before btnNext_Click uses it, since page
        // fields are rebuilt on every request.
        GetOldlicensekey();
    }
    private void GetOldlicensekey()
    {
        Hashtable ht = new Hashtable();
        ht.Clear();
        ht.Add("Action", "Get");
        // The session value must be a GUID string; a missing or malformed value makes this line
        // throw.
        ht.Add("uCompID",new Guid( Session["CompID32"].ToString()));
        ht.Add("sItemName", "RegKey");
        DataSet ds = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, ht);
        if (ds.Tables[0].Rows.Count > 0)
        {
            Licenkey = ds.Tables[0].Rows[0]["sItemValue"].ToString();
        }
    }
    private void GetKeyID()
    {
        try
        {
            DataSet dskEYID = new DataSet();
            dskEYID = NLP.GetKeyID(Licenkey);
            if (dskEYID.Tables[0].Rows.Count > 0)
            {
                // The first column of the first row is taken as the key ID.
                KeyID = Convert.ToInt64(dskEYID.Tables[0].Rows[0][0].ToString());
                SystemID = cl.GetSystemID();
                Response.Redirect("NLPUpdateCustomerInformation.aspx?keyid=" + KeyID + "&SystemID=" +
                           SystemID);
            }
            else
            {

                // An empty result means the service returned no key ID for this license key.
                ScriptManager.RegisterStartupScript(Page, this.GetType(), "msg", "javascript:KeyIDNone();", true);

                return;
            }
        }
        catch (Exception ex)
        {
            // Any exception, such as an unreachable service, is reported through the Onlinecheck
            // script.
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "msg", "javascript:Onlinecheck();", true);
        }
    }

    protected void btnNext_Click(object sender, EventArgs e)
    {
        GetKeyID();
    }
    protected void btnRemindMeLater_Click(object sender, EventArgs e)
    {
        Response.Redirect("login.aspx");
    }
}
