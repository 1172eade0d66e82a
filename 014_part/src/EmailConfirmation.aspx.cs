/*
 * Handles a confirmation link. When the query string has a UID, that value is passed to the NLP
 * web service's UpdateEmail. The EmailID query value is then shown on the page.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class EmailConfirmation : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    Hashtable hstParameters = new Hashtable();
    DataSet ds = new DataSet();
    int Emailverified;
    string url;
    long Keyid;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(Request.QueryString["UID"] !=null)
        {
            string key = Request.QueryString["UID"].ToString();
            // Any exception from the service call is swallowed, so the page still renders the
            // address whether or not the update worked.
            try
            {
                NLP.UpdateEmail(key);
            }
            catch
            {
            }
        }      
        // HtmlEncode makes any markup in the query value show as plain text.
        litEmailID.Text = HttpUtility.HtmlEncode(Convert.ToString(Request.QueryString["EmailID"]));      
    }
}
