/*
 * Guards each page that uses the admin master layout. Page_Load sends visitors with no UserCINno
 * session value to the login page and shows the user's full name. When a ResetFailedLoginSession
 * value is waiting in session, it calls ResetFailedLoginSession to write one audit record. The
 * sign-out handler empties and abandons the session. That session value is the state shared
 * between these steps, and it is cleared only after the record is inserted.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;

public partial class Admin_AdminMaster : System.Web.UI.MasterPage
{
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect(string) ends the response, so nothing below runs for a visitor without
        // a session.
        if (Session["UserCINno"] == null)
        {
            Response.Redirect("../login.aspx");
        }

        if (!Page.IsPostBack)
        {
            // The label is set only on the first request; on postbacks it keeps its text through
            // view state.
            lblusername.Text = Convert.ToString(Session["UserFullName"]);
        }

        // Both keys must be present before the audit write is attempted.
        if (Session["ResetFailedLoginSession"] != null)
        {
            if (Session["UserFullName"] != null)
            {
                ResetFailedLoginSession();
            }
        }
    }

  
    protected void lblSignout_Click(object sender, EventArgs e)
    {
        Session["UserCINno"] = null;
        Session["UserFullName"] = null;
        Session["ResetFailedLoginSession"] = null;
        // Clear empties the session for the rest of this request, and Abandon ends it once the
        // request finishes.
        Session.Clear();
        Session.Abandon();
        Response.Redirect("../login.aspx");
    }

    public void ResetFailedLoginSession()
    {
        try
        {
            string[] DBInfomation = new string[4];
            string[] COINformation = new string[2];
            eXBForms_EncDec.EncDec Class = new eXBForms_EncDec.EncDec();
            string ConnectionString = Class.GetConString();
            DBInfomation = ConnectionString.Split(';');
            COINformation = DBInfomation[1].Split('=');
            string UserName = Convert.ToString(Session["UserFullName"]);
            string[] UserData = new string[4];
            if (Session["ResetFailedLoginSession"] != null)
            {
                // The value is read as CIN;company;user;log type. For example,
                // "C1;Co;u1;ResetFailedLogin ChangePassword" sets both flags and records "Reset
                // Failed Login & Password Changed". A value with fewer than four parts throws, and
                // the catch below absorbs it.
                UserData = Session["ResetFailedLoginSession"].ToString().Split(';');
                string SessionId = Session.SessionID;
                string ComputerIP = Request.UserHostAddress;
                string CompanyName = UserData[1];
                string UserDataName = UserData[2];
                string CompanyCIN = UserData[0];
                string LogTypeResetFailedLogin = UserData[3];
                string LogTypeChangePassword = "ChangePassword";
                // Contains is used instead of equality, so one log type string can carry both
                // markers.
                bool LogTypeResetFailedLoginFlag = LogTypeResetFailedLogin.Contains("ResetFailedLogin");
                bool LogTypeChangePasswordFlag = LogTypeResetFailedLogin.Contains(LogTypeChangePassword);
                if (LogTypeResetFailedLoginFlag || LogTypeChangePasswordFlag)
                {
                    // X01=Report; X11=CIN; X12=Before Modify; X13=After Modify;X21=Company Name;
                    StringBuilder X01 = new StringBuilder();
                    X01.AppendFormat("{0}", "<xmlrd>");
                    X01.AppendFormat("{0}{1}{2}", "<X01>", "User updated / Change the Information", "</X01>");
                    X01.AppendFormat("{0}{1}{2}", "<X11>", CompanyCIN, "</X11>");
                    if (LogTypeResetFailedLoginFlag && LogTypeChangePasswordFlag)
                    {
                        X01.AppendFormat("{0}{1}{2}", "<X12>", "", "</X12>");
                        X01.AppendFormat("{0}{1}{2}", "<X13>", "Reset Failed Login & Password Changed", "</X13>");
                    }
                    else if (LogTypeResetFailedLoginFlag)
                    {
                        X01.AppendFormat("{0}{1}{2}", "<X12>", "", "</X12>");
                        X01.AppendFormat("{0}{1}{2}", "<X13>", "Reset Failed Login Password", "</X13>");
                    }
                    else if (LogTypeChangePasswordFlag)
                    {
                        X01.AppendFormat("{0}{1}{2}", "<X12>", "", "</X12>");
                        X01.AppendFormat("{0}{1}{2}", "<X13>", "Password Changed", "</X13>");
                    }
                    X01.AppendFormat("{0}{1}{2}", "<X21>", CompanyName, "</X21>");
                    X01.Append("</xmlrd>");
                    dalsaNexFinalWork _objsqldb = new dalsaNexFinalWork();
                    int iAffectedRecords = _objsqldb.InsertFormData_Admin(SessionId, ComputerIP, X01.ToString(), "", "", "", "");
                    // The key is cleared only after the insert returns. A failure leaves it set,
                    // so the write is tried again on the next page load.
                    Session["ResetFailedLoginSession"] = null;
                }
            }
        }
        catch (Exception Ex)
        {
        }
    }
}
