/*
 * Lets an administrator change a client's CIN value in tblClientMaster. The flow runs in three
 * postbacks: a company ID is looked up to fill the client drop-down, selecting a client shows its
 * current CIN, and the update writes the new CIN. The company GUID found in the first step is kept
 * in ViewState so the update postback can use it. Page_Load admits requests only in SaaS mode with
 * an admin session.
 */
#region NameSpaces
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls; 
#endregion

public partial class Admin_ChangeUserCIN : System.Web.UI.Page
{
    clsDBOperation obj = new clsDBOperation();
    Hashtable hstParameters;
    /// <summary>
    /// Filled during a request only; across postbacks the value lives in ViewState["uCompID"].
    /// </summary>
    Guid uCompID;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside SaaS mode every request ends the session and is redirected to logout; in SaaS
        // mode both session keys must be present.
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
                return;
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
    }
    protected void btnGetClients_Click(object sender, EventArgs e)
    {
        string sQuery = "";

        if (txtCompanyID.Text != "")
        {
            // Apostrophes are stripped before the ID is placed in the filter text passed to the
            // stored procedure; with an empty box no filter is sent.
            sQuery = " AND CompanyId = '" + txtCompanyID.Text.Replace("'", "") + "'";
        }

        Hashtable hstParameters = new Hashtable();
        hstParameters.Add("Action", "GetcompanyDetails");
        hstParameters.Add("Query", sQuery);
        DataSet ds = obj.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, hstParameters);

        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row's CompID is used, then stored as a string for later
                // postbacks.
                uCompID = new Guid(ds.Tables[0].Rows[0]["CompID"].ToString());
                ViewState["uCompID"] = uCompID.ToString();
                GetClients(uCompID);

                // A list holding a single entry is treated as having no clients.
                if (ddlClientList.Items.Count == 1)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('No Clients for this Company Id');", true);
                    return;
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('No Records for this Company Id');", true);
            }
        }


    }
    private void GetClients(Guid compId)
    {
        hstParameters = new Hashtable();

        hstParameters.Clear();
        hstParameters.Add("uCompID", compId);
        obj.FillDropDownList(ddlClientList, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");

        // Refilling the client list clears any CIN shown for a previously selected client.
        txtCIN.Text = "";
    }
    protected void ddlClientList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The value "0" marks no real client selection; ResetFields also selects it.
        if (ddlClientList.SelectedValue != "0")
        {
            DataTable dt = new DataTable();

            // Apostrophes are doubled so the selected value stays inside the quoted literal.
            dt = obj.GetDataTable("SELECT sCIN FROM tblClientMaster WHERE nClientId = '" + ddlClientList.SelectedValue.Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                txtCIN.Text = dt.Rows[0][0].ToString();
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please Enter Correct Company Id');", true);
            }
        }
        else
        {
            txtCIN.Text = "";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please select Other Client');", true);
        }
    }
    protected void btnUpdateCIN_Click(object sender, EventArgs e)
    {
        int i = 0;
        DataTable dt = new DataTable();

        if (ViewState["uCompID"] != null)
        {
            // Restores the company GUID from the lookup postback; without it the field keeps its
            // default value.
            uCompID = new Guid((string)ViewState["uCompID"]);
        }

        // The new CIN is trimmed and upper-cased the same way as in the update, so the duplicate
        // check matches the stored form; it only counts clients of this company with nStatus '1'.
        dt = obj.GetDataTable("SELECT * FROM tblClientMaster WHERE sCIN ='" + txtNewCIN.Text.Trim().ToUpper().Replace("'", "''") + "' AND uCompId ='" + uCompID + "' AND nStatus='1' ");
        if (dt.Rows.Count > 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('CIN ALREADY EXIST !!');", true);
        }
        else
        {
            i = obj.ExecuteNonQuery("UPDATE tblClientMaster SET sCIN ='" + txtNewCIN.Text.Trim().ToUpper().Replace("'", "''") + "' WHERE nClientId = '" + ddlClientList.SelectedValue.Replace("'", "''") + "'");
            // Success means exactly one row changed; the client list is then emptied so a new
            // lookup is needed.
            if (i == 1)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('CIN Updated SUCCESSFULLY');", true);
                ddlClientList.Items.Clear();
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('CIN NOT Updated');", true);
            }
        }
        // Runs after every outcome, including a duplicate, so all inputs are cleared.
        ResetFields();
    }
    private void ResetFields()
    {
        txtCIN.Text = "";
        txtCompanyID.Text = "";
        txtNewCIN.Text = "";
        ddlClientList.SelectedValue = "0";
    }    
}
