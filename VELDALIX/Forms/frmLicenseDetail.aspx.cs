/*
 * Builds a license summary page that shows the plan or registration type, the returns allowed and
 * remaining, the sub-users, mail and user-group features, and a repeater of company filings.
 * Page_Load hides the registration-only rows when clsIMS2SD.isSDWorkFlow is set and leaves early
 * if the session has no company. Otherwise it fills the labels from plan details in the SD
 * workflow, or from registration values in session through clsVersion. It then calls fillgrid,
 * which runs spLicenseDetail through the shared ds and hst fields and sets the remaining counts.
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


public partial class Forms_frmLicenseDetail : System.Web.UI.Page
{

    private DataSet ds = new DataSet();
    /// <summary>
    /// Parameter table for the stored procedure; it is a field, so each use must clear it first.
    /// </summary>
    private Hashtable hst = new Hashtable();
    clsDBOperation objMain = new clsDBOperation();
    clsIMS2SD ims2sd = new clsIMS2SD();
    protected void Page_Load(object sender, EventArgs e)
    {

        // These four rows hold values that the SD branch below never fills, so they are hidden in
        // that workflow.
        trRegYear.Visible = !clsIMS2SD.isSDWorkFlow;
        trUserAllowed.Visible = !clsIMS2SD.isSDWorkFlow;
        trMailFacility.Visible = !clsIMS2SD.isSDWorkFlow;
        trUserGroupManagement.Visible = !clsIMS2SD.isSDWorkFlow;

        // Without a company in session, a script reloads default.aspx in the parent frame and the
        // method returns before any label or grid is touched; fillgrid also reads
        // Session["CompID"].
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");

            return;
        }
        if (clsIMS2SD.isSDWorkFlow)
        {

            lblLicenseType.Text = ims2sd.getPlanDetailsFromTheDataBase("display_plan_name").ToUpper() + " (" + ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() + ")";
            string planstatus = ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper();
            // Trial plans show the plan maximum with zero remaining, and the filled-returns count
            // is never queried.
            if (planstatus == "TRIAL" || planstatus == "TRIAL_EXPIRED")
            {
                lblEfilling.Text = ims2sd.getPlanDetailsFromTheDataBase("cMaxNoOfReturnsAllowed");
                lblremainEfilling.Text = "0";
            }
            else
            {
                lblEfilling.Text = ims2sd.getPlanDetailsFromTheDataBase("cMaxNoOfReturnsAllowed");
                int maxreturns, reamingreturns;
                // Despite its name, reamingreturns holds the filled count: a maximum of 50 with 12
                // filled gives 38. If either value fails to parse, the remaining label falls back
                // to the maximum.
                if (int.TryParse(ims2sd.getPlanDetailsFromTheDataBase("cMaxNoOfReturnsAllowed"), out maxreturns) && int.TryParse(ims2sd.getFilledReturns(), out reamingreturns))
                {
                    int remainingreturns = maxreturns - reamingreturns;
                    lblremainEfilling.Text = remainingreturns.ToString().Trim();
                }
                else
                    lblremainEfilling.Text = ims2sd.getPlanDetailsFromTheDataBase("cMaxNoOfReturnsAllowed");
            }
        }
        else
        {

            // Session["IsReg"] must be set, because calling ToString on null throws.
            if (Session["IsReg"].ToString().ToLower() == "true".ToLower())
            {
                // The stored registration year is shown one lower, so 25 is shown as 24;
                // Convert.ToInt16 limits the value to the short range.
                lblYear.Text = (Convert.ToInt16(Session["RegYear"].ToString()) - 1).ToString();
                lblEfilling.Text = clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(),
                                                                 Session["RegValue"].ToString()).ToString();
                lblUserAllowed.Text = clsVersion.GetRegSubUsers(Session["RegProduct"].ToString(),
                                                                Session["RegValue"].ToString()).ToString();
                lblLicenseType.Text = clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(),
                                                                    Session["RegValue"].ToString()).ToString();
                lblMailFacility.Text = clsVersion.GetRegEMail(Session["RegProduct"].ToString(),
                                                              Session["RegValue"].ToString()).ToString();
                // Only an exact "true" or "false", in any case, becomes a word; any other value is
                // shown as returned.
                if (lblMailFacility.Text.ToLower() == "false")
                {
                    lblMailFacility.Text = "Not Available";
                }
                else
                    if (lblMailFacility.Text.ToLower() == "true")
                    {
                        lblMailFacility.Text = "Available";
                    }

                lblURM.Text = clsVersion.GetRegURM(Session["RegProduct"].ToString(),
                                                   Session["RegValue"].ToString()).ToString();
                if (lblURM.Text.ToLower() == "false")
                {
                    lblURM.Text = "Not Available";
                }
                else
                    if (lblURM.Text.ToLower() == "true")
                    {
                        lblURM.Text = "Available";
                    }

            }
            else
            {
                // Fills placeholders only; fillgrid still runs afterwards and reads RegProduct and
                // RegValue from session.
                BlankLabel();
            }
        }

        fillgrid();

    }
    protected void BlankLabel()
    {
        lblYear.Text = "-";
        lblEfilling.Text = "0";
        lblUserAllowed.Text = "0";
        lblLicenseType.Text = "Unregistered";
        lblMailFacility.Text = "Not Available";
        lblURM.Text = "Not Available";
    }
    private void fillgrid()
    {
        // Clearing is required because Hashtable.Add throws on a key that is already present.
        hst.Clear();
        hst.Add("Action", "CmpnyDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("sFinYear", Session["finYear"].ToString());
        ds = objMain.GetDataSet("spLicenseDetail", CommandType.StoredProcedure, hst);
        if (ds.Tables.Count > 0)
        {
            // Each flag is counted separately, so a row flagged in two columns counts twice. For
            // example, 10 allowed minus (3 + 2 + 1) flagged rows leaves 4, and a negative result
            // is clamped to 0.
            DataRow[] drStandAlone = ds.Tables[0].Select("standalone=1");
            DataRow[] drConsolidate = ds.Tables[0].Select("consolidate=1");
            DataRow[] drCostAudit = ds.Tables[0].Select("costaudit=1");

            if (!clsIMS2SD.isSDWorkFlow)
            {
                lblremainEfilling.Text = (clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(),
                                                                    Session["RegValue"].ToString()) -
                                      (drStandAlone.Count() + drConsolidate.Count() + drCostAudit.Count())).ToString();

                if (Convert.ToInt32(lblremainEfilling.Text) < 0)
                    lblremainEfilling.Text = "0";

                rptOscarNominees.DataSource = ds.Tables[0];
                rptOscarNominees.DataBind();
            }
            else
            {
                // Active and expired plans list the filings. Trial plans bind an empty clone with
                // the same columns, so the repeater renders no rows. Any other status leaves the
                // repeater unbound.
                string planstatus = ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper();


                if (planstatus == "ACTIVE" || planstatus == "EXPIRED")
                {
                    rptOscarNominees.DataSource = ds.Tables[0];
                    rptOscarNominees.DataBind();
                }
                else if (planstatus == "TRIAL" || planstatus == "TRIAL_EXPIRED")
                {
                    DataTable dt = ds.Tables[0].Clone();
                    rptOscarNominees.DataSource = dt;
                    rptOscarNominees.DataBind();
                }
            }
        }

        // This block runs in both workflows. The first row of the second table holds UserCount,
        // and the remaining users are the allowed sub-users minus that count: 5 allowed with 7
        // users gives -2, which is shown as 0.
        if (ds.Tables.Count > 1)
        {
            if (ds.Tables[1].Rows.Count > 0)
            {
                int userCount = Convert.ToInt32(ds.Tables[1].Rows[0]["UserCount"].ToString());
                lblremainUser.Text = (clsVersion.GetRegSubUsers(Session["RegProduct"].ToString(),
                                                                Session["RegValue"].ToString()) - userCount).ToString();
                if (Convert.ToInt32(lblremainUser.Text) < 0)
                    lblremainUser.Text = "0";
            }
        }
    }
}
