/*
 * Users with no tblWhatIsNew entry for their company are redirected to WhatIsNew.aspx, which
 * creates that entry, so they keep reaching that page until it has run once for them. Users who
 * have the entry get, in SAAS mode, an events list bound from spAdminEvent. On the first request
 * the page can also show an 80% or 100% subscription warning, at most once per session. A _s_h
 * query value is stored in Session as ShowPanel.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DbLayer;
using System.Net;
using System.IO;
using System.Security.Policy;


public class Home : System.Web.UI.Page
{
    protected HtmlGenericControl divDesc;
    protected DataList dlEvents;
    protected Image imgWarning;
    protected HtmlGenericControl messageDiv;
    protected Button btnChangePlan;
    protected Button btnClose;
    protected HtmlGenericControl planWarningContainer;

    /// <summary>
    /// Parameter table reused across stored-procedure calls, which is why ShowMessage clears it
    /// before filling it.
    /// </summary>
    Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    clsIMS2SD ims2sd = new clsIMS2SD();

    protected void Page_Load(object sender, EventArgs e)
    {
       
    

        


        // Any _s_h value other than 1 sets ShowPanel to 0, while a request with no _s_h keeps the
        // previous session value.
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

        // Runs on postbacks as well, so the redirect check and event binding repeat on every
        // request.
        GetDetail();

        if (!IsPostBack)
        {
            CheckSubscriptionLimit();
        }

    }

    protected void GetDetail()
    {
        if (Session["CompId"] != null && Session["UserId"] != null)
        {
            DataClasses1DataContext DCDC = new DataClasses1DataContext();

            if (!DCDC.tblWhatIsNews.Any(e => e.uCompId == new Guid(Session["CompId"].ToString()) && e.nUserId == Convert.ToInt32(Session["UserId"].ToString())))
            {
                // Redirect ends the response by default, so in the normal case the return is not
                // reached.
                Response.Redirect("WhatIsNew.aspx");
                return;

            }
            else
            {

                if (clsVersion.IsSAAS())
                {
                    ShowMessage();
                }
            }
        }
      
    }


    public void GetDetailonline()
    {
        // Any failure in the request or the read is ignored, and divDesc keeps its current
        // content.
        try
        {
            string url = "http://www.portal.example/Forms/HomeBlank.aspx";

            DataTable dt = new DataTable();
            CookieContainer cookieContainer = new CookieContainer();

 

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.CookieContainer = cookieContainer;

            using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            using (StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                string pageHtml = sr.ReadToEnd();


                // The fetched HTML is inserted into divDesc as is.
                divDesc.InnerHtml = pageHtml;
            }

 
        }
        catch { }
    }


  

    private void ShowMessage()
    {
        if (Session["CompId"] != null && Session["UserId"] != null)
        {

            hst.Clear();
            // Action is passed as ShowMessage alongside the user and company ids, all as strings.
            hst.Add("Action", "ShowMessage");
            hst.Add("nUserId", Session["UserId"].ToString());
            hst.Add("uCompId", Session["CompId"].ToString());

            DataSet ds = objMain.GetDataSet("spAdminEvent", CommandType.StoredProcedure, hst);
            dlEvents.DataSource = ds;
            dlEvents.DataBind();




        }

    }
    private void CheckSubscriptionLimit()
    {
        // The flag is set only when a warning is shown, so a user below 80% is checked again on
        // every first load of the page.
        if (Session["SubscriptionWarningShown"] != null && (bool)Session["SubscriptionWarningShown"])
        {
            return;
        }

        string limitStatus = ims2sd.calculate80Per100PerLimitReached();

        if (limitStatus == "80Per")
        {
            imgWarning.ImageUrl = "~/Images/EightyPer.png";
            messageDiv.InnerHtml = "You have consumed 80% of your subscription limit!<br />" +
                                  "Upgrade your plan now to avoid interruptions or contact customer care.";
            planWarningContainer.Style["display"] = "block";
            Session["SubscriptionWarningShown"] = true;
        }
        else if (limitStatus == "100Per")
        {
            imgWarning.ImageUrl = "~/Images/100Per.png";
            messageDiv.InnerHtml = "Your subscription limit is fully utilized.<br />" +
                                  "Upgrade now to continue using the software or contact customer care.";
            planWarningContainer.Style["display"] = "block";
            Session["SubscriptionWarningShown"] = true;
        }
        else
        {
            // Any status other than 80Per or 100Per, including null, hides the container.
            planWarningContainer.Style["display"] = "none";
        }
    }

    protected void btnChangePlan_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("ChangePlan", this.Page);

    }

    protected void btnClose_Click(object sender, EventArgs e)
    {
        // Only hides the container; the session flag set when the warning was shown already stops
        // it from reappearing.
        planWarningContainer.Style["display"] = "none";
    }





}
