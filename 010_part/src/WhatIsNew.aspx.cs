/*
 * On a first, non-postback request, adds a tblWhatIsNew row with status 1 for the company and user
 * held in Session, unless such a row already exists. If either id is missing from Session, it
 * instead writes a script that opens the default page in the parent frame with a session-false
 * action.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI.WebControls;
using DbLayer;
using WebUtility;

public class Forms_WhatIsNew : System.Web.UI.Page
{
 protected Label Label1;
 protected Button btnSave;

 private DataClasses1DataContext DCDC = new DataClasses1DataContext();
 
    protected void Page_Load(object sender, EventArgs e)
    {
      
        if (Session["CompId"] == null || Session["UserId"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        else
        {
            if (!IsPostBack)
            {
                Save();
            }
        }

    }


    protected void Save()
    {

        // CompId must parse as a GUID and UserId as an integer, otherwise this call throws.
        bool tempVar = DCDC.tblWhatIsNews.Any(e => e.uCompId == new Guid(Session["CompId"].ToString()) && e.nUserId == Convert.ToInt32(Session["UserId"].ToString()));
        if (!tempVar)
        {
            tblWhatIsNew ty = new tblWhatIsNew();


            ty.uCompId = new Guid(Session["CompId"].ToString());
            ty.nUserId = Convert.ToInt32(Session["UserId"].ToString());

            ty.nStatus = 1;
            DCDC.tblWhatIsNews.InsertOnSubmit(ty);
            DCDC.SubmitChanges();



        }

    }






}
