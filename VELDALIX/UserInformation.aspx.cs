/*
 * Shows one company's signup details and subscription status, chosen by the numeric "nid"
 * query-string value. Page_Load parses that id into a field and calls fillfields, which loads the
 * signup row through the LINQ data context and writes its text values, HTML-encoded, into Literal
 * controls. The row's company Guid then selects the newest plan-change row, whose renewal date
 * gives the creation date, a one-year expiry and the InForce or Suspended label.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Sql;
using System.Data.SqlClient;
using DbLayer;
 

public class UserInformation : System.Web.UI.Page, IRequiresSessionState
{

    #region Controls
    protected ImageButton imgBack;
    protected Literal ltMessage;
    protected HtmlTableRow tblMessage;
    protected Literal ltUserName_EmailId;
    protected Literal ltCompanyname;
    protected Literal ltFirstName;
    protected Literal ltLastName;
    protected Literal ltOfficeNo;
    protected Literal ltBuildingNo;
    protected Literal ltBuildingName;
    protected Literal ltArea;
    protected Literal ltCity;
    protected Literal ltState;
    protected Literal ltPinCode;
    protected Literal ltPlanName;
    protected Literal ltSubscriptionType;
    protected Literal ltSubcriptionStatus;
    protected Literal ltValidDate;
    protected Literal ltAccountCreatedBy;
    protected Literal ltDateOfCreation;
    protected HtmlTable tbLogin;
    #endregion

    #region Variable Declaration
    DataSet ds = new DataSet();
    /// <summary>
    /// Data context behind both the signup lookup and the plan-change lookup in fillfields.
    /// </summary>
    DataClasses1DataContext dcdc = new DataClasses1DataContext();
    tblNewSignup signup = new tblNewSignup();
    BLayer.clsFillControl objFillctrl = new BLayer.clsFillControl();
    clsDBOperation objMain = new clsDBOperation();
    
    /// <summary>
    /// Signup id parsed in Page_Load and read by fillfields.
    /// </summary>
    int nid; 
    #endregion
    /// <summary>
    /// Hides the base Profile member and casts the request's profile to DefaultProfile.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    protected new HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    #region BriefDescription
    /// <summary>
    ///	UserInformation Page used to view a company's signup information
    ///	and the state of its subscription.
    ///</summary>
    #endregion

    #region Page_Load
    // This eventis generally used to bind data from
    //a different tier (e.g., the database) to the page.

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // A missing "nid" parameter gives 0, since Convert.ToInt32 maps null to 0; a non-numeric
        // value throws FormatException.
        nid = Convert.ToInt32(Request.QueryString["nid"]);
        // No IsPostBack check, so the fields are reloaded on every request, postbacks included.
        fillfields();
    }
    #endregion

    #region FillFields 
    /// <summary>
    /// Function for to fill the controls with the signup and subscription details
    /// </summary>

    private void fillfields()
    {
        Guid uCompId;
        // SingleOrDefault throws if more than one signup row shares this nId.
        tblNewSignup signupRow = dcdc.tblNewSignups.SingleOrDefault(n => n.nId == nid);
        ltCompanyname.Text = HttpUtility.HtmlEncode(signupRow.CompanyName);
        ltUserName_EmailId.Text = HttpUtility.HtmlEncode(signupRow.emailId);
        ltFirstName.Text = HttpUtility.HtmlEncode(signupRow.FirstName);
        ltLastName.Text = HttpUtility.HtmlEncode(signupRow.LastName);
        ltOfficeNo.Text = HttpUtility.HtmlEncode(signupRow.OfficeNumber);
        ltBuildingNo.Text = HttpUtility.HtmlEncode(signupRow.BuildingNumber);
        ltBuildingName.Text = HttpUtility.HtmlEncode(signupRow.BuildingName);
        ltArea.Text = HttpUtility.HtmlEncode(signupRow.Area);
        ltState.Text = HttpUtility.HtmlEncode(signupRow.sState.ToString());
        ltCity.Text = HttpUtility.HtmlEncode(signupRow.sCity.ToString());
        ltPinCode.Text = HttpUtility.HtmlEncode(signupRow.PinCode.ToString());
        ltPlanName.Text = HttpUtility.HtmlEncode(signupRow.PlanName);
        // The Guid round-trips through ViewState and ToString before it filters the plan changes.
        ViewState["uCompId"] = signupRow.uCompId;
        uCompId = new Guid(ViewState["uCompId"].ToString());

        // The highest nId for this company is taken as the most recent plan change.
        tblSignUpPlanChange lastPlanChange = dcdc.tblSignUpPlanChanges.Where(objPlan => objPlan.CompanyId == uCompId).OrderByDescending(objPlan => objPlan.nId).FirstOrDefault();

        ltAccountCreatedBy.Text = HttpUtility.HtmlEncode(lastPlanChange.ApprovedBy);
        ltDateOfCreation.Text = lastPlanChange.RenewSubscriptionDate.ToString();

        // The subscription lasts 365 days from the renewal date; a renewal 10 days ago gives a
        // validTill 355 days ahead.
        DateTime validTill = Convert.ToDateTime(lastPlanChange.RenewSubscriptionDate).AddDays(365);

        ltValidDate.Text = validTill.ToString();
        // Compared with local server time; a validTill equal to or before now yields Suspended.
        if (validTill > DateTime.Now)
        {
            ltSubcriptionStatus.Text = "InForce";
        }
        else
        {
            ltSubcriptionStatus.Text = "Suspended";
        }
    }



    #endregion
}
