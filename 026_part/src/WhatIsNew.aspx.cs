/*
 * Records that the signed-in user of the current company has a What's New entry. On the first
 * load, once both session ids are present, Save adds a row with status 1 only if that company and
 * user pair has no row yet. Repeat visits therefore leave a single row per pair.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;

public partial class Forms_WhatIsNew : System.Web.UI.Page
{
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    protected void Page_Load(object sender, EventArgs e)
    {
       
        // Both ids are needed to build the row. Without them, the script sends the parent window
        // back to default.aspx and the page does nothing else.
        if (Session["CompId"] == null || Session["UserId"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (!IsPostBack)
        {
            Save();
        }
    }
    protected void Save()
    {
        // Any runs as an existence query. Its result keeps Save from inserting a second row when
        // the page is opened again.
        bool Row = DCDC.tblWhatIsNews.Any(e => e.uCompId == new Guid(Session["CompId"].ToString()) && e.nUserId == Convert.ToInt32(HttpContext.Current.Session["UserId"].ToString()));
        if (!Row)
        {
            DbLayer.tblWhatIsNew ws = new DbLayer.tblWhatIsNew();

            ws.uCompId = new Guid(Session["CompId"].ToString());
            ws.nUserId = Convert.ToInt32(Session["UserId"].ToString());
            ws.nStatus = 1;
            DCDC.tblWhatIsNews.InsertOnSubmit(ws);
            DCDC.SubmitChanges();
        }
    }
}
