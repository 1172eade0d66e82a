/*
 * Lists the client's other companies in a grid and copies the current client's settings to each
 * company the user ticks. On first load, Page_Load calls spSYPyearImport with the
 * FillOtherCompanyList action. It shows the company name from the second result table and binds
 * the first table to the grid. btnImport_Click then reads each ticked row's hidden ID and calls
 * the same procedure with the ApplySettingOtherCompany action. Page_Load checks the session and
 * the selected client before doing anything else.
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




public partial class Forms_frmImportExcel : System.Web.UI.Page
{
    BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
     clsExcelImport clsExcel = new clsExcelImport();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            // The script opens the default page in the parent window, so the whole frame set is
            // replaced rather than only this page.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        else
        {
            // Binding only on the first request keeps the checkbox states across postbacks, so
            // btnImport_Click can read what the user ticked.
            if (!IsPostBack)
            {
                clsDBOperation objDB = new clsDBOperation();
                Hashtable hParam = new Hashtable();
                hParam.Clear();
                hParam.Add("Action", "FillOtherCompanyList");
                hParam.Add("nClientID", Session["ClientId"].ToString());
                hParam.Add("uCompID", Session["CompID"].ToString());
                DataSet ds = objDB.GetDataSet("spSYPyearImport", CommandType.StoredProcedure, hParam);
                if (ds != null)
                {
                    // The company name comes from the second result table, and the grid rows come
                    // from the first.
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        lblCompany.Text = ds.Tables[1].Rows[0]["sCompanyName"].ToString();
                    }
                    grdeGalvevia.DataSource = ds.Tables[0];
                    grdeGalvevia.DataBind();
                }
            }
        }
    }

    protected void btnImport_Click(object sender, EventArgs e)
    {
        clsDBOperation objDB = new clsDBOperation();
        Hashtable hParam = new Hashtable();
        bool failed = false;
        // Each ticked row with a non-empty hidden ID gets its own procedure call. A failure is
        // caught and recorded, and the loop goes on, so the other rows are still applied. For
        // example, with three ticked rows where the second throws, the first and third are applied
        // and the failure alert is shown.
        for (int i = 0; i < grdeGalvevia.Rows.Count; i++)
        {
            if (((CheckBox)grdeGalvevia.Rows[i].FindControl("chkOne")).Checked == true)
            {
                string ID = ((HiddenField)grdeGalvevia.Rows[i].FindControl("hfnID")).Value;
                if (!string.IsNullOrEmpty(ID))
                {
                    try
                    {
                        // hParam is shared by all iterations, so it is cleared first; otherwise
                        // Hashtable.Add would throw on the repeated Action key.
                        hParam.Clear();
                        hParam.Add("Action", "ApplySettingOtherCompany");
                        hParam.Add("uCompId",Session["CompID"].ToString());                        
                        hParam.Add("nClientID", Session["ClientId"].ToString());
                        hParam.Add("DesNClientID", ID);
                        hParam.Add("InsertBy", Session["UserID"].ToString());
                        objDB.ExecuteNonQuery("spSYPyearImport", CommandType.StoredProcedure, hParam);
                    }
                    catch 
                    {
                        failed = true;

                    } 
                } 
            }
        }
        // One message covers the whole batch and does not say which companies failed.
        if (failed)
            ScriptManager.RegisterStartupScript(this,typeof(UpdatePanel),"Stop", "alert('Current Setting(s) could not be applied to one or more selected companies !');",true);
        else
            ScriptManager.RegisterStartupScript(this,typeof(UpdatePanel),"Stop", "alert('Current Setting(s) Apply to all selected companies successfully !');",true);
    }
}
