/*
 * Serves the home page. It stores an optional panel flag from the query string and sends a user
 * who has no tblWhatIsNews row for their company to WhatIsNew.aspx. Otherwise, when
 * clsVersion.IsSAAS() is true, it binds admin event messages to a data list. A separate public
 * method can load a remote page's HTML into a div.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.IO;
using DbLayer;

public partial class Home : System.Web.UI.Page
{
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only a present _s_h parameter changes ShowPanel: "1" sets "1", any other value sets "0",
        // and when it is absent the stored value is kept.
        if (Request.QueryString["_s_h"] != null)
        {
            if (Request.QueryString["_s_h"] == "1")
                Session["ShowPanel"] = "1";
            else
                Session["ShowPanel"] = "0";
        }
        // Runs on every request, postbacks included.
        GetDetail();
    }
    protected void GetDetail()
    {
        
        if (Session["CompId"] != null && Session["UserId"] != null)
        {
            DataClasses1DataContext databaseContext = new DataClasses1DataContext();
            // A missing row for this company and user sends the request to WhatIsNew.aspx before
            // any messages are bound.
            if (!(databaseContext.tblWhatIsNews.Any(e => e.uCompId == new Guid(Session["CompId"].ToString()) && e.nUserId == Convert.ToInt32(Session["UserId"].ToString()))))
            {
                Response.Redirect("WhatIsNew.aspx");
                return;
            }
            if (clsVersion.IsSAAS())
                ShowMessage();

        }
    }

    public void GetDetailonline()
    {
        // Any failure is swallowed and leaves divDesc as it was; on success the raw response body
        // replaces its HTML.
        try
        {
            string sUrl = "http://www.vendor-portal.example/Forms/HomeBlank.aspx";
            DataTable dtComp = new DataTable();

            CookieContainer cookieJar = new CookieContainer();

            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(sUrl);
            HttpWReq.CookieContainer = cookieJar;
            using (HttpWebResponse HttpWResp = (HttpWebResponse)HttpWReq.GetResponse())
            using (StreamReader strmReader = new StreamReader(HttpWResp.GetResponseStream()))
            {
                string strResult = strmReader.ReadToEnd();
                divDesc.InnerHtml = strResult;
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
            // hst is a page field reused across calls, so it is cleared before the stored
            // procedure parameters are added.
            hst.Clear();
            hst.Add("Action", "ShowMessage");
            hst.Add("nUserId", Session["UserId"].ToString());
            hst.Add("uCompId", Session["CompId"].ToString());
            DataSet ds = objMain.GetDataSet("spAdminEvent", CommandType.StoredProcedure, hst);
            dlEvents.DataSource = ds;
            dlEvents.DataBind();
        }
    }
}
