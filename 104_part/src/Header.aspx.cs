/*
 * Builds the header frame shown above the application's pages. On each load it checks the session
 * for a company and registration, and if any is missing it writes a script that sends the parent
 * window back to an entry page. Otherwise it fills the logo, version text, company, selected
 * client, year, consolidation, taxonomy and user labels from session values, using the sign-up and
 * client-master objects. The two click handlers record a logout for the current user, then either
 * clear the session or just navigate away. Every redirect is script aimed at '_parent', so the
 * whole window changes rather than only the header.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BLayer;

public class Header : System.Web.UI.Page
{
    /// <summary>
    /// ASP.NET matches these fields by ID to the server controls in the page's markup and assigns
    /// them before Page_Load runs.
    /// </summary>
    protected HtmlHead Head1;
    protected HtmlGenericControl Span1;
    protected Image compType;
    protected Label lblCompanyName;
    protected Label lblSelectClientName;
    protected Label lblYear;
    protected LinkButton ltVersion;
    protected Literal ltVersion1;
    protected Label lblusername;
    protected LinkButton lblSignout;
    protected HtmlGenericControl Span2;
    protected HtmlForm form1;

    //sign up
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    //Client Master
    clsFrmClientMaster frmCM = new clsFrmClientMaster();

    /// <summary>
    /// Set only on the non-SaaS path, from the session's company type, and kept only for the
    /// current request.
    /// </summary>
    string sCompType = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // CompId, RegProduct and RegValue must all be present, because the version text below
        // calls ToString on RegProduct and RegValue.
        if (Session["CompId"] == null || Session["RegProduct"] == null || Session["RegValue"] == null)
        {
            if (clsVersion.IsSAAS())
            {
                // Chooses the SaaS return page from the logo URL set in the markup, since this
                // path has not assigned the logo yet.
                if (compType.ImageUrl == "~/images/ComLogo.gif")
                {
                    Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
                }
                else
                {
                    Response.Write("<script>window.open('../index.aspx?_action=_session_false','_parent');</script>");
                }
            }
            else
            {
                Response.Write("<script>window.open('../','_parent');</script>");
            }
        }
        else
        {
            if (clsVersion.IsSAAS())
            {
                // SaaS shows the Literal and hides the LinkButton, and the other branch does the
                // reverse, so only one version control is visible.
                ltVersion.Visible = false;
                ltVersion1.Visible = true;
                // Both branches set the same logo. Only this type also sets the page title.
                if (clsVersion.SAAStype() == "evrotec")
                {
                    Page.Title = "XBRL Software";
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

              
                // Any company type other than this one also gets the title. The logo is the same
                // either way.
                if (sCompType == "GALNELIO")
                {
                    compType.ImageUrl = "~/images/ComLogo.gif";
                }
                else
                {
                    Page.Title = "XBRL Software";
                    compType.ImageUrl = "~/images/ComLogo.gif";
                }
            }

            // Joins the version name, a space and the registration level derived from the product
            // and value stored in session.
            ltVersion.Text = clsVersion.GetVersionName() + " " + clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString());

            // Copied so that whichever version control is visible shows the same text.
            ltVersion1.Text = ltVersion.Text;


            lblCompanyName.Text = frmSignUp.getCompanyName(Session["CompID"].ToString());

            if (Session["ClientId"] != null)
            {
                // CompID must parse as a Guid and ClientId as an Int32, or these conversions
                // throw. The client's company type is then stored as ClientType for later
                // requests.
                BLayer.clsCPfrmClientMaster clsClientMaster = frmCM.GetClientListByClientId(new Guid(Session["CompID"].ToString()),
                                                              Convert.ToInt32(Session["ClientId"].ToString()));
                lblSelectClientName.Text = clsClientMaster.sCompanyName.ToString();
                Session["ClientType"] = clsClientMaster.nCompanyType.ToString();
            }
            else
            {
                lblSelectClientName.Text = "";
            }
            
            // Known years stored as two four-digit years become a ranged label; for example,
            // 20142015 is shown as 2014-2015. Any other value is shown as stored.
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
            else
            {
                lblYear.Text = Session["FinYear"].ToString();
            }

            // A missing taxonomy defaults to CI, and the default is written back so that later
            // requests see it too.
            if (Session["Taxonomy"] == null)
                Session["Taxonomy"] = "CI";

            if (Session["Taxonomy"].ToString() == "CI")
            {
                // IsConsolidated must be set whenever Taxonomy is CI. A value of 1 adds
                // Consolidated, 0 adds Standalone, and anything else adds nothing.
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
                    // The label text carries an inline HTML span so the taxonomy part shows in
                    // blue, with TaxonomyType in brackets when present.
                    lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: C&I  (" + Session["TaxonomyType"].ToString() + ") </span>";
                }
                else
                {
                    lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: C&I  </span>";
                }

            }
            else if (Session["TaxonomyType"] != null)
            {
                // Any taxonomy other than CI is labelled Cost Audit.
                lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: Cost Audit (" + Session["TaxonomyType"].ToString() + ") </span>";
            }
            else
            {
                lblYear.Text = lblYear.Text + " - <span style='color: Blue'>Taxonomy: Cost Audit  </span>";
            }

            // UserId must also be in session. The name is looked up by company and user together.
            lblusername.Text = frmSignUp.getUser(Session["CompID"].ToString(), Session["UserId"].ToString());
        }




    }

    protected void lblSignout_Click(object sender, EventArgs e)
    {

        //03-09-2020// Save Logout History
        clsLoginHistory clsLoginHis = new clsLoginHistory();
            // The logout is recorded with the request's client address before the session is
            // cleared, while UserID can still be read.
            if (Session["UserID"] != null)
            {
                clsLoginHis.setLogout(Session["UserID"].ToString(), Request.UserHostAddress);
            }

        if (clsVersion.IsSAAS())
        {
            // RemoveAll empties the items at once. Abandon ends the session after this request, so
            // the next request starts a new one.
            Session.RemoveAll();
            Session.Abandon();
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            // These removals run before RemoveAll, which clears every key anyway.
            Session.Remove("ClientId");
            Session.Remove("ClientType");
            //03-09-2020// Delete Login History Id From session
            Session.Remove("LoginHistoryId");
            Session.RemoveAll();
            Session.Abandon();

            Response.Write("<script>window.open('../','_parent');</script>");
        }

        
    }

    protected void lnkGoHome_Click(object sender, EventArgs e)
    {
        //03-09-2020// Save Logout History
        clsLoginHistory clsLoginHis = new clsLoginHistory();
        // Records a logout as sign-out does but leaves the session intact. SaaS users go to the
        // plan page, and others go to the root.
        if (Session["UserID"] != null)
        {
            clsLoginHis.setLogout(Session["UserID"].ToString(), Request.UserHostAddress);
        }

        if (clsVersion.IsSAAS())
        {
            Response.Write("<script>window.open('../chooseplan.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            Response.Write("<script>window.open('../','_parent');</script>");
        }
    }
}
