#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Collections;
    using System.IO;
    using System.Net;
    using System.Linq;
    using System.Data;
    using System.Xml;
    using System.Drawing;
    
    
    /// <summary>
    /// Forms_frmClientMaster class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class Forms_frmClientMaster : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        /// imgShowMessage control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
        
        /// <summary>
        /// lblAvailable control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblAvailable;
        
        /// <summary>
        /// tblMessage control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
        
        /// <summary>
        /// txtClientCode control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtClientCode;
        
        /// <summary>
        /// lnkCheckCode control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkCheckCode;
        
        /// <summary>
        /// rfvClientCode control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvClientCode;
        
        /// <summary>
        /// ValidatorCalloutExtender control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
        
        /// <summary>
        /// RequiredFieldValidator11 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator11;
        
        /// <summary>
        /// ValidatorCalloutExtender17 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender17;
        
        /// <summary>
        /// txtCinNummber control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtCinNummber;
        
        /// <summary>
        /// lnkGetDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkGetDetail;
        
        /// <summary>
        /// rfvCinNumber control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCinNumber;
        
        /// <summary>
        /// ValidatorCalloutExtender1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        
        /// <summary>
        /// RegularExpressionValidator2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        
        /// <summary>
        /// ValidatorCalloutExtender13 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender13;
        
        /// <summary>
        /// RequiredFieldValidator10 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator10;
        
        /// <summary>
        /// ValidatorCalloutExtender16 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender16;
        
        /// <summary>
        /// RegularExpressionValidator4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        
        /// <summary>
        /// ValidatorCalloutExtender15 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender15;
        
        /// <summary>
        /// test control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel test;
        
        /// <summary>
        /// UpdProgress control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdateProgress UpdProgress;
        
        /// <summary>
        /// txtClientCompanyName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtClientCompanyName;
        
        /// <summary>
        /// RequiredFieldValidator1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        
        /// <summary>
        /// ValidatorCalloutExtender2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        
        /// <summary>
        /// txtAddress1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtAddress1;
        
        /// <summary>
        /// RequiredFieldValidator2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        
        /// <summary>
        /// ValidatorCalloutExtender3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
        
        /// <summary>
        /// txtAddress2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtAddress2;
        
        /// <summary>
        /// ddlCountryList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlCountryList;
        
        /// <summary>
        /// RequiredFieldValidator3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        
        /// <summary>
        /// ValidatorCalloutExtender4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        
        /// <summary>
        /// ddlState control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlState;
        
        /// <summary>
        /// RequiredFieldValidator4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        
        /// <summary>
        /// ValidatorCalloutExtender5 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;
        
        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// UpdateProgress1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        
        /// <summary>
        /// ddlDistrict control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlDistrict;
        
        /// <summary>
        /// txtCity control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtCity;
        
        /// <summary>
        /// RequiredFieldValidator5 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        
        /// <summary>
        /// ValidatorCalloutExtender6 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender6;
        
        /// <summary>
        /// txtPinCode control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtPinCode;
        
        /// <summary>
        /// FilteredTextBox1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBox1;
        
        /// <summary>
        /// RequiredFieldValidator7 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        
        /// <summary>
        /// ValidatorCalloutExtender7 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;
        
        /// <summary>
        /// RegularExpressionValidator1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        
        /// <summary>
        /// ValidatorCalloutExtender8 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender8;
        
        /// <summary>
        /// txtEmailId control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtEmailId;
        
        /// <summary>
        /// RequiredFieldValidator6 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        
        /// <summary>
        /// ValidatorCalloutExtender9 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender9;
        
        /// <summary>
        /// regexpName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regexpName;
        
        /// <summary>
        /// ValidatorCalloutExtender10 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender10;
        
        /// <summary>
        /// txtAccountNumber control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtAccountNumber;
        
        /// <summary>
        /// RequiredFieldValidator8 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
        
        /// <summary>
        /// ValidatorCalloutExtender11 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender11;
        
        /// <summary>
        /// RegularExpressionValidator3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        
        /// <summary>
        /// ValidatorCalloutExtender14 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender14;
        
        /// <summary>
        /// ddlTaxonomyList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlTaxonomyList;
        
        /// <summary>
        /// ddlTypeofCompany control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlTypeofCompany;
        
        /// <summary>
        /// RequiredFieldValidator12 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator12;
        
        /// <summary>
        /// ValidatorCalloutExtender18 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender18;
        
        /// <summary>
        /// ddlHavingShareCapital control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlHavingShareCapital;
        
        /// <summary>
        /// RequiredFieldValidator13 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator13;
        
        /// <summary>
        /// ValidatorCalloutExtender19 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender19;
        
        /// <summary>
        /// rbClassofCompany control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList rbClassofCompany;
        
        /// <summary>
        /// RequiredFieldValidator14 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator14;
        
        /// <summary>
        /// ValidatorCalloutExtender20 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender20;
        
        /// <summary>
        /// DateofIncorporation control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Controls_txtDate DateofIncorporation;
        
        /// <summary>
        /// ddlCompanyType control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlCompanyType;
        
        /// <summary>
        /// RequiredFieldValidator9 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
        
        /// <summary>
        /// ValidatorCalloutExtender12 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender12;
        
        /// <summary>
        /// rdbpropercaseYes control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton rdbpropercaseYes;
        
        /// <summary>
        /// rdbpropercaseNo control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton rdbpropercaseNo;
        
        /// <summary>
        /// btnSave control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnSave;
        
        /// <summary>
        /// UpdatePanel2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        
        /// <summary>
        /// btnReset control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnReset;
        
        /// <summary>
        /// btnCancel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnCancel;
        
        /// <summary>
        /// UpdateProgress2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
        
        /// <summary>
        /// hfId control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hfId;
        
        /// <summary>
        /// up1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel up1;
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>btnReset_Click</summary>
        protected void btnReset_Click(object sender, System.EventArgs e) {
            Response.Redirect(Request.Url.AbsoluteUri);
        }
        
        /// <summary>Page_Load</summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            this.tblMessage.Visible = false;
            if ((this.Session["CompID"] == null)) {
                Response.Write("<script>window.open(\'../default.aspx?_action=_session_false\',\'_parent\');</script>");
                return;
            }
            if ((this.IsPostBack == false)) {
                int RetValue;
                if ((this.Request.QueryString["ID"] == null)) {
                    RetValue = this.Permission.UserRights(System.Convert.ToInt32(this.Session["UserID"].ToString()), "Create Company", !clsVersion.GetRegURM(this.Session["RegProduct"].ToString(), this.Session["RegValue"].ToString()));
                    if ((RetValue == 1)) {
                        this.FillDropDown();
                        this.btnSave.Text = "Save";
                    }
                    else {
                        Response.Redirect(("~/forms/Mesage.aspx?MessageId=" + this.objDecode.QueryStringEncode("Insert")));
                    }
                    return;
                }
                this.FillDropDown();
                this.hfId.Value = this.objDecode.QueryStringDecode(this.Request.QueryString["Id"]);
                this.FillForm();
                System.Collections.Hashtable dHT = new System.Collections.Hashtable();
                dHT.Clear();
                dHT.Add("Action", "Check");
                dHT.Add("uCompID", new System.Guid(this.Session["CompID"].ToString()));
                dHT.Add("nClientId", this.objDecode.QueryStringDecode(this.Request.QueryString["Id"]));
                dHT.Add("sFinYear", this.Session["FinYear"].ToString());
                System.Data.DataSet ds = this.objMain.GetDataSet("spCIN", System.Data.CommandType.StoredProcedure, dHT);
                if ((ds.Tables[0].Rows.Count > 0)) {
                    this.txtCinNummber.Enabled = false;
                }
            }
        }
        
        /// <summary>FillForm</summary>
        protected void FillForm() {
            try {
                BLayer.clsCPfrmClientMaster clientMasterObj = this.clsCMObj.GetClientListByClientId(new System.Guid(this.Session["CompID"].ToString()), System.Convert.ToInt32(this.hfId.Value));
                this.getProperty(clientMasterObj);
                this.btnSave.Text = "Update";
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>FillDropDown</summary>
        protected void FillDropDown() {
            this.FillCtrlObj.FillItemList(this.ddlTaxonomyList, 1);
            this.ddlTaxonomyList.SelectedIndex = 1;
            this.FillCtrlObj.FillItemList(this.ddlCompanyType, 2);
            this.FillCtrlObj.FillItemList(this.ddlTypeofCompany, 3);
            this.FillCtrlObj.FillItemList(this.ddlHavingShareCapital, 4);
            this.FillCtrlObj.FillItemList(this.rbClassofCompany, 5);
            this.FillCtrlObj.FillTxContory(this.ddlCountryList, "India", false);
            this.ddlCountryList_SelectedIndexChanged(null, null);
        }
        
        /// <summary>SaveData</summary>
        protected void SaveData() {
            int RetValue = this.Permission.UserRights(System.Convert.ToInt32(this.Session["UserID"].ToString()), "Modify Company", !clsVersion.GetRegURM(this.Session["RegProduct"].ToString(), this.Session["RegValue"].ToString()));
            if ((RetValue == -1)) {
                Response.Redirect(("~/forms/Mesage.aspx?MessageId=" + this.objDecode.QueryStringEncode("Edit")));
            }
            this.setProperty();
            string sReturnValue = "";
            if ((this.btnSave.Text == "Save")) {
                sReturnValue = this.clsCMObj.InsertClientMaster(this.CPClientMasterObj);
            }
            else {
                sReturnValue = this.clsCMObj.UpdateClientMaster(System.Convert.ToInt32(this.hfId.Value), this.CPClientMasterObj);
            }
            if ((sReturnValue == "Client Inserted Successfully")) {
                Response.Redirect(("frmSelectClientMaster.aspx?Action=" + this.objDecode.QueryStringEncode("Insert")));
            }
            else {
                if ((sReturnValue == "Client Information Update Successfully")) {
                    this.objMain.ExecuteNonQuery(((("UPDATE tblMCA610000 SET tblMCA610000.NameOfCompany = CM.sCompanyName , tblMCA610000.CorporateIdentityNumber = Cm.sCIN, tblMCA610000.PermanentAccountNumberOfEntity = CM.sPermanentAccountNo,  tblMCA610000.AddressOfRegisteredOfficeOfCompany = CM.FullAddress, tblMCA610000.TypeOfIndustry =CM.TaxonomyType   from tblMCA610000 GI  INNER JOIN vwClientMaster CM ON GI.uCompID = Cm.uCompID And GI.nClientId = Cm.nClientId  WHERE GI.sFinYear = \'" 
                                    + (this.Session["FinYear"].ToString().Replace("\'", "\'\'") + (("\'  AND CM.nClientId = \'" 
                                    + (System.Convert.ToInt32(this.hfId.Value).ToString() + ("\' AND CM.uCompID = \'" 
                                    + (new System.Guid(this.Session["CompID"].ToString()).ToString() + "\'"))))))))));
                    Response.Redirect(("frmSelectClientMaster.aspx?Action=" + this.objDecode.QueryStringEncode("Edit")));
                }
                else {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "key", ("ShowMessage(\'" + (sReturnValue + "\',\'\');")), true);
                }
            }
        }
        
        /// <summary>ResetControl</summary>
        protected void ResetControl() {
            this.txtClientCode.Text = "";
            this.txtCinNummber.Text = "";
            this.txtClientCompanyName.Text = "";
            this.txtAddress1.Text = "";
            this.txtAddress2.Text = "";
            this.txtCity.Text = "";
            this.FillDropDown();
            this.txtPinCode.Text = "";
            this.txtEmailId.Text = "";
            this.txtAccountNumber.Text = "";
            this.ddlCompanyType.SelectedIndex = 0;
        }
        
        /// <summary>ddlCountryList_SelectedIndexChanged</summary>
        protected void ddlCountryList_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.FillCtrlObj.FillTxState(this.ddlState, this.ddlCountryList.SelectedItem.Value, true);
            this.FillCtrlObj.FillTxDistrict(this.ddlDistrict, this.ddlState.SelectedItem.Value, true);
            this.ddlState.Focus();
        }
        
        /// <summary>ddlState_SelectedIndexChanged</summary>
        protected void ddlState_SelectedIndexChanged(object sender, System.EventArgs e) {
            if ((this.ddlState.SelectedItem.Value == "39")) {
                this.FillCtrlObj.FillTxDistrict(this.ddlDistrict, "2", true);
            }
            else {
                this.FillCtrlObj.FillTxDistrict(this.ddlDistrict, this.ddlState.SelectedItem.Value, true);
            }
            this.ddlDistrict.Focus();
        }
        
        /// <summary>lnkCheckCode_Click</summary>
        protected void lnkCheckCode_Click(object sender, System.EventArgs e) {
            bool bExists = false;
            if ((this.btnSave.Text == "Save")) {
                bExists = this.clsCMObj.IsExistClientFromCode(this.txtClientCode.Text, new System.Guid(this.Session["CompID"].ToString()));
            }
            else {
                bExists = this.clsCMObj.IsExistClientFromCode(this.txtClientCode.Text, new System.Guid(this.Session["CompID"].ToString()), System.Convert.ToInt16(this.hfId.Value));
            }
            if ((bExists == false)) {
                this.tblMessage.Visible = true;
                this.imgShowMessage.Src = "../Images/info.png";
                this.lblAvailable.Text = Resources.Message.CompanyCodeAvailable;
                this.lblAvailable.ForeColor = System.Drawing.Color.Green;
            }
            else {
                this.tblMessage.Visible = true;
                this.imgShowMessage.Src = "../Images/info.png";
                this.lblAvailable.Text = Resources.Message.CompanyCodeExists;
                this.lblAvailable.ForeColor = System.Drawing.Color.Red;
            }
        }
        
        public HttpWebRequest CreateWebRequestNew() {
            HttpWebRequest req = ((HttpWebRequest)(WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["MCAPortalURL"].TrimEnd('/') + "/FOServicesWeb/NCAPrefillService")));
            req.ContentType = "text/xml; charset=utf-8";
            req.Method = "POST";
            req.Headers.Add("SOAPAction", "");
            req.Timeout = 30000;
            req.KeepAlive = true;
            return req;
        }
        
        public string GetCINDetailNewOut(string cin, int type) {
            string html = string.Empty;
            HttpWebRequest request = CreateWebRequestNew();
            XmlDocument soapEnvelopeXml = new XmlDocument();
            try {
                string formid = "ZS07";
                if ((type == 2)) {
                    formid = "ZM07";
                }
                soapEnvelopeXml.LoadXml((("<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                                + ("<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><tns:getNCAPrefillDetails xmlns:tns=\"http://ncaprifill.org/wsdl\"><NCAPrefillProcessorDTO><callID>CIN</callID><cin>" 
                                + (cin 
                                + ((("</cin><formID>" 
                                + (formid + "</formID>")) 
                                + "<sid>NCA</sid></NCAPrefillProcessorDTO></tns:getNCAPrefillDetails></soap:Body></soap:Envelope>")))))));
                using (Stream stream = request.GetRequestStream()) {
                    soapEnvelopeXml.Save(stream);
                }
                using (WebResponse response = request.GetResponse()) {
                    using (StreamReader rd = new StreamReader(response.GetResponseStream())) {
                        html = rd.ReadToEnd();
                    }
                }
            }
            catch {
            }
            return html;
        }
        
        /// <summary>lnkGetDetail_Click</summary>
        protected void lnkGetDetail_Click(object sender, System.EventArgs e) {
            PDFXMLImport.PrefillDetail prefill = new PDFXMLImport.PrefillDetail();
            string xMCA = prefill.GetCINDetailNew(this.txtCinNummber.Text.ToUpper(), 1);
            string AOA = prefill.GetCINDetailNew(this.txtCinNummber.Text.ToUpper(), 2);
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.LoadXml(xMCA);
            XmlNodeList returnNodes = xdoc.GetElementsByTagName("return");
            foreach (XmlNode node in returnNodes) {
                if ((node["companyOrg1"].InnerText == "")) {
                    this.tblMessage.Visible = true;
                    this.imgShowMessage.Src = "../Images/info.png";
                    this.lblAvailable.Text = node["messageDtails"]["messageText"].InnerText;
                    return;
                }
                this.ddlState.SelectedIndex = this.ddlState.Items.IndexOf(this.ddlState.Items.FindByText(node["state1"].InnerText.ToUpper()));
                this.ddlState_SelectedIndexChanged(sender, e);
                this.txtCity.Text = node["cityOne"].InnerText.ToUpper();
            }
            XmlDocument xdoc1 = new XmlDocument();
            xdoc1.XmlResolver = null;
            xdoc1.LoadXml(AOA);
            XmlNodeList companyReturnNodes = xdoc1.GetElementsByTagName("return");
            foreach (XmlNode node1 in companyReturnNodes) {
                string sAddress = node1["companyAddress"].InnerText;
                this.txtClientCompanyName.Text = node1["companyOrg1"].InnerText;
                this.txtAddress1.Text = ((sAddress.Split('$').Count() > 0) 
                            ? sAddress.Split('$')[0] : "");
                this.txtAddress2.Text = ((sAddress.Split('$').Count() > 1) 
                            ? sAddress.Split('$')[1] : "");
                try {
                    this.txtPinCode.Text = ((sAddress.Split('$').Count() > 4) 
                                ? System.Convert.ToInt64(sAddress.Split('$')[4]).ToString() : "");
                }
                catch {
                    this.txtPinCode.Text = ((sAddress.Split('$').Count() > 5) 
                                ? sAddress.Split('$')[5] : "");
                }
                this.ddlDistrict.SelectedIndex = this.ddlDistrict.Items.IndexOf(this.ddlDistrict.Items.FindByText(((sAddress.Split('$').Count() > 3) 
                                    ? sAddress.Split('$')[3].ToUpper() : "")));
                this.txtEmailId.Text = node1["email"].InnerText;
                this.DateofIncorporation.Text = "";
                try {
                    string dtreg = node1["crDat"].InnerText.Substring(0, 10);
                    this.DateofIncorporation.Text = System.Convert.ToDateTime(dtreg).ToString("dd/MMM/yyyy");
                }
                catch {
                }
                if ((node1["typeCompany"].InnerText == "PUBC")) {
                    this.rbClassofCompany.SelectedIndex = 0;
                }
                else {
                    this.rbClassofCompany.SelectedIndex = 1;
                }
            }
        }
        
        /// <summary>LinkButton1_Click</summary>
        protected void LinkButton1_Click(object sender, System.EventArgs e) {
            bool bExists = false;
            if ((this.btnSave.Text == "Save")) {
                bExists = this.clsCMObj.IsExistClientFromCINNumber(this.txtCinNummber.Text, new System.Guid(this.Session["CompID"].ToString()));
            }
            else {
                bExists = this.clsCMObj.IsExistClientFromCINNumber(this.txtCinNummber.Text, new System.Guid(this.Session["CompID"].ToString()), System.Convert.ToInt16(this.hfId.Value));
            }
            if ((bExists == false)) {
                this.tblMessage.Visible = true;
                this.imgShowMessage.Src = "../Images/info.png";
                this.lblAvailable.Text = "CIN Available!";
            }
            else {
                this.tblMessage.Visible = true;
                this.imgShowMessage.Src = "../Images/info.png";
                this.lblAvailable.Text = "CIN Already Exist!";
            }
        }

        
        /// <summary>btnSave_Click</summary>
        protected void btnSave_Click(object sender, System.EventArgs e) {
            this.SaveData();
        }
        
        BLayer.clsCPfrmClientMaster CPClientMasterObj = new BLayer.clsCPfrmClientMaster();
        
        BLayer.clsFrmClientMaster clsCMObj = new BLayer.clsFrmClientMaster();
        
        BLayer.clsFillControl FillCtrlObj = new BLayer.clsFillControl();
        
        clsDBOperation objMain = new clsDBOperation();
        
        BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();
        
        Decode objDecode = new Decode();
        
        System.Globalization.CultureInfo Cul = new System.Globalization.CultureInfo("ru-RU");
        
        private void setProperty() {
            this.CPClientMasterObj.uCompID = new System.Guid(this.Session["CompID"].ToString());
            this.CPClientMasterObj.sClientCode = this.txtClientCode.Text.ToString().Trim();
            this.CPClientMasterObj.sCIN = this.txtCinNummber.Text.ToString().ToUpper().Trim();
            this.CPClientMasterObj.sCompanyName = this.txtClientCompanyName.Text.ToString().Trim();
            this.CPClientMasterObj.sAddress1 = this.txtAddress1.Text.ToString().Trim();
            this.CPClientMasterObj.sAddress2 = this.txtAddress2.Text.ToString().Trim();
            this.CPClientMasterObj.nCountryId = System.Convert.ToInt16(this.ddlCountryList.SelectedItem.Value);
            this.CPClientMasterObj.nStateId = System.Convert.ToInt16(this.ddlState.SelectedItem.Value);
            this.CPClientMasterObj.sCityName = this.txtCity.Text.ToString();
            this.CPClientMasterObj.nDistrictId = System.Convert.ToInt16(this.ddlDistrict.SelectedItem.Value);
            this.CPClientMasterObj.sPinCode = this.txtPinCode.Text.ToString().Trim();
            this.CPClientMasterObj.sEmailId = this.txtEmailId.Text.ToString().ToLower().Trim();
            this.CPClientMasterObj.sPermanentAccountNo = this.txtAccountNumber.Text.ToString().ToUpper().Trim();
            this.CPClientMasterObj.nTaxonomyId = System.Convert.ToInt16(this.ddlTaxonomyList.SelectedItem.Value);
            this.CPClientMasterObj.nCompanyType = System.Convert.ToInt16(this.ddlCompanyType.SelectedItem.Value);
            this.CPClientMasterObj.nStatus = 1;
            this.CPClientMasterObj.nTypeofCompany = System.Convert.ToInt16(this.ddlTypeofCompany.SelectedItem.Value);
            this.CPClientMasterObj.nHavingShareCapital = System.Convert.ToInt16(this.ddlHavingShareCapital.SelectedItem.Value);
            this.CPClientMasterObj.nClassofCompany = System.Convert.ToInt16(this.rbClassofCompany.SelectedItem.Value);
            if ((this.DateofIncorporation.Text != "")) {
                this.CPClientMasterObj.dDateofIncorporation = System.Convert.ToDateTime(this.DateofIncorporation.Text);
            }
            else {
                this.CPClientMasterObj.dDateofIncorporation = System.Convert.ToDateTime("1900/01/01");
            }
            if (this.rdbpropercaseYes.Checked) {
                this.CPClientMasterObj.nPropercase = 1;
            }
            else {
                this.CPClientMasterObj.nPropercase = 0;
            }
        }
        
        private void getProperty(BLayer.clsCPfrmClientMaster CPClientMasterObj) {
            this.txtClientCode.Text = CPClientMasterObj.sClientCode;
            this.txtCinNummber.Text = CPClientMasterObj.sCIN.ToString().ToUpper();
            this.txtClientCompanyName.Text = CPClientMasterObj.sCompanyName;
            this.txtAddress1.Text = CPClientMasterObj.sAddress1;
            this.txtAddress2.Text = CPClientMasterObj.sAddress2;
            this.ddlCountryList.SelectedValue = CPClientMasterObj.nCountryId.ToString();
            this.ddlCountryList_SelectedIndexChanged(null, null);
            this.ddlState.SelectedValue = CPClientMasterObj.nStateId.ToString();
            this.ddlState_SelectedIndexChanged(null, null);
            this.txtCity.Text = CPClientMasterObj.sCityName;
            this.ddlDistrict.SelectedValue = CPClientMasterObj.nDistrictId.ToString();
            this.txtPinCode.Text = CPClientMasterObj.sPinCode;
            this.txtEmailId.Text = CPClientMasterObj.sEmailId.ToString().ToLower();
            this.txtAccountNumber.Text = CPClientMasterObj.sPermanentAccountNo.ToString().ToUpper();
            this.ddlTaxonomyList.SelectedValue = CPClientMasterObj.nTaxonomyId.ToString();
            this.ddlCompanyType.SelectedValue = CPClientMasterObj.nCompanyType.ToString();
            this.ddlTypeofCompany.SelectedValue = CPClientMasterObj.nTypeofCompany.ToString();
            this.ddlHavingShareCapital.SelectedValue = CPClientMasterObj.nHavingShareCapital.ToString();
            this.rbClassofCompany.SelectedValue = CPClientMasterObj.nClassofCompany.ToString();
            this.DateofIncorporation.Text = ((CPClientMasterObj.dDateofIncorporation == System.Convert.ToDateTime("01/01/1900")) 
                        ? "" : System.Convert.ToDateTime(CPClientMasterObj.dDateofIncorporation).ToString("dd/MMM/yyyy"));
            if ((System.Convert.ToInt32(CPClientMasterObj.nPropercase) == 1)) {
                this.rdbpropercaseYes.Checked = true;
            }
            else {
                this.rdbpropercaseNo.Checked = true;
            }
        }
    }
}

#pragma warning restore 1591
