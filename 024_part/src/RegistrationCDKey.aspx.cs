/*
 * Collects company registration details for the client id held in session, saves them as a new or
 * updated company record, and stores the company id and a CD key in session before redirecting to
 * MPLoginI.aspx. Page_Load decides whether the client already has a company and, if not, fills the
 * state list. Choosing a state reloads the city list for it. Every query helper leaves its result
 * in the shared ds field, which the caller binds right after.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Interop.KDKWIN;


public partial class RegistrationCDKey : UserInfo
{
    HibCommon hibcomm = new HibCommon();
    /// <summary>
    /// Shared result holder, overwritten by each lookup and by SqlSelectCmd, so its contents depend
    /// on the last call.
    /// </summary>
    DataSet ds;
    SqlConnection Sqlcon; SqlCommand Sqlcmd; SqlTransaction Sqltran;
    SqlDataAdapter sda = new SqlDataAdapter();
    DataSet dsCompany;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int id = Convert.ToInt32(Session["ClientId"]);
            // A row here means the client already has a company, so the state and city lists are
            // not filled on this path.
            ds = hibcomm.Check_CompanyIdClientId(id, 0);
            if (ds.Tables[0].Rows.Count > 0)
            {
                Session["Check"] = "OLDUSer";
            }
            else
            {
                Session["Check"] = null;
                SqlSelectCmd("select name from  State order by name");
                ddlState.DataSource = ds;
                ddlState.DataTextField = "name";
                ddlState.DataValueField = "name";
                ddlState.DataBind();
                // The placeholder at index 0 is why btnNext_Click requires SelectedIndex above
                // zero.
                ddlState.Items.Insert(0, "Select");


                ddlCity.Items.Insert(0, "Select");
                
                
            }
        }
    }
    /// <summary>
    /// Depends on ConInitForSpSelectCmdDS to prepare sda and Sqlcon for the query; the rows land in
    /// the ds field rather than being returned.
    /// </summary>
    void SqlSelectCmd(string Query)
    {
        ConInitForSpSelectCmdDS(Query);
        ds = new DataSet();
        sda.Fill(ds);
        sda.Dispose();
        Sqlcon.Dispose();
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        // Every text field must be non-empty, and both lists must have a real entry chosen past
        // the "Select" placeholder.
        if (!(string.IsNullOrEmpty(txtCDKey.Text)) && !(string.IsNullOrEmpty(txtcname.Text)) && !(string.IsNullOrEmpty(txtuname.Text)) && !(string.IsNullOrEmpty(txtStdCode.Text)) && !(string.IsNullOrEmpty(txtcnumber.Text)) && !(string.IsNullOrEmpty(txtMobileNumber.Text))
            && !(string.IsNullOrEmpty(txtEmail.Text)) && !(string.IsNullOrEmpty(txtLine1.Text)) && !(string.IsNullOrEmpty(txtArea.Text)) && ddlState.SelectedIndex > 0 && ddlCity.SelectedIndex > 0 && !(string.IsNullOrEmpty(txtPinCode.Text))
            )
        {
            int id = Convert.ToInt32(Session["ClientId"]);

            // The existence check is repeated here, so a company created after the page loaded is
            // updated rather than inserted twice.
            ds = hibcomm.Check_CompanyIdClientId(id, 0);
            int CompanyId = 0;
            if (ds.Tables[0].Rows.Count == 0)
            {
                // Company id 0 goes with the "Insert" mode, since no record exists yet.
                CompanyId = hibcomm.CompanyVerify_Insert_Update(id, txtcname.Text.Trim(), txtuname.Text.Trim(), txtLine1.Text.Trim(), txtArea.Text.Trim(), ddlCity.SelectedItem.Text,
                                                                               ddlState.SelectedValue, txtPinCode.Text.Trim(), txtStdCode.Text.Trim(), txtcnumber.Text.Trim(), txtMobileNumber.Text.Trim(), txtEmail.Text.Trim(),
                                                                               0, "Insert");
            }
            else
            {
                CompanyId = hibcomm.CompanyVerify_Insert_Update(id, txtcname.Text.Trim(), txtuname.Text.Trim(), txtLine1.Text.Trim(), txtArea.Text.Trim(), ddlCity.SelectedItem.Text,
                                                                               ddlState.SelectedValue, txtPinCode.Text.Trim(), txtStdCode.Text.Trim(), txtcnumber.Text.Trim(), txtMobileNumber.Text.Trim(), txtEmail.Text.Trim(),
                                                                               Convert.ToInt32(ds.Tables[0].Rows[0]["CompanyId"]), "Update");
            }
            
            Session["CompanyId"] = Convert.ToInt32(CompanyId);

            Session["SerialNo"] = "1445-4828-4137-2693-5737";

            // The key comes from lblRegKey, not from the txtCDKey field checked above.
            Session["CDKey"] = lblRegKey.Text.Trim();
            hibcomm.SetCookieKey();
            // Passing false lets the request finish normally instead of ending it on the spot.
            Response.Redirect("MPLoginI.aspx", false);
        }
        else
        {
            lblError.Text = "Please Fill Required Details";
            lblError.Visible = true;
        }
    }
    protected void btnLater_Click(object sender, EventArgs e)
    {
        // Skipping registration clears any serial number and stores a demo key instead.
        Session["SerialNo"] = null;
        Session["CDKey"] = "DEMO-CDKEY-2332-DEMO";

        hibcomm.SetCookieKey();
        Response.Redirect("MPLoginI.aspx", false);
    }
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Single quotes are doubled so a state name containing an apostrophe still forms a valid
        // SQL string literal.
        SqlSelectCmd("select name from  City where StateName ='" +  ddlState.SelectedValue.Replace("'", "''") + "' order by name");
        ddlCity.DataSource = ds;
        ddlCity.DataTextField = "name";
        ddlCity.DataValueField = "name";
        ddlCity.DataBind();
        // The placeholder is added again after each rebind, because binding replaces all existing
        // items.
        ddlCity.Items.Insert(0, "Select");
    }
}
