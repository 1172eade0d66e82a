/*
 * Marks the what's-new notice as seen for the signed-in company and user. On the first load it
 * either inserts a tblWhatIsNews row with nStatus 1 or sets nStatus to 1 on the existing row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_WhatIsNew : System.Web.UI.Page
{
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without both session keys, the script reloads default.aspx in the parent frame and
        // nothing is saved.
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
        // Company and user together pick the row. If several match, only the one returned by First
        // is updated.
        if (!DCDC.tblWhatIsNews.Any(e => e.uCompId == new Guid(Session["CompId"].ToString())
                &&  e.nUserId == Convert.ToInt32(Session["UserId"].ToString())))
        {
            DbLayer.tblWhatIsNew objWhatIsNew = new DbLayer.tblWhatIsNew();
            objWhatIsNew.uCompId = new Guid(Session["CompId"].ToString());
            objWhatIsNew.nUserId = Convert.ToInt32(Session["UserId"].ToString());
            objWhatIsNew.nStatus = 1;
            DCDC.tblWhatIsNews.InsertOnSubmit(objWhatIsNew);
            DCDC.SubmitChanges();
        }
        else
        {
            DbLayer.tblWhatIsNew objWhatIsNew = DCDC.tblWhatIsNews.First(e => e.uCompId == new Guid(Session["CompId"].ToString())
                && e.nUserId == Convert.ToInt32(Session["UserId"].ToString()));
            objWhatIsNew.nStatus = 1;
            DCDC.SubmitChanges();
        }
    }
}
