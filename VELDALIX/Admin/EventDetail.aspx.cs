/*
 * Loads one event, chosen by the integer Id in the query string, into an edit form, and saves it
 * back through the spAdminEvent stored procedure. Page_Load checks the session and the Id first.
 * On the first request fillForm fills the controls, and btnSave_Click sends an Insert or Edit
 * action. Both calls reuse the hst field and clear it first, so parameters from one call never
 * reach the next.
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

public partial class Admin_EventDetail : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Parameter names and values for spAdminEvent, rebuilt for every call.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside SAAS mode every request is sent to logout with its session emptied; in SAAS mode
        // all three session keys must be present.
        if (clsVersion.IsSAAS())
        {
            if ((Session["IsAdmin"] == null) || (Session["sUserName"] == null) || (Session["AdminUserID"] == null))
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

        string nEventId = Request.QueryString["Id"];
        // Convert.ToInt32 turns null into 0, so a missing Id passes this check and reaches
        // fillForm.
        if (!IsInteger(nEventId))
        {
            Response.Redirect("~/Admin/AdminHome.aspx");
        }


        // Loading only on the first request keeps the values the user edited when the page posts
        // back.
        if (!IsPostBack)
        {
            this.fillForm(nEventId);

        }
    }

    /// <summary>
    /// "12" gives true; "abc" throws a format error and "99999999999" overflows, and both give
    /// false.
    /// </summary>
    protected static bool IsInteger(string value)
    {
        try
        {
            int intval = Convert.ToInt32(value);
            return true;
        }
        catch
        {
            return false;
        }
    }

    private void fillForm(string nEventId)
    {

        // With Id "0" the form stays in its blank state unless the procedure returns a row.
        if (nEventId == "" || nEventId == null)
        {
            nEventId = "0";
        }
        hst.Clear();
        hst.Add("Action", "EventDetails");
        hst.Add("nEventId", nEventId);
        DataSet dsAction = objMain.GetDataSet("spAdminEvent", CommandType.StoredProcedure, hst);
        // A returned row switches the page to edit mode, so the save button shows "Update".
        if (dsAction.Tables.Count > 0 && dsAction.Tables[0].Rows.Count > 0)
        {
            hEditor.Content = dsAction.Tables[0].Rows[0]["eventDescription"].ToString();
            rblStatus.SelectedValue = dsAction.Tables[0].Rows[0]["eventStatus"].ToString();
            txtTitle.Text = dsAction.Tables[0].Rows[0]["eventTitle"].ToString();
            // A stored date of 01/01/1900 is shown as an empty box. Any other date is shown as,
            // for example, "05/Mar/2024".
            expiryDate.Text = ((Convert.ToDateTime(dsAction.Tables[0].Rows[0]["expiryDate"]).ToString("dd/MMM/yyyy") == Convert.ToDateTime("01/01/1900").ToString("dd/MMM/yyyy")) || Convert.ToDateTime(dsAction.Tables[0].Rows[0]["expiryDate"]).ToString("dd/MMM/yyyy") == null ? "" : Convert.ToDateTime(dsAction.Tables[0].Rows[0]["expiryDate"]).ToString("dd/MMM/yyyy"));
            btnSave.Text = "Update";
            Label1.Text = "Edit Event";
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        string sAction = "";

        hst.Clear();
        // With no Id in the URL the procedure gets no nEventId and the action is Insert.
        if (Request.QueryString["Id"] == null)
        {
            sAction = "Insert";
        }
        else
        {
            sAction = "Edit";
            hst.Add("nEventId", Request.QueryString["Id"]);
        }
        hst.Add("Action", sAction);
        hst.Add("eventTitle", txtTitle.Text.Trim());
        hst.Add("eventDescription", hEditor.Content);
        hst.Add("eventStatus", rblStatus.SelectedValue);
        if (expiryDate.Text != "")
        {
            hst.Add("expiryDate", Convert.ToDateTime(expiryDate.Text).ToString("dd/MMM/yyyy"));
        }
        else
        {
            // An empty box sends null as the expiry date.
            hst.Add("expiryDate", null);
        }

        objMain.ExecuteScalar("spAdminEvent", CommandType.StoredProcedure, hst);
        Response.Redirect("EventMaster.aspx?Action=" + sAction);
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("EventMaster.aspx");
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Requesting the same URL again is not a postback, so fillForm restores the stored values.
        Response.Redirect(Request.Url.AbsoluteUri, true);

    }
}
