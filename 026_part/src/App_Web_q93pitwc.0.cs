using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.WebControls.Expressions;
using System.Data.Linq;

public class Forms_frmCAImportpYearInterClient1415 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Label lblCompany;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
    protected global::System.Web.UI.UpdatePanel d;
    protected global::System.Web.UI.WebControls.Button btnImport;
    protected global::System.Web.UI.HtmlControls.HtmlTable tbUpper;
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /*Fields*/
    BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsExcelImport clsExcel = new clsExcelImport();

    /*Page Load*/
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null && Session["IsConsolidated"] == null && Session["UserId"] == null && Session["FinYear"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        { Response.Redirect("frmSelectClientMaster.aspx"); return; }

        if (!IsPostBack)
        {
            Hashtable hsdtIn = new Hashtable();
            clsDBOperation objDbOpr = new clsDBOperation();

            hsdtIn.Clear();
            hsdtIn.Add("Action", "FillOtherCompanyList");
            hsdtIn.Add("nClientID", Session["ClientId"].ToString());
            hsdtIn.Add("uCompID", Session["CompID"].ToString());

            DataSet ds = objDbOpr.GetDataSet("spCAPyearImport1415", CommandType.StoredProcedure, hsdtIn);

            if (ds != null)
            {
                if (ds.Tables[1].Rows.Count > 0)
                {
                    lblCompany.Text = ds.Tables[1].Rows[0]["sCompanyName"].ToString();
                }

                grdeGalvevia.DataSource = ds.Tables[0];
                grdeGalvevia.DataBind();
            }
        }
    }

    /*Import Button Click*/
    protected void btnImport_Click(object sender, EventArgs e)
    {
        clsDBOperation objDbOpr = new clsDBOperation();
        Hashtable hsdtIn = new Hashtable();

        for (int i = 0; i < grdeGalvevia.Rows.Count; ++i)
        {
            if (((CheckBox)grdeGalvevia.Rows[i].FindControl("chkOne")).Checked)
            {
                string nDestClientId = ((HiddenField)grdeGalvevia.Rows[i].FindControl("hfnID")).Value;
                if (!String.IsNullOrEmpty(nDestClientId))
                {
                    try
                    {
                        hsdtIn.Clear();
                        hsdtIn.Add("Action", "ApplySettingOtherCompany");
                        hsdtIn.Add("uCompId", Session["CompID"].ToString());
                        hsdtIn.Add("nClientID", Session["ClientId"].ToString());
                        hsdtIn.Add("DesNClientID", nDestClientId);
                        hsdtIn.Add("InsertBy", Session["UserID"].ToString());
                        objDbOpr.ExecuteNonQuery("spCAPyearImport1415", CommandType.StoredProcedure, hsdtIn);
                    }
                    catch {}
                }
            }
        }

        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) Apply to all selected companies successfully !');", true);
    }
}

public class Forms_640000_DetailsofDirectorsSigningBalanceSheet : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    System.Globalization.CultureInfo Cul = new System.Globalization.CultureInfo("ru-RU");
    protected global::System.Web.UI.WebControls.ImageButton imgPrint;
    protected global::System.Web.UI.WebControls.DropDownList ddl;
    protected global::System.Web.UI.WebControls.LinkButton lnk;
    protected global::System.Web.UI.HtmlControls.HtmlTable tbl;
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected global::System.Web.UI.WebControls.TextBox FirstNameOfDirector;
    protected global::System.Web.UI.WebControls.TextBox MiddleNameOfDirector;
    protected global::System.Web.UI.WebControls.TextBox LastNameOfDirector;
    protected global::System.Web.UI.WebControls.TextBox DesignationOfDirector;
    protected global::Controls_txtDateReq DateOfSigningOfBalanceSheetByDirector;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.WebControls.Panel pan;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /*Page Load*/
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["CompID"] == null)
        { Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>"); return; }

        if (!IsPostBack)
        {
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector,"SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + SqlLiteral(Session["FinYear"].ToString()) + "' AND  nClientId ='" + SqlLiteral(Session["ClientId"].ToString()) + "' and uCompId='"+new Guid(Session["CompId"].ToString())+"'", "DIN", "nId");
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }
            UserControl txt1 = (UserControl)pan.FindControl("DateOfSigningOfBalanceSheetByDirector");
            foreach (Control WC in txt1.Controls)
            {
                if (WC.GetType() == typeof(TextBox))
                {
                    ((TextBox)WC).ToolTip = "Should be less than or equal to system date.Should be greater than or equal to DateOfBoardMeetingWhenFinalAccountsWereApproved";
                }
            }
        }
    }

    private static string SqlLiteral(string value)
    {
        return value.Replace("'", "''");
    }

    /*Fill Form*/
    void FillForm()
    {
        Regex r = new Regex("^\\d+$");
        if (r.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            IEnumerable<FillDirector> Fill = BLLDirector.GetDirector640000();
            foreach (FillDirector IN in Fill)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = IN.nMasterId.ToString();
                DbLayer.tblDirectorMaster DN = BLLDirector.SelectMaster(IN.nMasterId);
                FirstNameOfDirector.Text = DN.DirectorFirstName;
                MiddleNameOfDirector.Text = DN.DirectorMiddleName;
                LastNameOfDirector.Text = DN.DirectorLastName;
                DesignationOfDirector.Text = DN.Designation;
                DateOfSigningOfBalanceSheetByDirector.Text = (Convert.ToDateTime(IN.DateOfSigningBoardReport).ToString("dd/MMM/yyyy") == "01/Jan/1900") ? "" : Convert.ToDateTime(IN.DateOfSigningBoardReport).ToString("dd/MMM/yyyy");
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }

    /*Save*/
    void Save()
    {
        string strSQL = "";
        object signingDate = (DateOfSigningOfBalanceSheetByDirector.Text == "") ? (object)null : Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul);
        if (Request.QueryString["RecordId"] != null)
        {
            strSQL = "UPDATE tblMCA640000_DetailsofDirectorsSigningBalanceSheet SET nMasterId={0},DateOfSigningOfBalanceSheetByDirector ={1} WHERE nId={2}";
            DCDC.ExecuteCommand(strSQL, DirectorIdentificationNumberOfDirector.SelectedValue, signingDate, Request.QueryString["RecordId"]);
        }
        else
        {
            strSQL = "INSERT INTO tblMCA640000_DetailsofDirectorsSigningBalanceSheet VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6})";
            DCDC.ExecuteCommand(strSQL, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, signingDate);
        }
    }

    /*Save Button Click*/
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (DateOfSigningOfBalanceSheetByDirector.Text != "" && Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text) > DateTime.Now)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
            return;
        }
        Save();
        Response.Redirect("frmexbace.aspx?frmId=640000");
    }

    /*Cancel*/
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmexbace.aspx?frmId=640000");
    }

    /* Delete Button Click */
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        string StrDelete = "Delete from tblMCA640000_DetailsofDirectorsSigningBalanceSheet where nId={0}";
        DCDC.ExecuteCommand(StrDelete, Request.QueryString["RecordId"]);
        Response.Redirect("frmexbace.aspx?frmId=640000");
    }

    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        DbLayer.tblDirectorMaster Cnt = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (Cnt != null)
        {
            FirstNameOfDirector.Text = Cnt.DirectorFirstName;
            MiddleNameOfDirector.Text = Cnt.DirectorMiddleName;
            LastNameOfDirector.Text = Cnt.DirectorLastName;
            DesignationOfDirector.Text = Cnt.Designation;
        }
        else
        {
            FirstNameOfDirector.Text = "";
            MiddleNameOfDirector.Text = "";
            LastNameOfDirector.Text = "";
            DesignationOfDirector.Text = "";
        }
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}

public class Forms_FrmDataViewer : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    //Field
    clsDBOperation objMain = new clsDBOperation();

    DataSet ds = new DataSet();
    Hashtable hst = new Hashtable();

    

    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.DropDownList ddlForm;
    protected global::System.Web.UI.UpdateProgress UpdProgress;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
    protected global::System.Web.UI.WebControls.GridView gv;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
    protected global::System.Web.UI.UpdatePanel upDataView;
    protected global::System.Web.UI.HtmlControls.HtmlTable tbUpper;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell txtheader;
    protected global::System.Web.UI.WebControls.ImageButton btnClose;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl litDetail;
    protected global::System.Web.UI.WebControls.LinkButton lnkaddslab;
    protected global::AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
    protected global::System.Web.UI.UpdatePanel updinsert;
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }



    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null && Session["IsConsolidated"] == null && Session["UserId"] == null && Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (!IsPostBack)
        {
            clsGeneralInfo OBJ = new clsGeneralInfo();
            OBJ.updateGeneralInformationReporttype(new System.Guid(Session["CompId"].ToString()), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), Session["ClientId"].ToString());

            hst.Clear();
            hst.Add("Action", "GetFormName");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

            objMain.FillDropDownList(this.ddlForm, "spDataViewer", CommandType.StoredProcedure, hst, "DisplayNameNew", "TableName");


        }


    }

    protected void ddlForm_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Session["CompID"] == null && Session["IsConsolidated"] == null && Session["UserId"] == null && Session["FinYear"] == null)
        {
            Response.Redirect("Home.aspx");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        string FName;

        if (ddlForm.SelectedItem.Text.IndexOf("(Tuple)") > 0)
        {
            hst.Clear();
            hst.Add("Action", "GettuppleRecord");
            hst.Add("TableName", ddlForm.SelectedValue);
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());

            ds = objMain.GetDataSet("spDataViewer", CommandType.StoredProcedure, hst);

            gv.DataSource = ds.Tables[0];
            gv.DataBind();

            gv.Visible = true;
            grdeGalvevia.Visible = false;
            SetGridStyle();
        }
        else
        {
            gv.Visible = false;
            grdeGalvevia.Visible = true;

            FName = ddlForm.SelectedItem.Text.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();

            hst.Clear();
            hst.Add("Action", "Data");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sCYear", Session["FinYear"].ToString());

            if (FName == "610000")
            {
                hst.Add("nIsConsolidate", "0");
            }
            else
            {
                hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
            }

            hst.Add("FormName", FName);
            hst.Add("Tablename", ddlForm.SelectedValue);

            ds = objMain.GetDataSet("spDataViewer", CommandType.StoredProcedure, hst);

            grdeGalvevia.DataSource = ds.Tables[0];
            grdeGalvevia.DataBind();            string[] array = new string[] { "400700", "401300", "401500", "401600", "402300", "640000", "620000", "630000" };
            ArrayList alist = new ArrayList(array);
            if (alist.Contains(FName))
            {
                grdeGalvevia.Columns[2].Visible = false;
            }
            else
            {
                grdeGalvevia.Columns[2].Visible = true;
            }

        }

        div2.Style["width"] = "100%";
        div2.Style["overflow"] = "none";
        if (ds.Tables[0].Rows.Count > 0)
        {
            string[] array = new string[] { "tblMCA100100_DetailsOfEveryClassOfShareCapital", "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod", "tblMCA400700_DetailsOfAmalgamation", "tblMCA400900_DetailsOfPrimarySegments", "tblMCA401300_DetailsOfSubsidiaries", "tblMCA401500_DetailsOfInvestmentsInAssociates", "tblMCA401600_DetailsOfInvestmentsInJointVentures", "vwDirector402300" };
            ArrayList alist = new ArrayList(array);
            if (alist.Contains(ddlForm.SelectedValue.ToString()))
            {
                div2.Style["width"] = "750px";
                div2.Style["overflow"] = "scroll";
            }
        }





    }

    private void SetGridStyle()
    {
        GridViewRow hr = gv.HeaderRow;
        if (hr != null)
        {
            for (int i = 0; i < hr.Cells.Count; i++)
            {

                string[] hval = Server.HtmlDecode(hr.Cells[i].Text).ToString().Split('æ');
                hr.Cells[i].Text = hval[0].ToString();
                if (hval.Length > 1)
                {
                    string ReadonlyId = "";
                    if (hval.Length > 2)
                    {
                        if (hval[2].ToString() == "1")
                        {
                            ReadonlyId = "formfieldsReadonly";
                        }
                        else
                        {
                            ReadonlyId = "";
                        }
                    }
                    
                    
                    if (hval[1].ToLower() == "monetary")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "",ReadonlyId);
                    }
                    else if (hval[1].ToLower() == "shares")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "[shares] ", ReadonlyId);
                    }
                    else if (hval[1].ToLower() == "pershare")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "[INRPerShare] ", ReadonlyId);
                    }
                    else if (hval[1].ToLower() == "date")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "", ReadonlyId);
                    }
                    else if (hval[1].ToLower() == "pure")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "%", "", ReadonlyId);
                    }
                    else if (hval[1].ToLower() == "decimal")
                    {
                        SetCss(gv, i, HorizontalAlign.Right, "", "", ReadonlyId);
                    }
                }
            }
        }
    }
    private void SetCss(GridView gvSetCss, int ColumnId, HorizontalAlign HA, string surfix, string prefix, string CssName)
    {
        
        for (int i = 0; i < gvSetCss.Rows.Count; i++)
        {
            gvSetCss.Rows[i].Cells[ColumnId].HorizontalAlign = HA;
            gvSetCss.Rows[i].Cells[ColumnId].CssClass = CssName;
            if (surfix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = gvSetCss.Rows[i].Cells[ColumnId].Text + surfix;
            }

            if (prefix != "" && gvSetCss.Rows[i].Cells[ColumnId].Text != "&nbsp;")
            {
                gvSetCss.Rows[i].Cells[ColumnId].Text = prefix + gvSetCss.Rows[i].Cells[ColumnId].Text;
            }
        }
    }

    protected void grdeGalvevia_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            Label lblLabel = (Label)e.Row.Cells[0].FindControl("lblLabel");
            Label lblCYear = (Label)e.Row.Cells[1].FindControl("lblCYear");
            Label lblPYear = (Label)e.Row.Cells[2].FindControl("lblPYear");
            HiddenField hfDataType = (HiddenField)e.Row.Cells[0].FindControl("hfDataType");

            lblCYear.Visible = true;
            lblPYear.Visible = true;

            if (hfDataType.Value.ToLower() == "string" || hfDataType.Value.ToLower() == "na")
            {
                if (lblLabel.Text.Contains("text block"))
                {
                    LinkButton lnkCYear = (LinkButton)e.Row.Cells[1].FindControl("lnkCYearTextBlock");
                    LinkButton lnkPYear = (LinkButton)e.Row.Cells[2].FindControl("lnkPYearTextBlock");

                    lnkCYear.Visible = true;
                    lnkPYear.Visible = true;

                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Center;

                    lblCYear.Visible = false;
                    lblPYear.Visible = false;


                }
                else
                {
                    e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Left;
                    e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Left;
                }
            }
            else if (hfDataType.Value.ToLower() == "monetary" || hfDataType.Value.ToLower() == "pershare" || hfDataType.Value.ToLower() == "date" || hfDataType.Value.ToLower() == "shares" || hfDataType.Value.ToLower() == "pure" || hfDataType.Value.ToLower() == "decimal")
            {
                e.Row.Cells[1].CssClass = (lblLabel.Attributes["test"].ToString() == "1") ? "formfieldsReadonly" : "";
                e.Row.Cells[2].CssClass = (lblLabel.Attributes["test"].ToString() == "1") ? "formfieldsReadonly" : "";
                e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Right;
                e.Row.Cells[2].HorizontalAlign = HorizontalAlign.Right;
            }

        }

    }
    protected void grdeGalvevia_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (Session["CompID"] == null && Session["IsConsolidated"] == null && Session["UserId"] == null && Session["FinYear"] == null)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        hst.Clear();
        hst.Add("Action", "GetTextBlockDetail");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        string sPYear = "";
        string FinYear = Session["FinYear"].ToString();
        sPYear = Convert.ToString(Convert.ToInt16(FinYear.Split('-')[0].ToString()) - 1) + "-" + Convert.ToString(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1);

        if (e.CommandName.ToLower() == "cyear")
        {
            hst.Add("sFinYear", Session["FinYear"].ToString());
            hst.Add("TagName", e.CommandArgument.ToString());
        }
        else if (e.CommandName.ToLower() == "pyear")
        {
            hst.Add("sFinYear", sPYear.ToString());
            hst.Add("TagName", e.CommandArgument.ToString());
        }

        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hst.Add("FormId", ddlForm.SelectedItem.Text.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim());
        DataSet ds = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);

        if (ds.Tables[0].Rows.Count > 0)
        {
            litDetail.InnerHtml = HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["TagValue"].ToString()).Replace("\n", "<br/>");
        }
        else
        {
            litDetail.InnerHtml = "";
        }


        mpdaddSlab.Show();


    }
    protected void dd_Click(object sender, ImageClickEventArgs e)
    {

        mpdaddSlab.Hide();

    }

}
