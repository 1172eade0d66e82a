/*
 * Loads the home page when the session holds CompId and UserId. Page_Load stores the _s_h query
 * flag in session and then calls GetDetail. GetDetail sends users with no tblWhatIsNews row for
 * their company and user id to WhatIsNew.aspx; otherwise, on SAAS installs, ShowMessage fills
 * dlEvents from the spAdminEvent stored procedure.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net;
using System.IO;
using System.Data.SqlClient;
using System.Web.Services;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Net.Mail;


public class Home : System.Web.UI.Page, IRequiresSessionState {

    protected HtmlGenericControl divDesc;
    protected DataList dlEvents;

    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();

    protected void Page_Load(object sender, EventArgs e)
    {
       
        // Only a present _s_h changes ShowPanel: "1" stores "1", any other value such as 2 stores
        // "0", and without the parameter the stored value stays.
        if (Request.QueryString["_s_h"] != null)
        {
            if (Request.QueryString["_s_h"] == "1")
            {
                Session["ShowPanel"] = "1";
            }
            else
            {
                Session["ShowPanel"] = "0";
            }
        }
        // Runs on every load, postbacks included.
        GetDetail();
    }

    protected void GetDetail()
    {

        // Without both session keys nothing loads and dlEvents stays unbound.
        if (Session["CompId"] != null && Session["UserId"] != null)
        {
            DbLayer.DataClasses1DataContext dbb = new DbLayer.DataClasses1DataContext();
            // new Guid throws FormatException when CompId is not a GUID string.
            bool IsIsNew = dbb.tblWhatIsNews.Any(e => e.uCompId == new Guid(Session["CompId"].ToString()) && e.nUserId == Convert.ToInt32(HttpContext.Current.Session["UserId"].ToString()));
            if (IsIsNew == false)
            {
                Response.Redirect("WhatIsNew.aspx");
                return;
            }
            if (clsVersion.IsSAAS() == true)
            {
                ShowMessage();
            }
        }
    }

    public void GetDetailonline()
    {

        try
        {
            string url = "http://www.portal.example/Forms/HomeBlank.aspx";
            System.Data.DataTable dt = new System.Data.DataTable();
            CookieContainer CC = new CookieContainer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = CC;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                string content = sr.ReadToEnd();
                divDesc.InnerHtml = content;
            }
        }
        catch
        {
        }


    }
    private void ShowMessage()
    {
        if (Session["CompId"] != null && Session["UserId"] != null)
        {
            // hst is a reused instance field; clearing it first keeps Hashtable.Add from throwing
            // on keys left by an earlier call.
            hst.Clear();
            hst.Add("Action", "ShowMessage");
            hst.Add("nUserId", Session["UserId"].ToString());
            hst.Add("uCompId", Session["CompId"].ToString());
            DataSet ds = objMain.GetDataSet("spAdminEvent", CommandType.StoredProcedure, hst);
            dlEvents.DataSource = ds;
            // Binding a DataSet with no DataMember uses its first table, so one item is created
            // per row, each running __DataBind__control4.
            dlEvents.DataBind();
        }
    }

}
