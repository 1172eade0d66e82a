/*
 * Confirms a registration email. A UID query value, when present, is passed to the registration
 * service, and the EmailID query value is then shown HTML-encoded.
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
using NLPWebService;

public partial class EmailConfirmation : System.Web.UI.Page
{
    private clsDBOperation objMain = new clsDBOperation();
    private NewNLPReg NLP = new NewNLPReg();
    private Hashtable hstParameters = new Hashtable();
    private DataSet ds = new DataSet();
    private int Emailverified;
    private string url;
    private long Keyid;

    protected void Page_Load(object sender, EventArgs e)
    {

        if (Request.QueryString["UID"] != null)
        {
            string result = Request.QueryString["UID"].ToString();
            try
            {

                // Any exception from the service is swallowed, so the page renders the address
                // whether or not the update worked.
                NLP.UpdateEmail(result);
            }
            catch { }

        }

        // Encoding keeps the query value from being rendered as markup; if EmailID is absent,
        // ToString throws NullReferenceException.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }
}
