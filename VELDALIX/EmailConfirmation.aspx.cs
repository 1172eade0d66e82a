/*
 * Confirmation landing page: when the query string carries a UID, the registration web service is
 * asked to update that email's record, and the EmailID query value is then shown on the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;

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
        hstParameters = new Hashtable();
        ds = new DataSet();



        if (Request.QueryString["UID"] != null)
        {
           string UID = Request.QueryString["UID"].ToString();
            
            // Any exception from the service call is swallowed, so the page still renders the
            // address.
            try
            {
                 NLP.UpdateEmail(UID);

            }
            catch
            {
            }
        }

        // The address comes straight from the query string, so it is HTML-encoded before display.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"]);





    }
}
