/*
 * Lets a SaaS admin type a SQL statement, checks it with Route and shows the result set in a paged
 * grid. btnQuery_Click passes an uppercased copy to Route, and only when Route accepts it does
 * ExecuteQuery send the original text to DCDC.SQLGenericQueryResults. The last query is kept in
 * ViewState and hdnQuery so that grdeGalvevia_PageIndexChanging can rerun it for another page.
 * Outside SaaS mode, or without the admin session keys, Page_Load ends the session or redirects to
 * the logout URL.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Web.Configuration;
using System.Text.RegularExpressions;

public partial class SQLQuery : System.Web.UI.Page
{
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Not kept across requests: it starts at 0 and is set only by the paging handler just before
    /// it calls ExecuteQuery.
    /// </summary>
    int iCurSearPgIdx;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            // All three session keys must be present; if any one is missing, the request is
            // redirected.
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            // In a non-SaaS build every request clears and abandons the session before
            // redirecting, so the page shows nothing there.
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        string strErr = "";
        if (string.IsNullOrEmpty(txtQuery.Text))
        {
            showMsg("Please Enter Query", MsgType.error);
            return;
        }
        // Route receives an uppercased copy, but ExecuteQuery runs txtQuery.Text exactly as typed.
        if (Route(txtQuery.Text.ToUpper(), out strErr))
        {
            ExecuteQuery(true);
        }
        else
        {
            showMsg(strErr, MsgType.error);
        }
    }

    #region "Execute Query"
    private bool Route(string qry, out string strMsg)
    {
        strMsg = "";
        // A query starting with SELECT or SP_ is refused if it contains any listed keyword as a
        // whole word, or a semicolon anywhere but the end. For example, "SELECT * FROM A; SELECT
        // 1" fails on the inner semicolon, while "SELECT 1;" passes. The single | evaluates both
        // checks.
        if ((qry.StartsWith("SELECT") || qry.StartsWith("SP_")) && (Regex.IsMatch(qry, @"\b(DELETE|INSERT|UPDATE|DROP|ALTER|TRUNCATE|MERGE|CREATE|EXEC|EXECUTE|GRANT|REVOKE|DENY|INTO)\b", RegexOptions.IgnoreCase) | qry.Trim().TrimEnd(';').Contains(";")))
        {
            strMsg = "Operation not allowed";
            return false;
        }

        // Text starting with neither prefix is refused here with the restriction message; an empty
        // string returns false with no message.
        if (!string.IsNullOrEmpty(qry))
        {
            qry = qry.ToUpper();
            if (qry.StartsWith("SP_"))
            {
                return true;
            }
            else if (qry.StartsWith("SELECT"))
            {
                return true;
            }
            else
            {
                strMsg = "Queries are restricted to selects, SP_'s and FN's";
                return false;
            }
        }
        return false;
    }


    private void ExecuteQuery(bool GetResultSet)
    {
        try
        {
            if (txtQuery.Text == "")
            {
                return;
            }
            // Changed query text resets the grid to the first page; the same text keeps the index
            // set by the paging handler.
            if ((hdnQuery.Value != txtQuery.Text))
            {
                iCurSearPgIdx = 0;
            }
            ViewState["strSqlQuery"] = txtQuery.Text;
            ViewState["GetResultSet"] = GetResultSet;
            hdnQuery.Value = "";
            hdnQuery.Value = txtQuery.Text;

            DataSet ds = DCDC.SQLGenericQueryResults(txtQuery.Text);
            grdeGalvevia.PageSize = clsConfiguration.gridpagesize;
            // Only the first table is checked, and an empty one shows a message without rebinding
            // the grid; a DataSet with no tables throws here and ends in the catch block.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                showMsg("There is no records found", MsgType.error);
                return;
            }
            else
            {
                grdeGalvevia.DataSource = ds;
                grdeGalvevia.PageIndex = iCurSearPgIdx;
                grdeGalvevia.DataBind();
            }
        }
        catch (Exception ex)
        {
            // Any failure, from the database call or from Tables[0], unbinds the grid and shows
            // the exception message.
            grdeGalvevia.DataSource = null;
            grdeGalvevia.DataBind();
            showMsg(ex.Message, MsgType.error);
        }
    }
    #endregion

    #region "Private Methods"

    /// <summary>
    /// Chooses the alert CSS class from MsgType and shows the panel only for a non-empty message;
    /// an empty message hides it.
    /// </summary>
    private void showMsg(string msg, MsgType msgType)
    {
        if (msgType.ToString() == MsgType.error.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (msgType.ToString() == MsgType.success.ToString())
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

    #endregion

    protected void grdeGalvevia_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Paging does nothing until a query has run once, because ViewState holds no query text
        // before that.
        if (ViewState["strSqlQuery"] != null)
        {
            iCurSearPgIdx = e.NewPageIndex;
            txtQuery.Text = ViewState["strSqlQuery"].ToString();
            ExecuteQuery(true);
        }
    }
}
