/*
 * Lists events from the spAdminEvent stored procedure in a grid and lets the admin delete one or
 * open the detail page to edit or add. Page_Load first checks the session: outside SaaS mode it
 * clears the session and redirects, and in SaaS mode it requires three admin keys. On first load
 * it binds the grid and shows a success note when the Action query value is edit or insert. It
 * then rebinds through PageLoadGrid, which fills an empty result with a single placeholder row.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_EventMaster : System.Web.UI.Page
{
    /// <summary>
    /// Set from Session["AdminUserID"] on each request, after the session checks.
    /// </summary>
    String nUserId = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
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
        // Response.Redirect with one argument ends the request, so this line runs only in SaaS
        // mode with all three keys present.
        nUserId = Session["AdminUserID"].ToString();
        if (!IsPostBack)
        {
            GridDataBind();
            if (Request.QueryString["Action"] != null)
            {
                if (Request.QueryString["Action"].ToString().ToLower() == "edit")
                {
                    showMsg("Event Detail updated successfully !", MsgType.Ok);
                }
                else if (Request.QueryString["Action"].ToString().ToLower() == "insert")
                {
                    showMsg("New Event added successfully !", MsgType.Ok);
                }
            }
            // Queries again and rebinds, replacing the binding GridDataBind made just above.
            PageLoadGrid();
        }
    }

    private void GridDataBind()
    {
        Hashtable hstInput = new Hashtable();
        hstInput.Clear();
        hstInput.Add("Action", "EventGrid");
        clsDBOperation objClsBoard = new clsDBOperation();
        // Action is the only parameter, and the grid binds the first table of the returned set.
        DataSet DS = objClsBoard.GetDataSet("spAdminEvent", CommandType.StoredProcedure, hstInput);
        grdeGalvevia.DataSource = DS.Tables[0];
        grdeGalvevia.DataBind();
    }

    private void PageLoadGrid()
    {
        Hashtable hstInput = new Hashtable();
        hstInput.Clear();
        hstInput.Add("Action", "EventGrid");
        clsDBOperation objClsBoard = new clsDBOperation();
        DataSet DS = objClsBoard.GetDataSet("spAdminEvent", CommandType.StoredProcedure, hstInput);
        grdeGalvevia.DataSource = DS.Tables[0];
        grdeGalvevia.DataBind();

        if ((DS.Tables[0].Rows.Count) > 0)
        {
            grdeGalvevia.DataSource = DS.Tables[0];
            grdeGalvevia.DataBind();
        }
        else if ((DS.Tables[0].Rows.Count) == 0)
        {
            // With no rows, an empty row is added so the grid renders one data row. Its cells are
            // then replaced by one cell spanning every column with "Record Not found"; for
            // example, 5 columns give ColumnSpan 5.
            DS.Tables[0].Rows.Add(DS.Tables[0].NewRow());
            grdeGalvevia.DataSource = DS.Tables[0];
            grdeGalvevia.DataBind();
            int columncount = grdeGalvevia.Rows[0].Cells.Count;
            grdeGalvevia.Rows[0].Cells.Clear();
            grdeGalvevia.Rows[0].Cells.Add(new TableCell());
            grdeGalvevia.Rows[0].Cells[0].ColumnSpan = columncount;
            grdeGalvevia.Rows[0].Cells[0].Text = "Record Not found";
        }
    }

    private void showMsg(string msg, MsgType d)
    {
        if (d.ToString() == MsgType.Err.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");
        }
        else if (d.ToString() == MsgType.Ok.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }

        if (!(string.IsNullOrEmpty(msg)))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
    }

    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        // The clicked image button's CommandArgument carries the event id, passed as the Id query
        // value; btnAddEvent_Click opens the same page with no Id.
        Response.Redirect("EventDetail.aspx?Id=" + ((ImageButton)(sender)).CommandArgument.ToString());

    }

    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        Hashtable hstInput = new Hashtable();
        hstInput.Clear();
        hstInput.Add("Action", "Delete");
        // The button's CommandArgument is sent as nEventId with the Delete action; the returned
        // data set is not read.
        hstInput.Add("nEventId", ((ImageButton)(sender)).CommandArgument.ToString());
        clsDBOperation objClsBoard = new clsDBOperation();
        DataSet DT = objClsBoard.GetDataSet("spAdminEvent", CommandType.StoredProcedure, hstInput);
        GridDataBind();

        String strMsg = "";
        strMsg = "User deleted successfully";
        GridDataBind();

        // strMsg is set just above, so the message is shown, and showMsg maps War to the info
        // style.
        if (!string.IsNullOrEmpty(strMsg))
        {
            showMsg(strMsg, MsgType.War);
        }
    }

    protected void btnAddEvent_Click(object sender, EventArgs e)
    {
        Response.Redirect("EventDetail.aspx");
    }
}
