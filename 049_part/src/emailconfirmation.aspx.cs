/*
 * Handles a confirmation link: a UID in the query string goes to the web service's UpdateEmail,
 * then the EmailID query value is shown on the page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Mail;

public partial class EmailConfirmation : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    Hashtable hstParameters = new Hashtable();
    DataSet ds = new DataSet();
    private int Emailverified;
    string url;
    private long Keyid;


    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (Request.QueryString["UID"] != null)
        {
            string UID = Request.QueryString["UID"].ToString();
            // Service failures are swallowed, so the page still renders.
            try
            { 
                NLP.UpdateEmail(UID);
            }
            catch
            { 
            
            }
        }
        
        
        // Encoded so markup in the query value shows as text; runs even without a UID.
        litEmailID.Text = Server.HtmlEncode(Request.QueryString["EmailID"]);
    }

    
}
