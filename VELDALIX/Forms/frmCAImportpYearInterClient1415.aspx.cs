/*
 * Lets a signed-in user apply the current client's settings to other clients through the stored
 * procedure spCAPyearImport1415. Page_Load checks the session and, on first load, calls the
 * procedure with Action FillOtherCompanyList. It fills grdeGalvevia from table 0 of the result and
 * lblCompany from table 1. btnImport_Click runs the procedure with Action ApplySettingOtherCompany
 * for each checked row that has a non-empty hfnID value, then shows one alert for the whole batch.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DbLayer;

public partial class Forms_frmCAImportpYearInterClient1415 : System.Web.UI.Page
{
    private BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    private DataClasses1DataContext DCDC = new DataClasses1DataContext();
    private clsExcelImport clsExcel = new clsExcelImport();
    protected void Page_Load(object sender, EventArgs e)
    {
     
        // If any of these keys is missing, the script opens the default page in the parent frame.
        // The return ends only Page_Load, not the request.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (!IsPostBack)
        {
            Hashtable htForValues = new Hashtable();
            clsDBOperation objclsDBOperation = new clsDBOperation();
            htForValues.Clear();
            htForValues.Add("Action", "FillOtherCompanyList");
            htForValues.Add("nClientID", Session["ClientId"].ToString());
            htForValues.Add("uCompID", Session["CompID"].ToString());
            DataSet ds = objclsDBOperation.GetDataSet("spCAPyearImport1415", CommandType.StoredProcedure, htForValues);
            if (ds != null)
            {
                // Table 1 supplies the company name, so this code needs at least two tables. A
                // null DataSet leaves the grid unbound.
                if (ds.Tables[1].Rows.Count > 0)
                {
                    lblCompany.Text = ds.Tables[1].Rows[0]["sCompanyName"].ToString();
                }
                grdeGalvevia.DataSource = ds.Tables[0];
                grdeGalvevia.DataBind();
            }
        }
    }


    protected void btnImport_Click(object sender, EventArgs e)
    {
        clsDBOperation objclsDBOperation = new clsDBOperation();
        Hashtable htForValues = new Hashtable();
        bool bFailed = false;

        // A failure is caught for each row on its own, so one failing client does not stop the
        // others. The single Hashtable is cleared and refilled on each call.
        for (int i = 0; i < grdeGalvevia.Rows.Count; i++)
        {
            if (((CheckBox)grdeGalvevia.Rows[i].FindControl("chkOne")).Checked == true)
            {

                string sDestClientId = ((HiddenField)grdeGalvevia.Rows[i].FindControl("hfnID")).Value;
                if (!string.IsNullOrEmpty(sDestClientId))
                {
                    try
                    {
                        htForValues.Clear();
                        htForValues.Add("Action", "ApplySettingOtherCompany");
                        htForValues.Add("uCompId", Session["CompID"].ToString());
                        htForValues.Add("nClientID", Session["ClientId"].ToString());
                        htForValues.Add("DesNClientID", sDestClientId);
                        htForValues.Add("InsertBy", Session["UserID"].ToString());
                        objclsDBOperation.ExecuteNonQuery("spCAPyearImport1415", CommandType.StoredProcedure, htForValues);
                    }
                    catch
                    {
                        bFailed = true;
                    }
                }
            }
        }
        // A single failure switches the message for the whole batch, without saying which clients
        // failed.
        if (bFailed)
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) could not be applied to one or more selected companies !');", true);
        else
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) Apply to all selected companies successfully !');", true);
    }
}
