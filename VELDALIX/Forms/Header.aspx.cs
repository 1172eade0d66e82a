/*
 * Builds the header frame of the application. On each load it checks the login session and picks
 * the logo, title and version label by deployment mode. It then fills the company, client, user
 * and financial-year labels from session values and business-layer lookups. If the session lacks
 * the company or registration values, it writes a script that reopens the parent window at a login
 * page and stops. Two click handlers record a logout and abandon the session. The home link
 * records a logout but sends the parent window on with the session still in place.
 */
using System;
using BLayer;

public partial class Header : System.Web.UI.Page
{
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    clsFrmClientMaster frmCM = new clsFrmClientMaster();
    string sCompType = "";
    /// <summary>
    /// Read from the static clsIMS2SD.isSDWorkFlow when the page object is built, so each request
    /// sees the value current at that moment. It decides where the version and company labels come
    /// from, and whether HyperLinkLogout_Click cleans plan details.
    /// </summary>
    public bool SDWorkFlow = clsIMS2SD.isSDWorkFlow;
    clsIMS2SD ims2sd = new clsIMS2SD();
    protected void Page_Load(object sender, EventArgs e)
    {
        // All three keys are later read with ToString, so the page leaves before any of that runs
        // when one is missing. The script targets '_parent' because the header sits inside another
        // window, and the whole outer page must move.
        if (Session["CompId"] == null || Session["RegProduct"] == null || Session["RegValue"] == null)
        {
            if (clsVersion.IsSAAS())
            {
                // The SaaS login page is chosen by the logo URL the control carries at this point,
                // before the branding below sets it for this request. ComLogo.gif leads to
                // default.aspx; any other URL leads to index.aspx.
                if (this.compType.ImageUrl == "~/images/ComLogo.gif")
                {
                    Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
                    return;
                }
                Response.Write("<script>window.open('../index.aspx?_action=_session_false','_parent');</script>");
                return;
            }
            Response.Write("<script>window.open('../','_parent');</script>");
            return;
        }
        // ltVersion (a LinkButton) shows in on-premise mode and ltVersion1 (a Literal) in SaaS
        // mode. Both get the same text below, but only one is visible.
        if (clsVersion.IsSAAS())
        {
            ltVersion.Visible = false;
            ltVersion1.Visible = true;
            if (clsVersion.SAAStype() == "evrotec")
            {
                this.Page.Title = "XBRL Software";
                compType.ImageUrl = "~/images/ComLogo.gif";
            }
            else
            {
                compType.ImageUrl = "~/images/ComLogo.gif";
            }
        }
        else
        {
            ltVersion1.Visible = false;
            ltVersion.Visible = true;

            sCompType = clsVersion.GetCompTypeSession();
            if (sCompType == "KDK")
            {
                compType.ImageUrl = "~/images/ComLogo.gif";
            }
            else
            {
                this.Page.Title = "XBRL Software";
                compType.ImageUrl = "~/images/ComLogo.gif";
            }
        }
        if (!SDWorkFlow)
        {
            // The version text is the version name plus the registered edition derived from
            // RegProduct and RegValue. In SD workflow, the plan's display name takes its place and
            // the company name comes from the plan's FirmName.
            ltVersion.Text = clsVersion.GetVersionName() + " " + clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString());
            ltVersion1.Text = clsVersion.GetVersionName() + " " + clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString());
            lblCompanyName.Text = frmSignUp.getCompanyName(Session["CompID"].ToString());
        }
        else
        {
            //***** Call to the part which handles the SD plan details **//
                ltVersion.Text = clsVersion.GetVersionName() + " " + ims2sd.getPlanDetailsFromTheDataBase("display_plan_name").ToString();
                ltVersion1.Text = clsVersion.GetVersionName() + " " + ims2sd.getPlanDetailsFromTheDataBase("display_plan_name").ToString();
                lblCompanyName.Text = ims2sd.getPlanDetailsFromTheDataBase("FirmName");
        }
        if (Session["ClientId"] != null)
        {
            // The selected client is looked up by company GUID and integer client id. Its company
            // type is cached in Session["ClientType"], which the sign-out handlers remove.
            clsCPfrmClientMaster objCoy = frmCM.GetClientListByClientId(new Guid(Session["CompID"].ToString()), Convert.ToInt32(Session["ClientId"].ToString()));
            lblSelectClientName.Text = objCoy.sCompanyName.ToString();
            Session["ClientType"]=objCoy.nCompanyType.ToString();
        }
        else
        {
            lblSelectClientName.Text = "";
        }

        // Known eight-digit financial-year keys are shown with a dash; for example, "20162017"
        // becomes "2016-2017". Any other value is shown as stored.
        if (Session["FinYear"].ToString() == "20122013")
        {
            lblYear.Text = "2012-2013";
        }
        else if (Session["FinYear"].ToString() == "20142015")
        {
            lblYear.Text = "2014-2015";
        }
        else if (Session["FinYear"].ToString() == "20162017")
        {
            lblYear.Text = "2016-2017";
        }
        else if (Session["FinYear"].ToString() == "20182019")
        {
            lblYear.Text = "2018-2019";
        }
        else if (Session["FinYear"].ToString() == "20202021")
        {
            lblYear.Text = "2020-2021";
        }
        else if (Session["FinYear"].ToString() == "20222023")
        {
            lblYear.Text = "2022-2023";
        }
        else
        {
            lblYear.Text = Session["FinYear"].ToString();
        }
        // A missing taxonomy defaults to "CI", so the comparison below always has a value and
        // later requests see the same default.
        if (Session["Taxonomy"] == null)
        {
            Session["Taxonomy"]="CI";
            
        }
        if (Session["Taxonomy"].ToString() == "CI")
        {
            // IsConsolidated "1" appends "[ Consolidated ]", "0" appends "[ Standalone ]", and any
            // other value appends no tag. The taxonomy suffix that follows is HTML markup, with
            // TaxonomyType in parentheses when present, and is rendered in blue by the label.
            if (Session["IsConsolidated"].ToString() == "1")
            {
                lblYear.Text = lblYear.Text + " [ Consolidated ] ";
            }
            else if (Session["IsConsolidated"].ToString() == "0")
            {
                lblYear.Text = lblYear.Text + " [ Standalone ] ";
            }
            if (Session["TaxonomyType"] != null)
            {
                lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: C&I  (" + Session["TaxonomyType"].ToString() + ") </span>";
            }
            else
            {
                lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: C&I  </span>";
            }

        }
        else
        {
            if (Session["TaxonomyType"] != null)
            {
                lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: Cost Audit (" + Session["TaxonomyType"].ToString() + ") </span>";
            }
            else
            {
                lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: Cost Audit  </span>";
            }
        }
        // The user name is looked up by company id and user id, both taken from the session.
        lblusername.Text = frmSignUp.getUser(Session["CompID"].ToString(), Session["UserId"].ToString());
    }
    protected void lblSignout_Click(object sender, EventArgs e)
    {
        clsLoginHistory objLH = new clsLoginHistory();
        // The logout is recorded before the session is cleared, because the user id it needs is
        // read from the session.
        if (Session["UserID"] != null)
        { objLH.setLogout(Session["UserID"].ToString(), Request.UserHostAddress); }
        // Both branches empty and abandon the session; they differ in the page the parent window
        // opens.
        if (clsVersion.IsSAAS())
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
        
            Session.Remove("ClientId");
            Session.Remove("ClientType");
            Session.Remove("LoginHistoryId");
            Session.RemoveAll();
            Session.Abandon();   
            Response.Write("<script>window.open('../','_parent');</script>");
        }
    }
    /// <summary>
    /// Records a logout like the sign-out handlers but leaves the session intact. The parent window
    /// opens the plan chooser in SaaS mode or the site root otherwise, with session values still
    /// available there.
    /// </summary>
    protected void lnkGoHome_Click(object sender, EventArgs e)
    {
        clsLoginHistory objLH = new clsLoginHistory();
        if (Session["UserID"] != null)
        { objLH.setLogout(Session["UserID"].ToString(), Request.UserHostAddress); }
        if (clsVersion.IsSAAS())
        {
            Response.Write("<script>window.open('../chooseplan.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            Response.Write("<script>window.open('../','_parent');</script>");
        }
    }
    protected void HyperLinkLogout_Click(object sender, EventArgs e)
    {
        clsLoginHistory objLH = new clsLoginHistory();
        if (Session["UserID"] != null)
        { objLH.setLogout(Session["UserID"].ToString(), Request.UserHostAddress); }
        if (clsVersion.IsSAAS())
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {

            Session.Remove("ClientId");
            Session.Remove("ClientType");
            Session.Remove("LoginHistoryId");
            Session.RemoveAll();
            Session.Abandon();
            Response.Write("<script>window.open('../','_parent');</script>");
        }
        //*** Call to clean the data ***//
        if (SDWorkFlow)
        {
            // Runs after the session has been emptied and abandoned. Of the two logout handlers,
            // only this one clears SD plan details.
            ims2sd.updateOrCleanPlanDetails("Clean","");
        }
    }
}
