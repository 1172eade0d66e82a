/*
 * Adds or edits a director master record, with Action and ID arriving encoded in the query string
 * and read through QueryStringDecode. Action "Edit" loads the record in FillData, and SaveData
 * writes it back through BLLDirectorMaster.Save. From the 2014 financial year on, the designation
 * comes from a drop-down; earlier years use a free-text box, and this choice is made again on each
 * request. FillData and SaveData go on only when BelongsToCurrentCompany shows the record matches
 * the session's client and company. btnSave_Click checks age and DIN uniqueness before saving, and
 * lnkGetDetail_Click fills the boxes from a DIN lookup returned as XML.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using PDFXMLImport;

public partial class Forms_DirectorMasterDetail : System.Web.UI.Page
{
    BLLDirectorMaster BllDirector = new BLLDirectorMaster();
    Decode objDecode = new Decode();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only a decoded Action of Edit fills the form; any other value leaves the add form
            // empty.
            if (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit")
            {
                // The first four characters of FinYear are read as the starting year, so a value
                // beginning 2015 gives 2015, which is at least 2014; spn1 is toggled only on this
                // edit path.
                if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
                {                    
                    this.ddlDesignation.Visible = true;
                    this.txtDesignation.Visible = false;
                    this.spn1.Visible = false;
                }
                else
                {                   
                    this.ddlDesignation.Visible = false;
                    this.txtDesignation.Visible = true;
                    this.spn1.Visible = true;
                }
                FillData();
                this.btnSave.Text = "Update";
            }

        }
        // Repeated on each request, postbacks included, so the matching designation control stays
        // shown.
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
        {
            this.ddlDesignation.Visible = true;
            this.txtDesignation.Visible = false;
        }
        else
        {
            this.ddlDesignation.Visible = false;
            this.txtDesignation.Visible = true;
        }
    }
    private void FillData()
    {
        DbLayer.tblDirectorMaster Director = new DbLayer.tblDirectorMaster();
        // The stored record replaces the empty instance created above.
        Director = BllDirector.SelectMaster(Convert.ToInt32(objDecode.QueryStringDecode(Request.QueryString["ID"])));
        // A missing record or one from another client or company sends the user back to the list
        // before anything is shown.
        if (!BelongsToCurrentCompany(Director))
        {
            Response.Redirect("DirectorMaster.aspx");
            return;
        }
        this.txtDIN.Text = Director.DIN.Trim();
        this.txtFirstName.Text = Director.DirectorFirstName;
        this.txtLastName.Text = Director.DirectorLastName;
        this.txtMiddleName.Text = Director.DirectorMiddleName;
        // A null birth date leaves the box empty; otherwise it is shown as dd/MMM/yyyy, such as
        // 07/Mar/1970.
        if (Director.DOB == null)
        {
            this.TextBox1.Text = "";
        }
        else
        {
            this.TextBox1.Text = Convert.ToDateTime(Director.DOB).ToString("dd/MMM/yyyy");
        }
        this.txtQualification.Text = Director.Qualification;
        this.txtPAN.Text = (Director.PAN ==null?"":Director.PAN);
        string sDesig;
        // Stored spellings are matched ignoring case and mapped to drop-down values, e.g.
        // WHOLETIME DIRECTOR becomes Whole Time Director; other values are selected as stored.
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
        {
            sDesig=Director.Designation;
            if(sDesig.ToUpper()=="WHOLETIME DIRECTOR")
            {
                sDesig="Whole Time Director";
            }
            else if (sDesig.ToUpper() == "COMPANY SECRATARY")
            {
                sDesig = "Company Secretary";
            }
            else if (sDesig.ToUpper() == "CFO(KMP)")
            {
                sDesig = "CFO";
            }
            this.ddlDesignation.SelectedValue= sDesig;
        }
        else
        {
            this.txtDesignation.Text = Director.Designation;           
        }       
    }
    private void SaveData()
    {
        // For an add this empty instance is filled; for an edit it is replaced by the stored
        // record after the ownership check.
        DbLayer.tblDirectorMaster Director = new DbLayer.tblDirectorMaster();
        if (objDecode.QueryStringDecode(Request.QueryString["Action"].ToString()) == "Edit")
        {
            Director = BllDirector.SelectMaster(Convert.ToInt32(objDecode.QueryStringDecode(Request.QueryString["ID"])));
            if (!BelongsToCurrentCompany(Director))
            {
                Response.Redirect("DirectorMaster.aspx");
                return;
            }
        }
        // Ownership fields are set from the session on both add and edit, so the saved record
        // belongs to the current user, client and company.
        Director.nUserId = Convert.ToInt32(Session["UserId"]);
        Director.nClientId = Convert.ToInt32(Session["ClientId"]);
        Director.uCompID = new Guid(Session["CompID"].ToString());
        Director.DIN = this.txtDIN.Text.Trim();
        Director.DirectorFirstName = this.txtFirstName.Text;
        Director.DirectorLastName = this.txtLastName.Text;
        Director.DirectorMiddleName = this.txtMiddleName.Text;
        // An empty date box leaves DOB as it was: null for a new record, the stored value on edit.
        if (this.TextBox1.Text != "")
        {
            Director.DOB = Convert.ToDateTime(this.TextBox1.Text);
        }
        Director.Qualification = this.txtQualification.Text;
        Director.sFinYear = Session["FinYear"].ToString();
        Director.PAN = this.txtPAN.Text.ToUpper();
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
        {
            Director.Designation = this.ddlDesignation.SelectedValue;
        }
        else
        {
            Director.Designation=this.txtDesignation.Text;            
        }
        // Save and the redirect both get the raw, still-encoded Action value, not the decoded one.
        BllDirector.Save(Director, Request.QueryString["Action"].ToString());
        Response.Redirect("DirectorMaster.aspx?Action=" + Request.QueryString["Action"]);
    }
    /// <summary>
    /// Null, a different client id or a different company Guid all fail; new Guid throws if the
    /// session value is not a valid Guid.
    /// </summary>
    private bool BelongsToCurrentCompany(DbLayer.tblDirectorMaster Director)
    {
        return Director != null
            && Director.nClientId == Convert.ToInt32(Session["ClientId"])
            && Director.uCompID == new Guid(Session["CompID"].ToString());
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (this.TextBox1.Text != "")
        {
            // A birth date in the future is rejected with the same under-18 message.
            if (Convert.ToDateTime(this.TextBox1.Text) > DateTime.Now)
            {
               
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Directors age cannot be less than 18 years !');", true);

                return;
            }
            else
            {
                DateCalculator.DateCalculator date = new DateCalculator.DateCalculator(Convert.ToDateTime(this.TextBox1.Text), DateTime.Now);
                date.CalculateDateDifference();
                // 216 months is 18 × 12, matching the 18-year limit in the alert.
                if (date.TotalMonths < 216)
                {
                    
                    ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Directors age cannot be less than 18 years !');", true);
                    return;
                }
            }
        }
        // The duplicate check is per financial year and runs for edits as well; a blank DIN never
        // triggers the alert.
        if (BllDirector.IsExistDIN(this.txtDIN.Text, Session["FinYear"].ToString()) && this.txtDIN.Text.Trim() != "")
        {
          
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('DIN already exists, Please try another !');", true);
            return;
        }
        SaveData();
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("DirectorMaster.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    protected void lnkGetDetail_Click(object sender, EventArgs e)
    {
        PrefillDetail pDetail = new PrefillDetail();
        string sDinXml = pDetail.GetDINDetailNew(this.txtDIN.Text.ToString());
        XmlDocument XmlDocCdinDetails = new XmlDocument();
        // A null resolver keeps the parser from fetching external entities or DTDs.
        XmlDocCdinDetails.XmlResolver = null;
        XmlDocCdinDetails.LoadXml(sDinXml);
        // Each return element is handled in turn; one with an empty firstName shows the MCA
        // message text, or a fixed fallback if that path is missing, and leaves the boxes
        // unchanged.
        XmlNodeList returnNodes = XmlDocCdinDetails.GetElementsByTagName("return");

        foreach (XmlNode singleNode in returnNodes)
        {
            if (singleNode["firstName"].InnerText == "")
            {
                this.tblMessage.Visible = true;
                this.imgShowMessage.Src = "../Images/info.png";
                try
                {
                    this.ltMessage.Text = singleNode["messageDtails"]["messageText"].InnerText;
                }
                catch
                {
                    this.ltMessage.Text = "First Name not found in MCA records; Please fill it manually";
                }             
                continue;
            }
            this.txtFirstName.Text = singleNode["firstName"].InnerText;
            this.txtMiddleName.Text = singleNode["middleName"].InnerText;
            this.txtLastName.Text = singleNode["familyName"].InnerText;
            // Only the first ten characters of the returned date are kept, so any time part after
            // the date is dropped before conversion; an empty date leaves the box empty.
            string strDOb=singleNode["dateOfBirth"].InnerText;
            this.TextBox1.Text = strDOb == "" ? "" : Convert.ToDateTime(strDOb.Substring(0, 10)).ToString("dd/MMM/yyyy");
            // PAN and qualification are copied as returned, so an empty value clears the box.
            this.txtPAN.Text = singleNode["pan"].InnerText;
            this.txtQualification.Text = singleNode["educationQual"].InnerText;          
        }
    }
}
