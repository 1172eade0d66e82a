/*
 * Handles an e-mail confirmation link. When the query string carries UID, it counts rows in
 * tblemailverify with that uid. If any exist, it hides div1 and shows an expiry alert. Otherwise
 * it inserts the EmailID and uid with validate set to 0. A failure in either query hides div1 and
 * shows a retry alert. Last, litEmailID shows the HTML-encoded EmailID.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data.SqlClient;

public class EmailConfirmation1415 : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();

    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    Hashtable hstParameters = new Hashtable();
    DataSet ds = new DataSet();
    private int Emailverified;
    private string url;
    private long Keyid;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lblMsg;
    protected System.Web.UI.WebControls.Literal litEmailID;
    protected System.Web.UI.HtmlControls.HtmlGenericControl div1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;



    protected void Page_Load(object sender, EventArgs e)
    {
        Hashtable ht = new Hashtable();
        DataSet ds = new DataSet();
        if (Request.QueryString["UID"] != null)
        {
            String UID = Request.QueryString["UID"].ToString();
            String Email = Request.QueryString["EmailID"];
            try
            {
              
                // Single quotes are doubled so the value stays inside the SQL string literal.
                DataTable Dtab = objMain.GetDataTable("select count(*) from tblemailverify where  uid='" + UID.Replace("'", "''") + "'");

                // The count arrives in row 0, column 0 of the returned table; any value above zero
                // means this uid was already recorded.
                if (Convert.ToInt32(Dtab.Rows[0][0].ToString()) > 0)
                {
                    div1.Visible = false;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Your link has expired');", true);
                }
                else
                {
                    // If EmailID is missing, Email is null and Replace throws, which lands in the
                    // catch below.
                    objMain.GetDataTable("insert into tblemailverify" +
                    "(EmailID,uid,validate) values( '" + Email.Replace("'", "''") + "','" + UID.Replace("'", "''") + "',0)");

                }

            }
            catch
            {
                div1.Visible = false;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Your email could not be confirmed. Please try again later.');", true);
            }
        }
        // Runs whether or not UID was present, replacing the "##" placeholder.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"]);
    }
}
