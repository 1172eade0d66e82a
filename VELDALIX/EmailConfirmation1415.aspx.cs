/*
 * Confirmation page that records each UID once in tblemailverify: the first visit with a UID
 * inserts a row holding the email with validate set to 0, and any later visit finds that row and
 * reports the link as expired.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class EmailConfirmation1415 : System.Web.UI.Page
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
            string Email = Request.QueryString["EmailID"];
            try
            {
                // Doubling single quotes keeps a quote inside either value from closing the SQL
                // string literal built below.
                string safeUID = UID.Replace("'", "''");
                // If EmailID is absent, Email is null and this call throws, which lands in the
                // catch and shows the failure alert.
                string safeEmail = Email.Replace("'", "''");

                DataTable dt = objMain.GetDataTable("select count(*) from tblemailverify where  uid='" + safeUID + "'");
                // The count query yields one row with one cell; any count above zero means this
                // UID was already used.
                if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                {
                    div1.Visible = false; 

                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Your link has expired');", true);

                }
                else
                {
                    dt = objMain.GetDataTable("insert into tblemailverify(EmailID,uid,validate) values( '" + safeEmail + "','" + safeUID + "',0)");

                }

                
            }
            catch
            {
                // Failure hides div1 just as the expired branch does, so only the alert is shown.
                div1.Visible = false;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Your email could not be confirmed. Please try again later.');", true);
            }
        }

        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"]);





    }
}
