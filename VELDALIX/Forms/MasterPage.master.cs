/*
 * This master page frames every content page and guards the session. Page_Load first checks for a
 * company and user id in session. If either is missing, it sends a script that loads a login or
 * start page into the parent window and stops. Otherwise it picks the banner image, builds the
 * menu and favorites list through clsMenu based on taxonomy and financial year, sets the side
 * panel's first state, and records the current page in the login history. aOpenClose_Click later
 * flips the panel state kept in Session["ShowPanel"] and emits the matching client Reset call.
 */
using System;
using System.Xml.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class MasterPage : System.Web.UI.MasterPage
{
    #region Control 
    /// <summary>
    /// Controls declared in the master page markup; ASP.NET binds them by matching id, so a renamed
    /// field must match its markup id.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManagereGalveVia;
    protected global::System.Web.UI.WebControls.Image compType;
    protected global::System.Web.UI.WebControls.Menu MenueGalveVia;
    protected global::System.Web.UI.WebControls.Panel pnlTop;
    protected global::System.Web.UI.WebControls.Repeater rptFavorites;
    protected global::System.Web.UI.WebControls.LinkButton fav;
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell divLeft;
    protected global::System.Web.UI.WebControls.ImageButton aOpenClose;
    protected global::System.Web.UI.UpdatePanel session;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    protected global::System.Web.UI.HtmlControls.HtmlForm oForm;
    #endregion


    /// <summary>
    /// Override of <see cref="System.Web.UI.TemplateControl.AddedControl"/>.
    /// </summary>
    /// <remarks>
    /// This method is called by ASP.NET at run time.
    /// </remarks>
    protected override void AddedControl(System.Web.UI.Control control, int index)
    {
        // Each control added to the master runs this check. When the user agent contains "Safari",
        // in any case, the page's client target is set to "uplevel".
        if (Request.ServerVariables["http_user_agent"].IndexOf("Safari", StringComparison.CurrentCultureIgnoreCase) != -1)
        {
            Page.ClientTarget = "uplevel";
        }
        // The base call still adds the control to the collection whether or not the target was
        // changed.
        base.AddedControl(control, index);
    }

    /// <summary>
    /// Convenience property which surfaces the ASP.NET Profile object for Visual
    /// Studio intellisense
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            // The cast throws InvalidCastException if the configured profile is not a
            // DefaultProfile.
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }



    /// <summary>
    /// Convenience property which surfaces the ASP.NET application instance object for Visual
    /// Studio intellisense
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            // Works only when the application's global class compiles to ASP.global_asax; any
            // other instance type makes the cast throw.
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
            // For Safari user agents, Load clears the "uplevel" target that AddedControl set while
            // controls were being added.
            if (Request.ServerVariables["http_user_agent"].IndexOf("Safari", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                Page.ClientTarget = "";
            }

           
            // Nothing below runs without both ids, so the menu and the login history never see a
            // missing company or user. The written script replaces the parent window; the page
            // itself is still rendered as usual.
            if ((Session["CompId"] == null) || (Session["UserId"] == null))
            {
                if (clsVersion.IsSAAS())
                {
                    if (clsVersion.SAAStype() == "galnelio")
                    {
                        Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
                        return;
                    }
                    else
                    {
                        Response.Write("<script>window.open('../index.aspx?_action=_session_false','_parent');</script>");
                        return;
                    }

                }
                else
                {

                    Response.Write("<script>window.open('../','_parent');</script>");
                    return;
                }
            }
            // The banner is chosen only outside SAAS mode; in SAAS mode compType keeps whatever
            // image its markup gives it.
            if (!clsVersion.IsSAAS())
            {
                if (clsVersion.GetCompTypeSession() == "GALNELIO")
                {
                    compType.ImageUrl = "~/images/OrBG.jpg";
                }
                else
                {
                    compType.ImageUrl = "~/images/EVROTECOrBG.jpg";
                }
            }
            /******************** For multi-Taxonomy **********************/
            if (Session["Taxonomy"] == null)
            {
                Session["Taxonomy"] = "CI";
            }
            if (Session["TaxonomyType"] == null)
            {
                Session["TaxonomyType"] = "New";
            }
            clsMenu oMenu = new clsMenu();
            string strTaxonomyType = "";
            if (Session["TaxonomyType"] != null)
            {
                strTaxonomyType = Session["TaxonomyType"].ToString();
            }
            string strFinYear = Session["finYear"] == null ? clsVersion.GetDefaultFinYear() : Session["finYear"].ToString();
            // For "CA", either the "New" type or a year of 2014 or later picks the 1415 menu. For
            // "CI" both must hold. "finYear" must have at least four leading digits, for example
            // "2014-15" gives 2014. A shorter value throws; a missing one uses the default year.
            if (Session["Taxonomy"].ToString() == "CA")
            {
                if ((strTaxonomyType.ToString() == "New") || 
                    (Convert.ToInt32(strFinYear.Substring(0,4))>= 2014))
                    {
                    // The menu call defaults ClientId and IsConsolidated to "-1" and reads
                    // FinYear, falling back to the default year if it is absent.
                    oMenu.fillmenu1415(MenueGalveVia, rptFavorites, Session["ClientId"] == null ? "-1" : Session["ClientId"].ToString(), Session["CompId"].ToString(),Session["UserId"].ToString(), Session["IsConsolidated"] == null ? "-1" : Session["IsConsolidated"].ToString(), Session["FinYear"] == null ?clsVersion.GetDefaultFinYear() : Session["FinYear"].ToString(),Session["Taxonomy"] == null ? "CI" : Session["Taxonomy"].ToString());
                }else
                {
                    oMenu.fillmenu(MenueGalveVia, rptFavorites, Session["ClientId"] == null ? "-1" : Session["ClientId"].ToString(), Session["CompId"].ToString(), Session["UserId"].ToString(), Session["IsConsolidated"] == null ? "-1" : Session["IsConsolidated"].ToString(), Session["FinYear"] == null ?clsVersion.GetDefaultFinYear() : Session["FinYear"].ToString(),Session["Taxonomy"] == null ? "CI" : Session["Taxonomy"].ToString());
                }
                }
            // Example: Taxonomy "CI", TaxonomyType "Old", finYear "2015-16": the AND fails, so
            // fillmenu runs. The same values under "CA" pick fillmenu1415. A taxonomy other than
            // "CA" or "CI" fills neither menu.
            if (Session["Taxonomy"].ToString() == "CI")
            {
                if ((strTaxonomyType.ToString() == "New") &&
                (Convert.ToInt32(strFinYear.Substring(0, 4)) >= 2014))
                {
                    oMenu.fillmenu1415(MenueGalveVia, rptFavorites, Session["ClientId"] == null ? "-1" : Session["ClientId"].ToString(), Session["CompId"].ToString(),Session["UserId"].ToString(), Session["IsConsolidated"] == null ? "-1" : Session["IsConsolidated"].ToString(), Session["FinYear"] == null ?clsVersion.GetDefaultFinYear() : Session["FinYear"].ToString(),Session["Taxonomy"] == null ? "CI" : Session["Taxonomy"].ToString());
                }else
                {
                    oMenu.fillmenu(MenueGalveVia, rptFavorites, Session["ClientId"] == null ? "-1" : Session["ClientId"].ToString(), Session["CompId"].ToString(),Session["UserId"].ToString(), Session["IsConsolidated"] == null ? "-1" : Session["IsConsolidated"].ToString(), Session["FinYear"] == null ?clsVersion.GetDefaultFinYear() : Session["FinYear"].ToString(),Session["Taxonomy"] == null ? "CI" : Session["Taxonomy"].ToString());
                }
            }
            // Only the first load in a session sets ShowPanel to "1" and registers Reset(1). Later
            // loads leave the panel script to aOpenClose_Click.
            if (Session["ShowPanel"] == null)
            {
                Session["ShowPanel"] = "1";
                Int16 intPanelStatus = Convert.ToInt16(Session["ShowPanel"].ToString());
                if (intPanelStatus == 1)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "", "Reset(1);", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "", "Reset(0);", true);
                }
            }

            #region LoginHistory

            //Update LastPageName in LoginHistory

            try
            {
                Request.AppRelativeCurrentExecutionFilePath.ToString();
            }
            catch (Exception ex)
            {
                //do nothing
            }

            // The page is stored as path plus query string, for example "/Forms/x.aspx?id=3",
            // along with the user id and client address. When the session holds LoginHistoryId,
            // that id is passed as well.
            clsLoginHistory oLogin = new clsLoginHistory();
            String strLastPageName="";
            strLastPageName = Request.Url.PathAndQuery;

            if (Session["LoginHistoryId"] != null)
                oLogin.setLastPageName(strLastPageName, Session["UserId"].ToString(), Request.UserHostAddress, Session["LoginHistoryId"].ToString());
            else
                oLogin.setLastPageName(strLastPageName, Session["UserId"].ToString(), Request.UserHostAddress);

            #endregion

    }
    /// <summary>
    /// Relative redirect, so frmFavorites.aspx resolves against the folder of the current content
    /// page.
    /// </summary>
    protected void fav_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmFavorites.aspx");
    }
    protected void aOpenClose_Click(object sender, EventArgs e)
    {
        // X and Y are the click position inside the image. A click reported at 0 on either axis
        // changes nothing.
        ImageClickEventArgs args = (ImageClickEventArgs)e;
        if ((args.X != 0) && (args.Y != 0))
        {
            if (Session["ShowPanel"] == null)
            {
                Session["ShowPanel"] = "1";
            }
            // A missing value is treated as "1", so the first click hides the panel.
            Int16 intPanelStatus = Convert.ToInt16(Session["ShowPanel"].ToString());
            if (intPanelStatus == 1)
            {
                Session["ShowPanel"] = "0";
                // Every Reset call uses the same type and empty key, so only one of them can be
                // registered per request.
                ScriptManager.RegisterStartupScript(this, GetType(), "", "Reset(0);", true);
            }
            else
            {
                // Any stored value other than 1 counts as hidden, so this branch shows the panel
                // again with Reset(1).
                Session["ShowPanel"] = "1";
                ScriptManager.RegisterStartupScript(this, GetType(), "", "Reset(1);", true);
            }
        }

    }
}
