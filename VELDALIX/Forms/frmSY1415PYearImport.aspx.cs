/*
 * An ASP.NET page that lists the previous-year import tags and formulas for a chosen form, and
 * lets the user import foot notes or text blocks, reset a formula and toggle auto-import. Every
 * database call goes through the stored procedure spSYPyearImport1415, and the "Action" key in the
 * parameter Hashtable picks the operation. Page_Load fills the form dropdown and calls BindGrid on
 * the first request. The dropdown change and the "reset" image button then rebind through
 * BindGrid. The dropdown value "0" ("Select All Forms") switches both BindGrid and
 * chkAutoFill_CheckedChanged into their all-forms branches.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Drawing;

public partial class Forms_frmSY1415PYearImport : System.Web.UI.Page
{
    DataSet ds = new DataSet();
    /// <summary>
    /// Runs the stored procedure calls and fills controls from their results.
    /// </summary>
    clsDBOperation objOP = new clsDBOperation();
    /// <summary>
    /// Shared parameter bag for the procedure calls. Hashtable.Add throws on a duplicate key, so a
    /// parameter set must start from an empty table. The page object is new on each request, so a
    /// postback starts with an empty table.
    /// </summary>
    Hashtable hst = new Hashtable();
    string ddlMergeCompany;
    string sFormName = "";
    string chkdvalue;
    string ddlReport;
    DataTable dts;
    DataRow dr;
    string sSelectFormName;
    string sSelectTagName;
    string sSelectSymble = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        #region Check Session And ClientSelected
        // Session checks run in order: company first, then client, then year and consolidation. A
        // missing company reopens the default page in the parent window instead of redirecting.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        #endregion

        if (!IsPostBack)
        {
            hst = new Hashtable();
            hst.Add("Action", "FillFormName");
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            // Item text comes from FormName and item value from FormNumber.
            objOP.FillDropDownList(ddlFormName, "spSYPyearImport1415", CommandType.StoredProcedure, hst, "FormName", "FormNumber", false);
            // Inserted after the fill so it sits first, with value "0", which BindGrid and
            // chkAutoFill_CheckedChanged read as "all forms".
            ddlFormName.Items.Insert(0, new ListItem ("Select All Forms", "0"));

            // Preselects the form passed as formID. An unknown id makes IndexOf return -1, which
            // clears the selection, so the first item, "Select All Forms", stays shown.
            if (Request.QueryString["formID"] != null)
                ddlFormName.SelectedIndex = ddlFormName.Items.IndexOf(ddlFormName.Items.FindByValue(Request.QueryString["formID"].ToString()));
           
                                 
           
            // Only the first request binds here. Postbacks rebind only from the handlers that call
            // BindGrid.
            BindGrid();
        }
    }

    #region "Button Event"
    protected void btnFootNote_Click(object sender, EventArgs e)
    {
        #region Check Session And ClientSelected
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        #endregion

        string sMsg = "";
        hst.Clear();
        clsGeneralInfo objGInfo = new clsGeneralInfo();
        hst.Add("uCompId", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        // The import reads the year before the session's financial year, as computed by
        // getPreviousYear.
        hst.Add("sFinYear", objGInfo.getPreviousYear(Session["FinYear"].ToString()));
        hst.Add("InsertBy", Session["UserID"].ToString());
        // The button's CommandName, compared in lower case, picks both the Action and the message
        // text.
        if (((Button)sender).CommandName.ToString().ToLower() == "footnote")
        {
            sMsg = "Import All FootNote(s) successfully!";
            hst.Add("Action", "ImportFootNoteAll");
        }
        else if (((Button)sender).CommandName.ToString().ToLower() == "textblock")
        {
            sMsg = "Import All TextBlock(s) successfully!";
            hst.Add("Action", "ImportTextBlockAll");
        }
        DataTable dt = objOP.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
        // The message panel is shown only when the procedure returns rows, but the alert below is
        // registered either way.
        if (dt != null && dt.Rows.Count > 0)
        {
            tblMessage.Visible = true;
            ltMessage.Text = sMsg;
        }
        // Registered through ScriptManager so the alert also runs after a partial postback.
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('" + sMsg + "');", true);
        

    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/Home.aspx");
    }
    #endregion
    
    #region "Index change Event"
    protected void ddlFormName_OnSelectedIndexChanged(object sender, EventArgs e)
    {
       
        BindGrid();
    
    }
    #endregion
    #region "Image Button Event"
    protected void imgAction_Click(object sender, ImageClickEventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // The image button's CommandArgument carries the year tag id, lowered before use.
        // CommandName "reset" restores the default formula and rebinds. Any other name opens the
        // modify page with the tag, the current form and FNote=0.
        string cYearTagId = ((ImageButton)sender).CommandArgument.ToString().ToLower();
        if (((ImageButton)sender).CommandName.ToString().ToLower() == "reset")
        {
            hst.Clear();
            hst.Add("Action", "UpdateDefaultFormula");
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("cYearTagId", cYearTagId);
            objOP.ExecuteNonQuery("spSYPyearImport1415", CommandType.StoredProcedure, hst);
            BindGrid();
        }
        else
            Response.Redirect("frmSYPYearImportModifiy1415.aspx?cYearnID=" + cYearTagId.ToString() + "&formId=" + ddlFormName.SelectedItem.Value + "&FNote=0");
    }
    #endregion
    #region "Bind Grid"
    /// <summary>
    /// Fills the grid for the selected form and sets hfId and chkAutoFill from the stored setting.
    /// With no form chosen it shows an empty grid and only sets chkAutoFill.
    /// </summary>
    private void BindGrid()
    {

        if (ddlFormName.SelectedItem.Value != "0")
        {
            hst = new Hashtable();
            hst.Add("Action", "fillGridcYearTagsWithFormula");
            hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            DataSet dsList = objOP.GetDataSet("spSYPyearImport1415", CommandType.StoredProcedure, hst);
           
            if (dsList != null)
            {
                // The first result table holds the grid rows. The optional second table holds the
                // per-form setting row whose nId is kept in hfId for later updates.
                if (dsList.Tables.Count > 0 && dsList.Tables[0].Rows.Count > 0)
                {
                    GrdSourceCompanies.DataSource = dsList.Tables[0];
                    GrdSourceCompanies.DataBind();

                    if (dsList.Tables.Count > 1 && dsList.Tables[1].Rows.Count > 0)
                    {
                        hfId.Value = dsList.Tables[1].Rows[0]["nId"].ToString();
                        // Only the text "0" unchecks the box. Any other AutoImport value,
                        // including an empty one, checks it.
                        chkAutoFill.Checked = (dsList.Tables[1].Rows[0]["AutoImport"].ToString() == "0" ? false : true);
                    }
                    else
                    {
                        // "0" in hfId tells chkAutoFill_CheckedChanged to insert a new setting
                        // instead of updating one.
                        hfId.Value = "0";
                        chkAutoFill.Checked = false;
                    }
                    lblGrdMsg.Visible = false;
                    lblGrdMsg.Text = "";
                }
                else
                {
                    // One empty row is bound and then hidden so the GridView still renders its
                    // header while the message says nothing was found.
                    dsList.Tables[0].Rows.Add(dsList.Tables[0].NewRow());
                    GrdSourceCompanies.DataSource = dsList.Tables[0];
                    GrdSourceCompanies.DataBind();
                    GrdSourceCompanies.Rows[0].Visible = false;
                    lblGrdMsg.Visible = true;
                    lblGrdMsg.Text = "No Records Found !";
                }
            }
        }
        else
        {
            // No single form is chosen, so a blank placeholder table of four string columns takes
            // the same hidden-row approach.
            DataTable dt = create();
            dt.Rows.Add(AddBlankRecord(dt));
            GrdSourceCompanies.DataSource = dt;
            GrdSourceCompanies.DataBind();
            GrdSourceCompanies.Rows[0].Visible = false;
            lblGrdMsg.Visible = true;
            lblGrdMsg.Text = "No Records Found !";
        
        
            hst = new Hashtable();
            hst.Add("Action", "GetMasterSettingFormsListAutoFillNot");
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            DataSet dsList = objOP.GetDataSet("spSYPyearImport1415", CommandType.StoredProcedure, hst);

            // The box is checked only when the query returns no rows. For example, zero rows gives
            // checked, and one or more rows gives unchecked.
            bool bchk = true;

            if (dsList!=null && dsList.Tables[0].Rows.Count > 0)
            {
                bchk = false;
            }
            chkAutoFill.Checked = bchk;	
            

        }
        // Clears the import message on every bind so an earlier success text does not linger.
        tblMessage.Visible = false;
        ltMessage.Text = "";
    }
    #endregion

    /// <summary>
    /// Builds the four empty string columns used for the placeholder grid.
    /// </summary>
    public DataTable create()
    {
        DataTable dts = new DataTable();
        dts.Columns.Add("nID", typeof(string));
        dts.Columns.Add("Label", typeof(string));
        dts.Columns.Add("DataType1", typeof(string));
        dts.Columns.Add("formula", typeof(string));
        return dts;
    }
    /// <summary>
    /// Returns a row of empty strings without adding it. The caller must call Rows.Add.
    /// </summary>
    public DataRow AddBlankRecord(DataTable dts)
    {

        DataRow dr = dts.NewRow();
        dr["nID"] = "";
        dr["Label"] = "";
        dr["DataType1"] = "";
        dr["formula"] = "";
        return dr;
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL drops the postback state. The page then reloads as a first
        // request with its query string, so Page_Load refills the dropdown and grid.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    protected void chkAutoFill_CheckedChanged(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        

       
        // A specific form saves its own setting. hfId decides between insert and update, and an
        // empty value is normalized to "0" first.
        if (ddlFormName.SelectedItem.Value != "0")
        {
            hst.Clear();

            hfId.Value = hfId.Value == "" ? "0" : hfId.Value ;

            if (hfId.Value == "0")
            {
                hst.Add("Action", "SaveMasterSettingFormWise");
            }
            else
            {
                hst.Add("Action", "UpdateMasterSettingFormWise");
                // The update targets the existing setting row by the nId kept from BindGrid.
                hst.Add("nId", hfId.Value);
            }

            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
            hst.Add("AutoImport", (chkAutoFill.Checked ? "1" : "0"));
            // FootNote is always sent as "1" here.
            hst.Add("FootNote", "1");


            hst.Add("InsertBy", Session["UserID"].ToString());

            DataTable dt = objOP.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Stores the id returned by the save so the next toggle updates that row instead
                // of inserting another.
                hfId.Value = dt.Rows[0]["Value"].ToString();
            }           
        
        }
        else
        {
            // With "Select All Forms" chosen, one SaveAllMasterSetting call applies the flag with
            // FormNameID "0". Its result is not read and hfId is left as is.
            hst.Add("uCompId", Session["CompID"].ToString());
            hst.Add("Action", "SaveAllMasterSetting");
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("FormNameID", ddlFormName.SelectedItem.Value);
            hst.Add("AutoImport", (chkAutoFill.Checked ? "1" : "0"));
            hst.Add("FootNote", "1");


            hst.Add("InsertBy", Session["UserID"].ToString());

            DataTable dt = objOP.GetDataTable("spSYPyearImport1415", CommandType.StoredProcedure, hst);
        }

    }
}
