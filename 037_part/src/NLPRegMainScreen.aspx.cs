/*
 * Looks up the stored registration key for the company in the session and, when Next is clicked,
 * asks the registration web service for the key ID that matches it. If the service finds one, the
 * browser is sent to the customer update page with that key ID and the local system ID in the
 * query string. A client-side script reports the other outcomes. The key is read on every load, so
 * it is already in the field when the Next click handler runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;

public partial class NLPRegMainScreen : System.Web.UI.Page
{
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();
    BLayer.clsFrmSignUp frmSignUp = new BLayer.clsFrmSignUp();

    string passValue = "";
    string sDatabaseVersion = "";
    string sCompType = "";
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    /// <summary>
    /// Registry helper; only GetSystemID is used, to get the SystemID value passed on to the update
    /// page.
    /// </summary>
    WinReg.ClsMain cl = new WinReg.ClsMain("REPLACE_WITH_REGISTRY_KEY");
    string SystemID = "";
    /// <summary>
    /// Filled by GetOldlicensekey on every request; stays empty when the stored procedure returns
    /// no row.
    /// </summary>
    string Licenkey = "";
    /// <summary>
    /// Holds the first cell of the service result, parsed as a 64-bit integer.
    /// </summary>
    long KeyID;
    protected void Page_Load(object sender, EventArgs e)
    {
     GetOldlicensekey();
    }
    /// <summary>
    /// Calls spContactDetails with Action "Get" and item name "RegKey" for the company, and keeps
    /// the sItemValue of the first returned row.
    /// </summary>
    private void GetOldlicensekey()
    {
        Hashtable hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "Get");
        // Session["CompID32"] must hold a GUID string, or the Guid constructor throws before the
        // query runs.
        hst.Add("uCompID", new Guid(Session["CompID32"].ToString()));
        hst.Add("sItemName", "RegKey");
        DataSet ds = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            Licenkey = ds.Tables[0].Rows[0]["sItemValue"].ToString();
        }
    }
    /// <summary>
    /// Takes one of three outcomes: a redirect when the service returns at least one row, the
    /// client script KeyIDNone when it returns none, or the client script Onlinecheck when any
    /// exception is raised on the way.
    /// </summary>
    private void GetKeyID()
    {
        try
        {
            DataSet ds = new DataSet();
            ds = NLP.GetKeyID(Licenkey);
            if (ds.Tables[0].Rows.Count > 0)
            {
                KeyID = Convert.ToInt64(ds.Tables[0].Rows[0][0].ToString());
                SystemID = cl.GetSystemID();
                Response.Redirect("NLPUpdateCustomerInformation.aspx?keyid=" + KeyID + "&SystemID=" + SystemID);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:KeyIDNone();", true);
            }

        }
        catch (Exception)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:Onlinecheck();", true);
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
