/*
 * Shows one company's stored account details to an admin and, depending on the query string,
 * offers either a password reset or a company type change. Page_Load checks the admin session and
 * the numeric Id, then fills read-only text boxes from the spLoginHistory procedure on first load
 * only. The Reset and Migration handlers read the company ID, login and email back from those text
 * boxes, not from the query string, so they rely on FillForm having run. A Reset or Company flag
 * in the query string decides which action button shows and where Back returns to.
 */
using BLayer;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_CompanyDetails : System.Web.UI.Page
{
    #region "Declaration"

    /// <summary>
    /// Parameter table reused by FillForm; it is cleared before each use so keys from an earlier
    /// call don't reach the procedure.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    clsCommonfunction clsComm = new clsCommonfunction();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside the SaaS build every request ends here: the session is wiped and
        // Response.Redirect ends the response, so nothing below runs.
        if (clsVersion.IsSAAS())
        {

            if ((Session["IsAdmin"] == null) || (Session["sUserName"] == null))
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }

        // A missing Id still passes IsInteger, because Convert.ToInt32 returns 0 for a null
        // string; FillForm then sees the null and redirects.
        string CompanyId = Request.QueryString["Id"];
        if (!IsInteger(CompanyId))
        {
            Response.Redirect("~/Admin/GetCompanyDetails.aspx");
        }

        // On postback the text boxes keep their values through view state, and the button handlers
        // read those values.
        if (!IsPostBack)
        {
            FillForm(CompanyId);
        }
        // Both buttons start hidden on every request and at most one is shown; if a Reset key is
        // present with any value, the Company flag is not checked.
        btnReset.Visible = false; btnMigration.Visible = false;
        if (Request.QueryString["Reset"] != null)
        {
            if ((Request.QueryString["Reset"].ToString() == "Password"))
            {
                btnReset.Visible = true;
            }

        }
        else if (Request.QueryString["Company"] != null)
        {
            if ((Request.QueryString["Company"].ToString() == "Migration"))
            {
                btnMigration.Visible = true;
            }
        }



    }
    /// <summary>
    /// A string that Convert.ToInt32 parses, e.g. "42" or " -7", returns true; text such as "4a" or
    /// an overflowing "99999999999" throws and returns false.
    /// </summary>
    protected static bool IsInteger(string value)
    {
        try
        {
            Convert.ToInt32(value);
            return true;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// The parameter carries the company Id from the query string and is sent to the procedure
    /// under the "nUserId" key.
    /// </summary>
    protected void FillForm(string nUserId)
    {
        if ((nUserId == null || nUserId == ""))
        {
            Response.Redirect("~/Admin/GetCompanyDetails.aspx");
        }
        else
        {
            hst.Clear();
            hst.Add("Action", "CompanyDetails");
            hst.Add("nUserId", nUserId);
            DataSet ds = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);
            // Only the first row of the first table is used; an empty table raises an alert, while
            // a result with no tables leaves the form blank without a message.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtAddress.Text = ds.Tables[0].Rows[0]["FullAddress"].ToString();
                    txtCompany.Text = ds.Tables[0].Rows[0]["CompanyName"].ToString();
                    txtCompID.Text = ds.Tables[0].Rows[0]["CompanyId"].ToString();
                    txtCompType.Text = ds.Tables[0].Rows[0]["CompanyType"].ToString();
                    txtEmail.Text = ds.Tables[0].Rows[0]["EmailId"].ToString();
                    txtMobile.Text = ds.Tables[0].Rows[0]["MobileNumber"].ToString();
                    txtSeqAns.Text = ds.Tables[0].Rows[0]["sScrAnswer"].ToString();
                    txtSeqQues.Text = ds.Tables[0].Rows[0]["sScrQuestion"].ToString();
                    txtStatus.Text = ds.Tables[0].Rows[0]["Display"].ToString();
                    txtUser.Text = ds.Tables[0].Rows[0]["sLoginId"].ToString();
                }
                else { showMsg("No data found for this User Id", MsgType.Alert); }
            }
        }
    }

    /// <summary>
    /// Sends the admin back to the list with the same Reset or Company flag; if a flag is present
    /// with another value, no redirect happens and the page simply posts back.
    /// </summary>
    protected void btnBack_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Reset"] != null)
        {
            if ((Request.QueryString["Reset"].ToString() == "Password"))
            {
                Response.Redirect("~/Admin/GetCompanyDetails.aspx?Reset=Password");
            }

        }
        else if (Request.QueryString["Company"] != null)
        {
            if ((Request.QueryString["Company"].ToString() == "Migration"))
            {
                Response.Redirect("~/Admin/GetCompanyDetails.aspx?Company=Migration");
            }
        }
        else
        {
            Response.Redirect("~/Admin/GetCompanyDetails.aspx");
        }

    }
    /// <summary>
    /// Resets the password for the shown company and login and emails it to the shown address; it
    /// is also texted when the "Mobile" lookup returns a non-empty number. The success message
    /// appears whenever no exception escapes.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        string sPassword = string.Empty;
        sPassword = frmSignUp.ResetPassword(txtCompID.Text, txtUser.Text);

        clsComm.SendEmail(MailFormat.getForgetPasswordMailSubject(), MailFormat.getForgetPasswordMailBody(txtCompID.Text, txtUser.Text, sPassword), txtEmail.Text);
        string mobileNumber = frmSignUp.getMobile(txtCompID.Text, "Mobile");
        if (mobileNumber != "")
        {
            clsComm.SendSMS(mobileNumber, MailFormat.getForgetPasswordSMSText(txtCompID.Text, txtUser.Text, sPassword));
        }

        showMsg("Password details has been send successfully on your registered e-mail Id.", MsgType.Success);
    }
    /// <summary>
    /// Any non-null DataSet from the update counts as success, and the type box is updated to
    /// match; a null result or an exception falls through to the error message.
    /// </summary>
    protected void btnMigration_Click(object sender, EventArgs e)
    {
        string uCompID = string.Empty;
        uCompID = frmSignUp.getCompanyId(txtCompID.Text);
        Hashtable ht = new Hashtable();
        ht.Clear();
        try
        {
            // A null company ID is sent as an empty string instead.
            ht.Add("uCompID", uCompID ?? string.Empty);
            DataSet ds = objMain.GetDataSet("Update tblCompanyAddress set CompanyType='KDK' where uCompID=@uCompID", CommandType.Text, ht);
            if (ds != null)
            {
                txtCompType.Text = "KDK";
                showMsg("Company type changed successfully.", MsgType.Success);
                return;
            }
        }
        catch { }
        showMsg("Company type not change.", MsgType.Error);

    }
    /// <summary>
    /// Any type other than Error or Success, such as Alert, gets the info style; an empty message
    /// hides the message table.
    /// </summary>
    private void showMsg(string msg, MsgType msgType)
    {
        if (msgType.ToString() == MsgType.Error.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (msgType.ToString() == MsgType.Success.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }

        if (!string.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
        else
        {
            tblmsg.Visible = false;
        }
    }
}
