/*
 * Wraps every content page with security response headers, an activity log entry and a menu-visit
 * record, a company caption and a per-company work lock. Page_Load reads the lock row for the
 * company (the CompKey query value, else Session["CompID"]) through clsUser.GetUserXbrlStatus and
 * copies it into Session["XBRLStatus"] and Session["XBRLLoginID"] unless the status is "HM". It
 * then picks which of the WL and WL1 panels to show by comparing the lock owner with
 * Session["LoginID"], and re-saves the status through UpdateStatus. The two button handlers switch
 * the lock between "HL" and "HU" with clsUser.XbrlLock, and WL_Unload sets it to "HU". Errors in
 * Page_Load and the button handlers roll back through clsFunctions.RollBackTransaction and
 * redirect to errorPage.aspx.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data;
using System.Web.Security;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Security.Cryptography;

public partial class MasterPage : System.Web.UI.MasterPage
{
    #region My Variables
    /// <summary>
    /// objClsUsr1 is assigned in Page_Load. ShowMenu, CheckXBRLStatus, WL_Unload and the click
    /// handlers dereference it, so they depend on Page_Load having run earlier in the same request,
    /// as the page lifecycle does for Load before postback events and Unload.
    /// </summary>
    clsUser objClsUsr1; clsMFUploader objUploader = new clsMFUploader(); clsMenus objMenus = new clsMenus();
    #endregion
    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // These headers are added before the try block, so they are set whatever fails below. The
        // policy allows only HTTPS, data: URIs and the gstatic domain as sources, while still
        // permitting inline and eval'd script.
        Response.AddHeader("X-Frame-Options", "DENY");
        Response.AddHeader("Content-Security-Policy", "default-src https: data: 'unsafe-inline' 'unsafe-eval' *.gstatic.com");
        Response.AddHeader("X-Content-Type-Options", "nosniff");
        Response.AddHeader("X-XSS-Protection", "1");
        try
        {
            objClsUsr1 = new clsUser();
            clsActivityInc objActInc1 = new clsActivityInc();
            // The menu frame is touched only when it has a source, only on the first GET, and
            // never when that source is the login page. A login frame therefore gets no PfNo value
            // and no menu-visit record.
            if (ifMenu.Src != "")
            {
              if (!IsPostBack)
              {
                if (!ifMenu.Src.Contains("login.aspx"))
                {
                    // UpdateMenuTable calls ToString on Session["LoginID"]. With no login in
                    // session it throws, and the catch below sends the user to the error page
                    // before the frame source is changed.
                    UpdateMenuTable();
                    // The source is expected to carry a query string already, hence "&" rather
                    // than "?". For example, "xbrlMenu.aspx?Level=YesI" becomes
                    // "xbrlMenu.aspx?Level=YesI&PfNo=" followed by the login id.
                    ifMenu.Attributes.Add("src", ifMenu.Src + "&PfNo=" + Session["LoginID"]);

                    // The banner is shown only when clsVersion.VersionCheck() returns the tested
                    // value, in any letter case, and is hidden for any other value.
                    if (clsVersion.VersionCheck().ToLower() == "cmrfree")
                    { FreeversionBanner.Visible = true; }
                    else { FreeversionBanner.Visible = false; }
                }
              }
            }
            ShowMenu();

            // Logging Information
            if (!Page.IsPostBack)
            {
                // Only the initial GET is logged, so postbacks of the same page add no entries.
                // The full URL is recorded with the "PAGE_LOAD> " prefix.
                DataSet ds = objActInc1.Create("PAGE_LOAD> " , Convert.ToString(HttpContext.Current.Request.Url.AbsoluteUri).Trim());               
            }

            if (Session["CompID"] != null)
            {
                // Only PlaceOfIncorporation is tested for null. A missing CountryOfIncorporation
                // concatenates as an empty string, leaving "Country of Incorporation : " with
                // nothing after it.
                if (Session["PlaceOfIncorporation"]!=null)
                lblMenuCompanyName.Text = "AGMCompanyID : " + objClsUsr1.getAGMCompanyId() + "- Country of Incorporation : " + Session["CountryOfIncorporation"] + "- Place Of Incorporation : " + Session["PlaceOfIncorporation"];
                else
                    lblMenuCompanyName.Text = "AGMCompanyID : "+ objClsUsr1.getAGMCompanyId();
            }

            // The ApplicationInfo setting must exist, because ToString on a missing key throws and
            // lands in the catch below. Only the exact value "Y" shows the licence label.
            if (ConfigurationSettings.AppSettings["ApplicationInfo"].ToString() == "Y")
            { lblLicenseMsg.Visible = true; }
            else
                lblLicenseMsg.Visible = false;

            //*Updation For Session Locking Password Pop Up
            String strChkSession, strhChkSession;
            
            if (Session["CompID"] != null)
            {
                DataSet dsChkSession;
                
                // A CompKey in the query string takes precedence over Session["CompID"]. The same
                // key is later passed to UpdateStatus, so the lock that is read and the lock that
                // is re-saved belong to the same company.
                if (Request.QueryString["CompKey"] == null)
                {
                    strChkSession = Convert.ToString(Session["CompID"]);
                }
                else
                {
                    strChkSession = Request.QueryString["CompKey"];
                }
                dsChkSession = objClsUsr1.GetUserXbrlStatus(strChkSession);
                // With no row, or with status "HM", the session keeps whatever XBRLStatus and
                // XBRLLoginID an earlier request stored. For example, a session holding "HL" still
                // drives the lock panels after the row turns "HM".
                if (dsChkSession.Tables[0].Rows.Count != 0)
                {
                    strhChkSession = dsChkSession.Tables[0].Rows[0]["XbrlStatus"].ToString();
                    if (strhChkSession != "HM")
                    {
                        Session["XBRLStatus"] = dsChkSession.Tables[0].Rows[0]["XbrlStatus"].ToString();
                        Session["XBRLLoginID"] = dsChkSession.Tables[0].Rows[0]["XBRLLoginID"].ToString();
                    }
                }

                // Three cases follow. "HL" shows WL1 (and WL, with a message key) only to users
                // other than the owner. "HU" shows WL1 only to the owner. Any other status hides
                // WL1.
                if (Session["XBRLStatus"] != null)
                {


                    if (Convert.ToString(Session["XBRLStatus"]) == "HL")
                    {
                        if (Convert.ToString(Session["XBRLLoginID"]) == Convert.ToString(Session["LoginID"]))
                        {
                            WL1.Visible = false;

                        }
                        else
                        {
                            WL1.Visible = true;
                            // btnCancel.Text reads "Cancel" until btnCancel_Click renames it to
                            // "Lock". Button text persists in view state, which keeps WL hidden
                            // here on later postbacks.
                            if (btnCancel.Text == "Cancel")
                            {
                                WL.Visible = true;
                                // The label receives a message key rather than display text:
                                // "WorkLockHost" when the REMOTE_HOST server variable is null or
                                // empty, and "WorkLock" otherwise.
                                if ((Request.ServerVariables["REMOTE_HOST"] == null) || (Request.ServerVariables["REMOTE_HOST"] == ""))
                                {
                                    lblMessageLock.Text = "WorkLockHost";
                                }
                                else
                                {
                                    lblMessageLock.Text = "WorkLock";
                                }

                            }
                            else if (btnCancel.Text == "Lock")
                            {
                                WL.Visible = false;
                            }

                        }
                    }

                    else if (Convert.ToString(Session["XBRLStatus"]) == "HU")
                    {
                        if (Convert.ToString(Session["XBRLLoginID"]) == Convert.ToString(Session["LoginID"]))
                        {
                            WL1.Visible = true;
                            // While btnCancel1 reads "Unlock" (set by btnCancel1_Click), the owner
                            // sees WL1 with an unlock message key. When it reads "Cancel", the
                            // panel is hidden.
                            if (btnCancel1.Text == "Unlock")
                            {


                                WL1.Visible = true;
                                if ((Request.ServerVariables["REMOTE_HOST"] == null) || (Request.ServerVariables["REMOTE_HOST"] == ""))
                                {
                                    lblMessageLock1.Text = "WorkUnLockHost";
                                }
                                else
                                {
                                    lblMessageLock1.Text = "WorkUnLock";
                                }

                            }
                            else if (btnCancel1.Text == "Cancel")
                            {
                                WL1.Visible = false;
                            }

                        }
                        else
                        {
                            WL1.Visible = false;
                        }
                    }
                    else
                    {
                        WL1.Visible = false;
                    }

                    // The status is written back only for the lock owner and only when it is not
                    // "HM", keyed by strChkSession. For example, an owner viewing ?CompKey=42 with
                    // "HL" in session re-saves "HL" for company 42 on every load, postbacks
                    // included.
                    if (Session["XBRLStatus"].ToString() != "HM" && Convert.ToString(Session["XBRLLoginID"]) == Convert.ToString(Session["LoginID"]))
                    {
                        String strUpdateXBRLStatus = Session["XBRLStatus"].ToString();
                        UpdateStatus(strUpdateXBRLStatus, strChkSession);
                    }
                }
                //End Of Updation
            }
        }
        catch (Exception ex)
        {
            // Redirect with true ends the request at once. The exception message becomes the Err
            // query value of the error page.
            clsFunctions.RollBackTransaction();
            Response.Redirect("errorPage.aspx?Err=" + ex.Message, true);
        }
    }
    #endregion
    #region ShowMenu
    /// <summary>
    /// Chooses the menu query by role: role "1" calls SelectAppMenuNameCom with no argument, and
    /// every other role passes its id to SelectAppMenuName. It returns at once when
    /// Session["RoleId"] is missing.
    /// </summary>
    private void ShowMenu()
    {
        DataSet dsAppMenu;
        if (Session["RoleId"] == null) return;
        if (Session["RoleId"].ToString() == "1")
        {
            dsAppMenu = objClsUsr1.SelectAppMenuNameCom();
        }
        else
        {
            dsAppMenu = objClsUsr1.SelectAppMenuName(Session["RoleId"].ToString());
        }
    }
    #endregion
    #region Update Lock
    /// <summary>
    /// With status "HL" and the current user being the owner or role "1", this marks the
    /// Session["CompID"] company "HU" in storage and in session, then redirects to Lockpage.aspx.
    /// With "HU", it only hides WL and renames the button "Lock" for Page_Load to read. Any other
    /// status does nothing. A missing XBRLLoginID or LoginID makes ToString throw and ends on the
    /// error page.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToString(Session["XBRLStatus"]) == "HL")
            {
                if ((Session["XBRLLoginID"].ToString() == Session["LoginID"].ToString()) || Session["RoleId"].ToString() == "1")
                {
                    objClsUsr1.XbrlLock(Session["CompID"].ToString(), "HU", Session["LoginID"].ToString());
                    Session["XBRLStatus"] = "HU";
                    lblMessageLock1.Text = "";
                    lblMessageLock.Text = "";
                    WL1.Visible = true;
                    WL.Visible = false;
                    // Redirect(url, false) followed by CompleteRequest ends the request without
                    // the thread abort that Redirect(url, true) raises. That abort would otherwise
                    // reach the catch below as an error.
                    Response.Redirect("Lockpage.aspx", false);
                    Context.ApplicationInstance.CompleteRequest();
                }
            }
            else if (Convert.ToString(Session["XBRLStatus"]) == "HU")
            {
                lblMessageLock1.Text = "";
                lblMessageLock.Text = "";
                WL.Visible = false;
                WL1.Visible = true;
                btnCancel.Text = "Lock";
            }
        }
        catch (Exception ex)
        {
            clsFunctions.RollBackTransaction();
            Response.Redirect("errorPage.aspx?Err=" + ex.Message, true);
        }

    }

    /// <summary>
    /// Reverse of btnCancel_Click. "HU" becomes "HL" for the owner or role "1", with a redirect to
    /// Lockpage.aspx. An "HL" status only shows WL, hides WL1 and renames btnCancel1 to "Unlock"
    /// for Page_Load to read.
    /// </summary>
    protected void btnCancel1_Click(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToString(Session["XBRLStatus"]) == "HU")
            {
                if ((Session["XBRLLoginID"].ToString() == Convert.ToString(Session["LoginID"])) || Session["RoleId"].ToString() == "1")
                {
                    objClsUsr1.XbrlLock(Session["CompID"].ToString(), "HL", Session["LoginID"].ToString());
                    Session["XBRLStatus"] = "HL";
                    WL.Visible = true;
                    WL1.Visible = false;
                    Response.Redirect("Lockpage.aspx", false);
                    Context.ApplicationInstance.CompleteRequest();
                }
                // This check runs even after the redirect above was issued in the same request.
                // With an empty owner it restores the WL1-visible layout.
                if (Session["XBRLLoginID"].ToString() == "")
                { WL.Visible = false; WL1.Visible = true; }
            }
            else if (Convert.ToString(Session["XBRLStatus"]) == "HL")
            {

                lblMessageLock1.Text = "";
                lblMessageLock.Text = "";
                WL.Visible = true;
                WL1.Visible = false;
                btnCancel1.Text = "Unlock";
            }
        }
        catch (Exception ex)
        {
            clsFunctions.RollBackTransaction();
            Response.Redirect("errorPage.aspx?Err=" + ex.Message, true);
        }
    }
    #endregion

    #region XBRL Status
    /// <summary>
    /// SCR #1046 - Retaining WorkLock status when the user uses back/forward button from browser
    /// </summary>
    /// <param name="strStatus"> XBRL Status</param>
     public void UpdateStatus(String strStatus,String strComp="")
    {
        // A fresh clsUser is created here, so this method does not depend on Page_Load having
        // assigned objClsUsr1.
        objClsUsr1 = new clsUser();
        // An empty strComp (the default) falls back to Session["CompID"]. UpdateStatus("HU") saves
        // "HU" for the session company, while UpdateStatus("HU", "42") saves it for company 42.
        // The owner written is Session["LoginID"] in both cases.
        if(strComp=="")
        {
            objClsUsr1.XbrlLock(Session["CompID"].ToString(), strStatus, Session["LoginID"].ToString());
        }
        else
        {
            objClsUsr1.XbrlLock(strComp, strStatus, Session["LoginID"].ToString());
        }
    }

    /// <summary>
    /// Returns "No" only when the stored status for strComp is "HL", Session["XBRLLoginID"] is set,
    /// and that owner differs from Session["LoginID"]. A missing row, any other status or no owner
    /// in session gives "Yes". The owner compared is the session copy, not the row's.
    /// </summary>
    public String CheckXBRLStatus(String strComp)
    {
        String strXbrlStatus = "";
        DataSet dsChkXBRLStatus;
        dsChkXBRLStatus = objClsUsr1.GetUserXbrlStatus(strComp);

        if (dsChkXBRLStatus.Tables[0].Rows.Count != 0)
        {
            strXbrlStatus = dsChkXBRLStatus.Tables[0].Rows[0]["XbrlStatus"].ToString();
        }

        if (Session["XBRLLoginID"] != null)
        {
            if (strXbrlStatus == "HL" && Session["XBRLLoginID"].ToString() != Session["LoginID"].ToString())
            {
                return "No";
            }
            else
            {
                return "Yes";

            }
        }
        else
        { return "Yes";  }
    }
    #endregion
    /// <summary>
    /// Runs when the WL control unloads at the end of the request. GetLASEventDate is queried for
    /// the session company: "T" sets that company to "HU", and "C" sets the CompKey query company
    /// to "HU" only when the menu frame source is exactly "xbrlMenu.aspx?Level=YesI". Other values
    /// leave the lock alone, and the "C" case queries twice.
    /// </summary>
    protected void WL_Unload(object sender, EventArgs e)
    {
        if (Session["CompID"] != null)
        {
            if (objClsUsr1.GetLASEventDate(Session["CompID"].ToString()).ToString() == "T")
            {
                
                objClsUsr1.XbrlLock(Session["CompID"].ToString(), "HU", Session["LoginID"].ToString());
            }
            else if (objClsUsr1.GetLASEventDate(Session["CompID"].ToString()).ToString() == "C")
            {
                
                if (ifMenu.Src.Trim() == "xbrlMenu.aspx?Level=YesI")
                {

                    objClsUsr1.XbrlLock(HttpContext.Current.Request.QueryString["CompKey"].ToString(), "HU", Session["LoginID"].ToString());
                }

            }
        }
    }
    #region Update Table
    /// <summary>
    /// Writes one menu-visit row. SrNo is incremented on this request's clsMenus instance, and
    /// CurrentPage, URL and Link are copied into Component, URLVisited and LinkUsed. The session id
    /// and LoginID are stamped before InsertData.
    /// </summary>
    public void UpdateMenuTable()
    {
        objMenus.SrNo += 1;
        objMenus.Component = objMenus.CurrentPage;
        objMenus.Session = Session.SessionID;
        objMenus.UserName = Session["LoginID"].ToString();
        objMenus.URLVisited = objMenus.URL;
        objMenus.LinkUsed = objMenus.Link;
        objMenus.InsertData();
    }
    #endregion
}
