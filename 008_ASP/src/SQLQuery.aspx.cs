/*
 * Runs SQL text typed by a signed-in admin through the stored procedure sprunQuery and shows the
 * first result table in a paged grid. Page_Load lets the page run only in SAAS mode with the three
 * admin session keys set. btnQuery_Click checks the text and sends it to sprunQuery. It binds the
 * grid and keeps the DataView in Session["dv"], which grdeGalvevia_PageIndexChanging reads back
 * for each new page. showMsg styles and shows or hides the shared message table for every outcome.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class SQLQuery : System.Web.UI.Page
{
    BLayer.clsFrmSignUp clsFrmSU = new BLayer.clsFrmSignUp();
    /// <summary>
    /// Database helper used only by btnQuery_Click to call sprunQuery.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS() == true)
        {
            // All three keys are written by a successful login in AdminDefault.SubmitLogin; this
            // page also requires AdminUserID, which GetCompanyDetails does not.
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
                // Response.Redirect(string) already ends the response, so this return only makes
                // the exit explicit.
                return;
            }
        }
        else
        {
            // Outside SAAS mode the page is closed to everyone: the session is cleared and
            // abandoned before redirecting.
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AdminHome.aspx");

    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        DataView dv = new DataView();
        string q = txtQuery.Text;
        // Trailing spaces and newlines are dropped so the suffix test below sees the last typed
        // characters; text that is blank after trimming does nothing, leaving the grid and message
        // as they were.
        q = q.TrimEnd();
        if (q != "")
        {
            // The text must end in "vk" in any case. For example, "select 1 VK" passes, while
            // "select 1" gets the "InValid Request" message.
            if (q.Length >= 2 && q.Substring(q.Length - 2, 2).ToString().ToLower() == "vk")
            {
                // The test is a case-insensitive substring match on the whole text, so any text
                // containing these words is rejected, including inside longer words.
                if (q.ToLower().Contains("database") || q.ToLower().Contains("drop"))
                {
                    showMsg("Wrong Query", MsgType.Warning);
                    grdeGalvevia.DataSource = null;
                    grdeGalvevia.DataBind();
                    return;
                }
                else
                {
                    // The message is hidden before the call; a successful bind leaves it hidden.
                    tblmsg.Visible = false;
                    
                    Hashtable hst = new Hashtable();
                    hst.Clear();
                    // The two suffix characters are cut off, so "select 1 vk" sends "select 1 " as
                    // the Query parameter.
                    hst.Add("Query", q.Substring(0, q.Length - 2));
                    try
                    {
                        // If the DataSet is not null but has no tables, neither branch binds or
                        // shows a message, and the grid keeps its previous contents.
                        DataSet ds = objMain.GetDataSet("sprunQuery", CommandType.StoredProcedure, hst);
                        if (ds != null)
                        {
                            if (ds.Tables.Count > 0)
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    dv = ds.Tables[0].DefaultView;
                                    grdeGalvevia.DataSource = dv;
                                    grdeGalvevia.DataBind();
                                    // Paging depends on this stored view; the key "dv" is also
                                    // written by the company search page.
                                    Session["dv"] = dv;
                                }
                                else
                                {
                                    tblmsg.Visible = true;
                                    showMsg("Data not found for this search criteria.", MsgType.Warning);
                                    grdeGalvevia.DataSource = null;
                                    grdeGalvevia.DataBind();
                                }
                            }
                        }
                        else
                        {
                            tblmsg.Visible = true;
                            showMsg("Data not found for this search criteria.", MsgType.Warning);
                            grdeGalvevia.DataSource = null;
                            grdeGalvevia.DataBind();
                        }
                    }
                    catch (Exception ex)
                    {
                        tblmsg.Visible = true;
                        // Any failure from the call is caught, and the exception message is shown
                        // in red while the grid is emptied.
                        showMsg("Error Of Query : " + ex.Message, MsgType.Error);
                        grdeGalvevia.DataSource = null;
                        grdeGalvevia.DataBind();
                    }


                }

            }
            else
            {
                tblmsg.Visible = true;
                showMsg("InValid Request: ", MsgType.Error);
                grdeGalvevia.DataSource = null;
                grdeGalvevia.DataBind();
            }
        }

    }

    private void showMsg(string msg, MsgType d)
    {
        // Compares enum names. Error selects the error style, Success the success style, and any
        // other value, such as Warning, the info style.
        if (d.ToString() == MsgType.Error.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (d.ToString() == MsgType.Success.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }
        // An empty message hides the table, so showMsg("", ...) also clears an earlier message.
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
    protected void grdeGalvevia_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
    {
        grdeGalvevia.PageIndex = e.NewPageIndex;
        // Rebinds from the DataView stored by the last result-returning query instead of running
        // the query again.
        grdeGalvevia.DataSource = (DataView)Session["dv"];
        grdeGalvevia.DataBind();
    }
}
