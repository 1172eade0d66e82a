/*
 * Registration screen that reads the company's stored license key on every load. On Next it asks
 * the NLP web service for that key's id, then redirects to the customer information page with the
 * id and this machine's system id. When the service returns no rows, or any step throws, it queues
 * a client script instead. Remind Me Later returns to login.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Cryptography;

public class NLPRegMainScreen : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Button btnNext;
    protected Button btnRemindMeLater;
    protected HtmlForm form1;

    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();
    BLayer.clsFrmSignUp frmSignUp = new BLayer.clsFrmSignUp();

    string passValue = "";
    string sDatabaseVersion="";
    string sCompType="";
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    WinReg.ClsMain cl = new WinReg.ClsMain("REGISTRY_KEY_PLACEHOLDER");
    string SystemID = "";
    string Licenkey = "";
    /// <summary>
    /// Set only in GetKeyID, and read only to build the redirect query string.
    /// </summary>
    long KeyID;

    protected void Page_Load(object sender, EventArgs e)
    {
        GetOldlicensekey();
    }

    private void GetOldlicensekey()
    {

        System.Collections.Hashtable ht = new System.Collections.Hashtable();

        ht.Clear();
        ht.Add("Action", "Get");
        // Session["CompID32"] must hold a Guid string; a missing value throws
        // NullReferenceException and a malformed one FormatException, and nothing here catches
        // either.
        ht.Add("uCompID", new Guid(Session["CompID32"].ToString()));
        ht.Add("sItemName", "RegKey");
        DataSet dslicen = objMain.GetDataSet("spContactDetails", CommandType.StoredProcedure, ht);
        // If no row comes back, Licenkey stays empty and GetKeyID passes that empty string to the
        // service.
        if (dslicen.Tables[0].Rows.Count > 0)
        {
            Licenkey = dslicen.Tables[0].Rows[0]["sItemValue"].ToString();

        }
    }

    /// <summary>
    /// Relies on Licenkey being filled by Page_Load, which runs before the click handler on each
    /// postback.
    /// </summary>
    private void GetKeyID()
    {
        try
        {
            DataSet DsKeyid = new DataSet();
            DsKeyid = NLP.GetKeyID(Licenkey);


            if (DsKeyid.Tables[0].Rows.Count > 0)
            {
                // The id is the first column of the first row, turned to text and parsed as a
                // long.
                KeyID = Convert.ToInt64(DsKeyid.Tables[0].Rows[0][0].ToString());
                SystemID = cl.GetSystemID();

                Response.Redirect("NLPUpdateCustomerInformation.aspx?keyid=" + KeyID + "&SystemID=" + SystemID + "");


            }
            else
            {
                // The catch branch shares the key "msg"; ScriptManager emits a script only once
                // for each type and key.
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "msg", "javascript:KeyIDNone();", true);

            }



        }
        catch (Exception ex)
        {
            // Any failure, such as a web-service error or a result with no tables, shows the
            // online-check script.
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "msg", "javascript:Onlinecheck();", true);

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
