/*
 * In the SAAS version, lets a logged-in admin change a client's CIN. The admin enters a company
 * id, which is looked up through spRegistrationOnline, and that company's clients then fill
 * ddlClientList. Choosing a client shows its current CIN, and btnUpdateCIN_Click writes the new
 * CIN to tblClientMaster. The company Guid found in the first step is kept in ViewState, and the
 * update step reads it back from there.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_ChangeUserCIN : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();

    #region "Properties"
    private Hashtable hstParameters;
    /// <summary>
    /// Set by btnGetClients_Click and restored in btnUpdateCIN_Click, because each request builds a
    /// new page instance and the field alone does not carry over between postbacks.
    /// </summary>
    private Guid uCompID;
    #endregion

    #region Event
    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside the SAAS version the page is never usable: the whole session is dropped and the
        // user is sent to the logout URL. In the SAAS version, both IsAdmin and sUserName must be
        // in session.
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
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
        string sCondition = "";
        
        if (txtCompanyID.Text != "")
        {
            // Single quotes are stripped, not doubled, so O'12 is sent as O12. A blank box leaves
            // the condition empty.
            sCondition = " AND CompanyId = '" + txtCompanyID.Text.Replace("'", "") + "'";
        }

        Hashtable hstTable = new Hashtable();
        hstTable.Add("Action", "GetcompanyDetails");
        hstTable.Add("Query", sCondition);

        DataSet ds = objMain.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, hstTable);

        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row is used, and its CompID must parse as a Guid.
                uCompID = new Guid(ds.Tables[0].Rows[0]["CompID"].ToString());
                ViewState["uCompID"] = uCompID;
                GetClients(uCompID);
                // A list holding a single item is reported as having no clients.
                if (ddlClientList.Items.Count == 1)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('No Clients for this Company Id');", true);
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('No Records for this Company Id');", true);
            }
        }
    }
    #endregion

    #region "User Defined Function"
    private void GetClients(Guid compId)
    {
        hstParameters = new Hashtable();
        hstParameters.Clear();
        hstParameters.Add("uCompID", compId);
        objMain.FillDropDownList(ddlClientList, "spGETCLIENT", System.Data.CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
        txtCIN.Text = "";

    }
    #endregion

    protected void ddlClientList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The value "0" is treated as no client chosen.
        if (ddlClientList.SelectedValue != "0")
        {
            DataTable dtCIN = new DataTable();
            dtCIN = objMain.GetDataTable("SELECT sCIN FROM tblClientMaster WHERE nClientId = '" + ddlClientList.SelectedValue.Replace("'", "''") + "'");
            if (dtCIN.Rows.Count > 0)
            {
                txtCIN.Text = dtCIN.Rows[0][0].ToString();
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
        int intResult = 0;
        if (ViewState["uCompID"] != null)
        {
            uCompID = (Guid)ViewState["uCompID"];
        }
        // The new CIN is trimmed and upper-cased before checking and saving, so " ab12 " becomes
        // "AB12".
        string sNewCIN = txtNewCIN.Text.Trim().ToUpper().Replace("'", "''");
        DataTable dtCheck = new DataTable();
        // A CIN counts as taken only when a row of the same company with nStatus '1' already holds
        // it.
        dtCheck = objMain.GetDataTable("SELECT * FROM tblClientMaster WHERE sCIN ='" + sNewCIN + "' AND uCompId ='"+ uCompID +"' AND nStatus='1' ");
        if (dtCheck.Rows.Count > 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('CIN ALREADY EXIST !!');", true); 
        }
        else
        {
            intResult = objMain.ExecuteNonQuery("UPDATE tblClientMaster SET sCIN ='" + sNewCIN + "' WHERE nClientId = '" + ddlClientList.SelectedValue.Replace("'", "''") + "'");
            // Success means exactly one row changed. Zero or several rows both give the failure
            // alert.
            if (intResult == 1)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('CIN Updated SUCCESSFULLY');", true);
                ddlClientList.Items.Clear();
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('CIN NOT Updated');", true);
            }
        }
        // Runs after every outcome, including duplicates and failures.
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
