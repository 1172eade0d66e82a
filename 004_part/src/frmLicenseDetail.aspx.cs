/*
 * Shows a company's license details. On every request it first checks that a company is in
 * session, then fills the license labels from the registration values held in session, or
 * placeholder values when unregistered. It then calls fillgrid, which binds the company's filings
 * to the repeater and works out the remaining e-filings and users. fillgrid reuses the hst and ds
 * fields and clears hst before building its query.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Runtime.Remoting;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLayer;
using BusinessLayer;

public partial class Forms_frmLicenseDetail : System.Web.UI.Page
{
    #region Class variables

    private DataSet ds = new DataSet();
    private Hashtable hst = new Hashtable();
    private clsDBOperation objMain = new clsDBOperation();

    #endregion

    #region Page events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        // IsReg must be in session, and so must RegYear, RegProduct and RegValue when it is
        // "true". A missing key makes ToString throw here.
        if (Session["IsReg"].ToString().ToLower() == "true".ToLower())
        {
            // Shows the year before the registered one, e.g. RegYear "2016" displays 2015.
            lblYear.Text = (Convert.ToInt16(Session["RegYear"].ToString()) - 1).ToString();
            lblEfilling.Text = clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()).ToString();
            lblUserAllowed.Text = clsVersion.GetRegSubUsers(Session["RegProduct"].ToString(), Session["RegValue"].ToString()).ToString();
            lblLicenseType.Text = clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()).ToString();
            lblMailFacility.Text = clsVersion.GetRegEMail(Session["RegProduct"].ToString(), Session["RegValue"].ToString()).ToString();
            // The flag comes back as text: "false" and "true" become readable words, and any other
            // text is shown unchanged. The URM block below follows the same rule.
            if (lblMailFacility.Text.ToLower() == "false")
            {
                lblMailFacility.Text = "Not Available";
            }
            else if (lblMailFacility.Text.ToLower() == "true")
            {
                lblMailFacility.Text = "Available";
            }
            lblURM.Text = clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()).ToString();
            if (lblURM.Text.ToLower() == "false")
            {
                lblURM.Text = "Not Available";
            }
            else if (lblURM.Text.ToLower() == "true")
            {
                lblURM.Text = "Available";
            }
        }
        else
        {
            BlankLabel();
        }
        // Runs for unregistered companies too, and fillgrid still reads RegProduct and RegValue
        // from session.
        fillgrid();
    }

    #endregion

    #region User Defined Methods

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

        // Hashtable.Add throws on a duplicate key, so the shared table is emptied before the
        // parameters are added again.
        hst.Clear();
        hst.Add("Action", "CmpnyDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("sFinYear", Session["finYear"].ToString());
        // Table 0 holds one row per filing with standalone, consolidate and costaudit flags. Table
        // 1, when present, holds UserCount.
        ds = objMain.GetDataSet("spLicenseDetail", CommandType.StoredProcedure, hst);

        if (ds.Tables.Count > 0)
        {
            // A row flagged under more than one column is counted once for each flag it has.
            DataRow[] StandaloneFilling = ds.Tables[0].Select("standalone=1");
            DataRow[] ConsolidatedFilling = ds.Tables[0].Select("consolidate=1");
            DataRow[] CostAuditDataRow = ds.Tables[0].Select("costaudit=1");

            // Remaining equals allowed returns minus all flagged rows, e.g. 10 allowed minus (3 +
            // 2 + 1) gives 4.
            lblremainEfilling.Text = (clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) - (StandaloneFilling.Count() + ConsolidatedFilling.Count() + CostAuditDataRow.Count())).ToString();

            // Reads the label back as a number so a negative result, e.g. 10 - 12, is shown as 0.
            if (Convert.ToInt32(lblremainEfilling.Text) < 0)
            {
                lblremainEfilling.Text = "0";
            }

            rptOscarNominees.DataSource = ds.Tables[0];
            rptOscarNominees.DataBind();
        }
        // Both conditions are needed before Rows[0] is read. Otherwise lblremainUser keeps
        // whatever text it already had.
        if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0)
        {
            int usercount = Convert.ToInt32(ds.Tables[1].Rows[0]["UserCount"].ToString());
            // Allowed sub-users minus the count in use, e.g. 5 - 2 gives 3, and below zero is
            // clamped just after.
            lblremainUser.Text = (clsVersion.GetRegSubUsers(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) - usercount).ToString();

            if (Convert.ToInt32(lblremainUser.Text) < 0)
            {
                lblremainUser.Text = "0";
            }
        }
    }

    #endregion
}
