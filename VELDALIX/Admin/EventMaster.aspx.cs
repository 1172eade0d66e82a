/*
 * Admin page that lists events in a grid filled from the spAdminEvent stored procedure and lets
 * the user edit, add or delete them. Page_Load first checks the admin session and redirects to the
 * logout URL if it is incomplete or if the app is not in SAAS mode. On the first request it binds
 * the grid and may show a success message chosen by the Action query value. Edit and add redirect
 * to EventDetail.aspx, while delete calls the procedure, rebinds and reports through showMsg.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;


public partial class Admin_EventMaster : System.Web.UI.Page
{
    string nUserId = "";
    protected void Page_Load(object sender, EventArgs e)
    {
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

        // Response.Redirect ends the request by default, so this line runs only once the session
        // checks above have passed.
        nUserId = Session["AdminUserID"].ToString();

        if (!(IsPostBack))
        {
            GridDataBind();
            // Action is lowercased before comparing, so "Edit" and "edit" both match; any other
            // value shows no message.
            if (Request.QueryString["Action"]!=null)
            {
                if (Request.QueryString["Action"].ToString().ToLower() == "edit")
                {
                    showMsg("Event Detail updated successfully !", MsgType.Success);
                }

                else if (Request.QueryString["Action"].ToString().ToLower() == "insert")
                {
                    showMsg("New Event added successfully !", MsgType.Success);
                }
            }            
            // Rebinds the same rows, and if there are none, adds a placeholder row so the grid
            // still renders a "Record Not found" line.
            PageLoadGrid();
        }

    }

    private void GridDataBind()
    {
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        ht.Clear();
        ht.Add("Action", "EventGrid");
        clsDBOperation dOP = new clsDBOperation();
        DataSet ds = dOP.GetDataSet("spAdminEvent", CommandType.StoredProcedure, ht);

        grdeGalvevia.DataSource = ds.Tables[0];
        grdeGalvevia.DataBind();
    }
    
    private void PageLoadGrid()
    {
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        ht.Clear();
        ht.Add("Action", "EventGrid");
        clsDBOperation dOP = new clsDBOperation();
        DataSet ds = dOP.GetDataSet("spAdminEvent", CommandType.StoredProcedure, ht);
        grdeGalvevia.DataSource = ds.Tables[0];
        grdeGalvevia.DataBind();
        if (ds.Tables[0].Rows.Count > 0)
        {
            grdeGalvevia.DataSource = ds.Tables[0];
            grdeGalvevia.DataBind();
        }
        else
        {
            // An empty table would render no rows, so one blank row is bound to get a row whose
            // cells can be replaced.
            ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
            grdeGalvevia.DataSource = ds.Tables[0];
            grdeGalvevia.DataBind();

            int nColCount = grdeGalvevia.Rows[0].Cells.Count;
            grdeGalvevia.Rows[0].Cells.Clear();
            grdeGalvevia.Rows[0].Cells.Add(new TableCell());
            // The single cell spans every column; with 5 grid columns it gets ColumnSpan 5.
            grdeGalvevia.Rows[0].Cells[0].ColumnSpan = nColCount;
            grdeGalvevia.Rows[0].Cells[0].Text = "Record Not found";
            
        }

    }

    /// <summary>
    /// Picks the CSS class by comparing enum names; Normal matches neither Error nor Success and
    /// gets "alert info". An empty message still sets the class but does not make the panel
    /// visible.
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
    }

    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton editButton = (ImageButton)(sender);
        // CommandArgument holds the row's event id, which is passed on as the Id query value.
        Response.Redirect("EventDetail.aspx?Id=" + editButton.CommandArgument.ToString());
    }
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton deleteButton = (ImageButton)(sender);


        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        ht.Clear();
        ht.Add("Action", "Delete");
        // The same row id, set through CommandArgument, picks which event the procedure deletes.
        ht.Add("nEventId", deleteButton.CommandArgument.ToString());


        clsDBOperation OBJDBoperation = new clsDBOperation();
        OBJDBoperation.GetDataSet("spAdminEvent", CommandType.StoredProcedure, ht);
        GridDataBind();
        string sMsg = "";
        sMsg = "Event deleted successfully";


        GridDataBind();
        
        if (!string.IsNullOrEmpty(sMsg))
        {
            showMsg(sMsg, MsgType.Normal);
        }
    }

    protected void btnAddEvent_Click(object sender, EventArgs e)
    {
        Response.Redirect("EventDetail.aspx");
    }
}
