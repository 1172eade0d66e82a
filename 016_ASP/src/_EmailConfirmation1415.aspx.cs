/*
 * Handles the link that confirms an email address, using the UID and EmailID query values. The
 * first visit with a UID stores it in tblemailverify with validate set to 0. A later visit with
 * the same UID hides div1 and shows an "expired" alert. Database errors are ignored, and the page
 * still shows the encoded EmailID.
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








public partial class EmailConfirmation1415 : System.Web.UI.Page
{
    #region Init Variables

    clsDBOperation objMain = new clsDBOperation();

    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    Hashtable hstParameters = new Hashtable();
    DataSet ds = new DataSet();

    int Emailverified;
    String url;
    long Keyid;



    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["UID"] != null)
        {
            // Each single quote is doubled, which is how SQL escapes a quote inside a string
            // literal, because both values are joined into quoted SQL text below.
            string UID = Request.QueryString["UID"].ToString().Replace("'", "''");
            string EmailID = Request.QueryString["EmailID"].ToString().Replace("'", "''");

            try
            {
                DataTable dt = objMain.GetDataTable("select count(*) from tblemailverify where  uid='" + UID + "'");



                // The count is in the first cell. If a UID is already stored, the link has been
                // used: a second visit with the same UID finds 1 and is shown as expired.
                if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                {
                    div1.Visible = false;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "alert('Your link has expired');", true);
                }
                else
                {
                   

                    // GetDataTable also runs this insert, which records the address on the first
                    // visit only.
                    objMain.GetDataTable("insert into tblemailverify(EmailID,uid,validate) values( '" + EmailID + "','" + UID + "',0)");
                }

            }
            catch
            {
            }
        }
        // This runs whether or not UID is present.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }
}
