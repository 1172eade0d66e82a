/*
 * Lets a user import prior-year data into the form named by the FormName query string, choosing a
 * company from ddlFormName and viewing the import records in GrdSourceCompanies. On first load,
 * Page_Load checks the query string, fills the dropdown and calls filldgrid. filldgrid binds the
 * grid from a stored procedure and leaves the procedure name and parameters in Session and the
 * filter in ViewState. imgAction_Click loads template rows through GetData, runs a delete first
 * for the "reset" command, and saves through Uploadpyear. chkAutoFill_CheckedChanged and the
 * footnote and text-block buttons run form-specific procedures and then rebind the grid.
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
using Microsoft.VisualBasic;
using System.Data.OleDb;
using System.Data.SqlClient;


public partial class Forms_frmCA1415PYearImport : System.Web.UI.Page
{
    DataTable DT = new DataTable();
    /// <summary>
    /// Every alert the handlers show goes through this helper's ShowAlert.
    /// </summary>
    Common objCommon = new Common();
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.MaintainScrollPositionOnPostBack = true;

        if (!IsPostBack)
        {
            try
            {
                // Redirect(string) ends the response, so the code below runs only when FormName is
                // present; the catch redirects as well.
                if (Request.QueryString["FormName"] == null)
                {
                    Response.Redirect("~/ErrorPage.aspx");
                }
            }
            catch
            {
                Response.Redirect("~/ErrorPage.aspx");
            }
            // The comparison is lowercased, so "FCA1PI" or "fca1pi" both show the footnote and
            // text-block buttons.
            if (Request.QueryString["FormName"].ToLower() == "fca1pi")
            {
                btnFootNote.Visible = true;
                btnTextBlock.Visible = true;
            }
            // The dropdown shows sLabel and carries nID as each item's value; "formname" selects
            // the lookup mode of the shared procedure.
            SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    CommonStoreProcedures.AddVarcharParamater("@sFormName", Request.QueryString["FormName"].ToString()),
                    CommonStoreProcedures.AddVarcharParamater("@sType", "formname") 
                };
            CommonStoreProcedures.Fill_DropDown("sp_Get_SourceCompanyGrid", sqlParams, "sLabel", "nID", ddlFormName);
            sqlParams = new SqlParameter[0];
            ViewState["sortOrder"] = "";
            // The form name is inlined into the filter text with each single quote doubled, so a
            // name like O'X becomes 'O''X' inside the SQL literal.
            filldgrid("SC.sFormName ='" + Request.QueryString["FormName"].ToString().Replace("'", "''") + "'");

        }

        // This runs on every request, because the registration is not kept across postbacks; it
        // makes imgAction cause a full postback instead of a partial one. GetCurrent returns null
        // when the page has no ScriptManager.
        ScriptManager sMag = ScriptManager.GetCurrent(this.Page);
        sMag.RegisterPostBackControl(imgAction);
    }
    /// <summary>
    /// Binds the grid from sp_get_IMP_CADataGrid_Application using a ready-made WHERE fragment. The
    /// procedure name and parameter array stay in Session under ProcName and ProcParam, and the
    /// filter stays in ViewState["sWhere"]. Any failure redirects to the error page.
    /// </summary>
    private void filldgrid(string sWhere)
    {
        try
        {
            Session["ProcName"] = null;
            Session["ProcParam"] = null;

            Session["ProcName"] = "sp_get_IMP_CADataGrid_Application";
            DB db = new DB();

            SqlParameter[] sqlParams = new SqlParameter[] { 
                                                        DB.AddWhereParam("@sWhere",sWhere)};
            Session["ProcParam"] = sqlParams;

            GrdSourceCompanies.DataSource = db.GetDataFromReader("sp_get_IMP_CADataGrid_Application", "Application", sqlParams);
            GrdSourceCompanies.DataBind();
            ViewState["sWhere"] = sWhere;
            // Column 1 is hidden only after binding. The autofill and dropdown handlers still read
            // Rows[0].Cells[1] directly.
            GrdSourceCompanies.Columns[1].Visible = false;

            if (GrdSourceCompanies.Rows.Count == 0)
            {
                lblGrdMsg.Text = "No Record(s) available";
                lblGrdMsg.ForeColor = System.Drawing.Color.Red;
            }
            else
                lblGrdMsg.Text = "";
            sqlParams = new SqlParameter[0];
        }
        catch
        {
            Response.Redirect("~/ErrorPage.aspx");
        }
    }
    /// <summary>
    /// Returns to the upload page, passing on this page's Option value with fixed RCompany and Frm
    /// values.
    /// </summary>
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmUploadForm.aspx?Option=" + Request.QueryString["Option"] + "&RCompany=0&Frm=2415");
    }


    #region Table Assign
    /// <summary>
    /// Adds the four display columns only when dt is null. Any table passed in, even a new empty
    /// one, comes back unchanged. The formula header contains two spaces, and GetDR uses the same
    /// spelling.
    /// </summary>
    public DataTable tableassign(DataTable dt)
    {
        if (dt == null)
        {
            dt = new DataTable();
            dt.Clear();
            dt.Columns.Add("S.No");
            dt.Columns.Add("Label Name (as per Cost Audit Taxonomy 2015)");
            dt.Columns.Add("Data Type");
            dt.Columns.Add("Formula  (as per Cost Audit Taxonomy 2015)");
        }
        return dt;
    }
    #endregion

    #region GetData
    /// <summary>
    /// Copies sLabel, sDataType and sFormulae from DTemp into rows numbered from 1 under the
    /// display headers. It stops after one grid page of rows.
    /// </summary>
    protected DataTable GetDR(DataTable DTemp, string sFormName, string nCompanyId)
    {
        DataTable DTResult = new DataTable();
        DTResult = tableassign(DTResult);

        if (DTemp.Rows.Count > 0)
        {
            // With the index fixed at 0, the loop always starts at DTemp's first row.
            Int32 CurrentPageIndex = 0;
            int y = 1;
            for (int i = CurrentPageIndex * GrdSourceCompanies.PageSize; i < DTemp.Rows.Count; i++)
            {

                DataRow row = DTResult.NewRow();
                row["S.No"] = y;
                row["Label Name (as per Cost Audit Taxonomy 2015)"] = DTemp.Rows[i]["sLabel"].ToString();
                row["Data Type"] = DTemp.Rows[i]["sDataType"].ToString();
                row["Formula  (as per Cost Audit Taxonomy 2015)"] = DTemp.Rows[i]["sFormulae"].ToString();
                y++;
                // With PageSize 10, y becomes 11 after the tenth row. Setting i to Count ends the
                // loop once that row is added, so S.No runs 1 to 10.
                if (y > GrdSourceCompanies.PageSize)
                {
                    i = DTemp.Rows.Count;
                }
                DTResult.Rows.Add(row);
            }
        }
        return DTResult;
    }
    /// <summary>
    /// Returns the first table from DS_CA1415Y_TEMPLATE_BYFORM for the form and the company
    /// selected in the dropdown. If the procedure returns no table, Tables[0] throws, and
    /// imgAction_Click and chkAutoFill_CheckedChanged turn that into the error-page redirect.
    /// </summary>
    protected DataTable GetData(string sFormName)
    {
        SqlParameter[] sqlParams = new SqlParameter[4];
        
        sqlParams[0] = new SqlParameter("@sFormName", sFormName);
        // The same fixed year and periodicity values appear in Uploadpyear and the autofill
        // parameters, so all of them must be changed together.
        sqlParams[1] = new SqlParameter("@nYearId","10013");
        sqlParams[2] = new SqlParameter("@nCompId", ddlFormName.SelectedValue);
        sqlParams[3] = new SqlParameter("@nPeriodicityId", "10020");
        
        DB db = new DB();
        DataSet ds = new DataSet();
        ds = db.GetDataSet("DS_CA1415Y_TEMPLATE_BYFORM", sqlParams);
     
            return ds.Tables[0];
      

    }
    #endregion


    #region imgAction
    protected void imgAction_Click(object sender, EventArgs e)
    {
        // The selected value is saved before the list is rebound and refilled. It is put back only
        // if that value is still among the items.
        string sSelectedCompany = ddlFormName.SelectedValue;
        ddlFormName.DataBind();
        // This button is never added to the page; it only carries the hidden field's id, which the
        // reset branch passes as @nID.
        ImageButton imgbtnEdit = new ImageButton();
        imgbtnEdit.CommandArgument = hfId.Value;
        SqlParameter[] sqlParams = new SqlParameter[] 
                { 
                    CommonStoreProcedures.AddVarcharParamater("@sFormName", Request.QueryString["FormName"].ToString()),
                    CommonStoreProcedures.AddVarcharParamater("@sType", "formname") 
                };
        CommonStoreProcedures.Fill_DropDown("sp_Get_SourceCompanyGrid", sqlParams, "sLabel", "nID", ddlFormName);
        if (ddlFormName.Items.FindByValue(sSelectedCompany) != null)
            ddlFormName.SelectedValue = sSelectedCompany;

        sqlParams = new SqlParameter[0];
        try
        {
            // The template is fetched before the branch, so if GetData fails the page goes to the
            // error page without running the reset delete.
            DataTable dtTable = GetData(Request.QueryString["FormName"].ToString());
            // The "reset" command deletes through sp_del_a2_C before importing; any other command
            // imports directly. Both branches rebind the grid only when the import reports
            // success.
            if (((ImageButton)sender).CommandName == "reset")
            {
                objCommon.ShowAlert("Successfully Reset", this.Page);

                sqlParams = new SqlParameter[] { CommonStoreProcedures.AddNumericParamater("@nID", imgbtnEdit.CommandArgument) };
                CommonStoreProcedures.Updata_DropDown("sp_del_a2_C", sqlParams);

                bool bResult = Uploadpyear(dtTable, Request.QueryString["FormName"].ToString(), ddlFormName.SelectedValue);
                if (bResult == true)
                {
                    objCommon.ShowAlert("Preparer Year - Prior Year data successfully Imported", this.Page);
                    filldgrid("SC.sFormName ='" + Request.QueryString["FormName"].ToString().Replace("'", "''") + "'");
                }
                else
                {
                    objCommon.ShowAlert("Error occured while Importing data !!", this.Page);
                }
            }
            else
            {
                bool bResult = Uploadpyear(dtTable, Request.QueryString["FormName"].ToString(), ddlFormName.SelectedValue);
                if (bResult == true)
                {
                    objCommon.ShowAlert("Preparer Year - Prior Year data successfully Imported", this.Page);
                    filldgrid("SC.sFormName ='" + Request.QueryString["FormName"].ToString().Replace("'", "''") + "'");
                }
                else
                {
                    objCommon.ShowAlert("Error occured while Importing data !!", this.Page);
                }
            }
        }
        catch
        {
            Response.Redirect("~/ErrorPage.aspx");
        }
    }
    #endregion

    /// <summary>
    /// Saves dtTable through db.SaveGrid together with the form, the company, fixed flag, year and
    /// periodicity values, the login id and the client address. It returns Util.GetBoolean of the
    /// first result string.
    /// </summary>
    private bool Uploadpyear(DataTable dtTable, string sFormName, string nCompanyId)
    {

        // If HTTP_VIA is set, the address is the X-Forwarded-For value, a hyphen, then the Via
        // value; otherwise it is REMOTE_ADDR. The Int32 cast of LoginId throws if the session
        // value is missing or has another type.
        SqlParameter[] sqlParams = new SqlParameter[] { 
                                                        DB.AddVarcharParamater("@nFormId",sFormName),
                                                        DB.AddVarcharParamater("@nCompId",nCompanyId),
                                                        DB.AddNumericParamater("@nFlag","10008") , 
                                                        DB.AddNumericParamater("@nYearId","10013"),
                                                        DB.AddNumericParamater("@nPeriodicityId","10020"),
                                                        DB.AddNumericParamater("@nCreatedBy",(Int32)Session["LoginId"]) ,
                                                        DB.AddStringParamater("@nIPAddress", ( Request.ServerVariables["HTTP_VIA"] != null ? Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString() + "-" + Request.ServerVariables["HTTP_VIA"].ToString() : Request.ServerVariables["REMOTE_ADDR"].ToString()))
                                                    };
        DataSet ds = new DataSet();
        DB db = new DB();
        // A copy is added because a DataTable can belong to only one DataSet. The table from
        // GetData already belongs to GetData's DataSet, and adding it directly would throw.
        ds.Tables.Add(dtTable.Copy());
        string[] arrRes = db.SaveGrid("XBRL.TVP_CA1415Y_a2_C2", ds, "sp_insert_upd_CA1415Y_a2_C2_Application", sqlParams);
        return Util.GetBoolean(arrRes[0]);
    }
    /// <summary>
    /// Runs only when the box becomes checked. It branches on the trimmed FormName, and unlike
    /// Page_Load this comparison is case-sensitive. Names other than the four handled here do
    /// nothing after the parameters are built.
    /// </summary>
    protected void chkAutoFill_CheckedChanged(object sender, EventArgs e)
    {
        if (chkAutoFill.Checked == true)
        {
            try
            {
                DB db = new DB();
                SqlParameter[] sqlParams = new SqlParameter[6];
                sqlParams[0] = new SqlParameter("@CompId", ddlFormName.SelectedItem.Value);
                // The source company comes from the hidden column of the grid's first row. If the
                // grid has no rows this throws, and the outer catch redirects.
                sqlParams[1] = new SqlParameter("@nCompId", GrdSourceCompanies.Rows[0].Cells[1].Text);
                sqlParams[2] = new SqlParameter("@YearId", "10013");
                sqlParams[3] = new SqlParameter("@PeriodicityId", "10020");
                sqlParams[4] = new SqlParameter("@nFlag", "10004");
                sqlParams[5] = new SqlParameter("@nHeadOfficeId", Session["CompId"].ToString());

                DataSet dsAutoFillPreparerData = new DataSet();
                if (Request.QueryString["FormName"].Trim() == "FCA1P_BS")
                {
                    string connection = clsDBConnect.dbConnectionnew("LocalBase");
                    dsAutoFillPreparerData = db.GetDataSet("DS_PY_Get_PreparerPriorYearTAgNmesAndValues_FCA1P_BS", sqlParams, connection);
                }
                else if (Request.QueryString["FormName"].Trim() == "FCA1PCF")
                {
                    string connection = clsDBConnect.dbConnectionnew("LocalBase");
                    dsAutoFillPreparerData = db.GetDataSet("DS_PY_Get_PreparerPriorYearTAgNmesAndValues_FCA1PCF", sqlParams, connection);
                }
                else if (Request.QueryString["FormName"].Trim() == "FCA1PSCE")
                {
                    string connection = clsDBConnect.dbConnectionnew("LocalBase");
                    dsAutoFillPreparerData = db.GetDataSet("DS_PY_Get_PreparerPriorYearTAgNmesAndValues_FCA1PSCE", sqlParams, connection);
                }
                else if (Request.QueryString["FormName"].Trim() == "FCA2ITEM")
                {

                    // For FCA2ITEM, one procedure copies from the source company to the selected
                    // company. GetData and Uploadpyear are not used on this path.
                    SqlParameter[] sqlParamsCA1415Y_a2_C2 = new SqlParameter[]
                    {
                     DB.AddVarcharParamater("@nFormId", "FCA2ITEM"),
                     DB.AddVarcharParamater("@nCompId", ddlFormName.SelectedItem.Value),
                     DB.AddVarcharParamater("@nCompIdSource",  GrdSourceCompanies.Rows[0].Cells[1].Text),
                     DB.AddNumericParamater("@nFlag", "10008"),
                     DB.AddNumericParamater("@nYearId","10013"),
                     DB.AddNumericParamater("@nPeriodicityId","10020") ,
                     DB.AddNumericParamater("@nCreatedBy",(Int32)Session["LoginId"]),
                     DB.AddNumericParamater("@nSectionId","10010"),
                     DB.AddStringParamater("@nIPAddress", ( Request.ServerVariables["HTTP_VIA"] != null ? Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString() + "-" + Request.ServerVariables["HTTP_VIA"].ToString() : Request.ServerVariables["REMOTE_ADDR"].ToString()))
                    };

                    DB db1 = new DB();
                    db1.PostDataFromReader("sp_insert_CA1415Y_a2_c2_application_withSourceCompId_FCA2ITEM_Preparer", sqlParamsCA1415Y_a2_C2);
                }
                // For the three statement forms, the template is re-imported after the LocalBase
                // fetch, and return skips the FCA2ITEM block.
                if (Request.QueryString["FormName"].Trim() == "FCA1P_BS" || Request.QueryString["FormName"].Trim() == "FCA1PCF" || Request.QueryString["FormName"].Trim() == "FCA1PSCE")
                {
                    try
                    {
                        DataTable dtTable = GetData(Request.QueryString["FormName"].ToString());

                        // The import's result is not checked here, and no alert or grid refresh
                        // follows.
                        Uploadpyear(dtTable, Request.QueryString["FormName"].ToString(), ddlFormName.SelectedValue);

                    }
                    catch
                    {
                        Response.Redirect("~/ErrorPage.aspx");
                    }
                    return;

                }
                if (Request.QueryString["FormName"].Trim() == "FCA2ITEM")
                {
                    // Util.GetInt converts the selected value before it is concatenated, so only a
                    // number enters the filter text.
                    filldgrid("C2.nFormId ='FCA2ITEM' and C2.nCompId=" + Util.GetInt(ddlFormName.SelectedItem.Value));

                    objCommon.ShowAlert("Auto Fill completed!!", this.Page);
                    return;

                }
            }
            catch
            {
                Response.Redirect("~/ErrorPage.aspx");
            }

        }
    }

    /// <summary>
    /// Looks up nId in CA_1415_FormMaster with a parameterized query and returns whatever
    /// Util.GetInt makes of the scalar result.
    /// </summary>
    public int GetCA1415FormId(string sFormName)
    {
        int nId = 0;
        SqlParameter[] sqlParams = new SqlParameter[] { CommonStoreProcedures.AddVarcharParamater("@sFormName", sFormName) };
        nId = Util.GetInt(DB.ExecuteScalar("select nId from CA_1415_FormMaster where sFormName=@sFormName", sqlParams));

        return nId;
    }

    /// <summary>
    /// Refills the ddlSourceCompanyName dropdown inside the first grid row with "SS" lookups for
    /// the session's company. This happens only when an item other than the first is chosen and the
    /// grid has rows.
    /// </summary>
    protected void ddlFormName_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlFormName.SelectedIndex != 0 && GrdSourceCompanies.Rows.Count > 0)
        {
            SqlParameter[] sqlParams = new SqlParameter[] 
            { 
                CommonStoreProcedures.AddVarcharParamater("@sFormName", Request.QueryString["FormName"].ToString()),
                CommonStoreProcedures.AddVarcharParamater("@sType", "SS"),
                CommonStoreProcedures.AddNumericParamater("@nCompId", Session["CompId"].ToString()) 
            };
            CommonStoreProcedures.Fill_DropDown("sp_Get_SourceCompanyGrid", sqlParams, "sLabel", "nID", GrdSourceCompanies.Rows[0].Cells[1].FindControl("ddlSourceCompanyName") as DropDownList);
        }
    }

    /// <summary>
    /// Hides the button after a click and imports footnotes for the company id passed in Option. It
    /// then shows the FCA1PI rows whatever FormName this page was opened with.
    /// </summary>
    protected void btnFootNote_Click(object sender, EventArgs e)
    {
        btnFootNote.Visible = false;
        SqlParameter[] sqlParams = new SqlParameter[] { 
                DB.AddNumericParamater("@nCreatedBy", Session["LoginId"]) , 
                DB.AddNumericParamater("@nCompId",Request.QueryString["Option"])        };

        DB.ExecuteNonQuery("sp_insert_CA1415Y_a2_C2_FootNote", sqlParams);

        filldgrid("C2.nFormId ='FCA1PI'");
        objCommon.ShowAlert("Footnotes Import Complete", this.Page);
    }

    /// <summary>
    /// Works like the footnote import but calls the text-block procedure, and the button stays
    /// visible so it can be run again.
    /// </summary>
    protected void btnTextBlock_Click(object sender, EventArgs e)
    {
        SqlParameter[] sqlParams = new SqlParameter[] { 
                DB.AddNumericParamater("@nCreatedBy", Session["LoginId"]) , 
                DB.AddNumericParamater("@nCompId",Request.QueryString["Option"])        };

        DB.ExecuteNonQuery("sp_insert_CA1415Y_a2_C2_TextBlock", sqlParams);

        filldgrid("C2.nFormId ='FCA1PI'");
        objCommon.ShowAlert("TextBlock Import Complete", this.Page);
    }
}
