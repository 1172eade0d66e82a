/*
 * On every load, the page shows the current time of day. When a login-history id is in session, it
 * records the request's IP against that login and asks the spLoginHistory procedure (action
 * CheckSession) whether the login is still active. A false answer clears and abandons the session
 * and shows a browser alert.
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
public partial class Forms_frmSession : System.Web.UI.Page
{
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    protected void Page_Load(object sender, EventArgs e)
    {
        lbltime.Text = System.DateTime.Now.TimeOfDay.ToString();
        if (Session["LoginHistoryId"] != null)
        {
            clsLoginHistory objLoginHistory = new clsLoginHistory();
            objLoginHistory.setLastSessionUpdateTime(Session["LoginHistoryId"].ToString(), Request.UserHostAddress, "");

            hst.Clear();
            hst.Add("Action", "CheckSession");
            hst.Add("nID", Session["LoginHistoryId"].ToString());
            hst.Add("IPAddress", Request.UserHostAddress);
            DataSet ds = objMain.GetDataSet("spLoginHistory", CommandType.StoredProcedure, hst);

            // A missing table or row leaves the session alone; only an explicit false MSG in the
            // first row ends it.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && Convert.ToBoolean(ds.Tables[0].Rows[0]["MSG"]) == false)
            {
                Session.RemoveAll();
                Session.Abandon();
                Response.Write("<script>alert('Your account has been logout by Administrator.');</script>");
                
            }
        }
    }
}
