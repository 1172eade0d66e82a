/*
 * Edits or creates one director record. On a first Edit load the page fills the form from the
 * record named by the decoded ID query value. Saving writes the form back through BllDirector and
 * returns to DirectorMaster.aspx. The session's financial year chooses the designation input: from
 * 2014 on a dropdown, before that a free-text box, and loading, filling and saving all use the
 * same test. Saving checks the birth date and the DIN first, and a DIN lookup can prefill names,
 * birth date, PAN and qualification from an XML reply.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;

public partial class Forms_DirectorMasterDetail : System.Web.UI.Page
{

    BLLDirectorMaster BllDirector = new BLLDirectorMaster();
    Decode objDecode = new Decode();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first Edit load, so postbacks keep what the user typed
        // instead of reloading stored values over it.
        if ((!IsPostBack) && (objDecode.QueryStringDecode(Request.QueryString["Action"]) == "Edit"))
        {


            // The first four characters of FinYear are parsed as a year, so "2014-15" gives 2014
            // and selects the dropdown. An earlier year uses the text box and shows spn1.
            if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
            {
                ddlDesignation.Visible = true;
                txtDesignation.Visible = false;
                spn1.Visible = false;

            }
            else
            {
                ddlDesignation.Visible = false;
                txtDesignation.Visible = true;
                spn1.Visible = true;
            }



            FillData();

            btnSave.Text = "Update";
        }

        // This runs on every request, including postbacks and new entries, so the inputs always
        // match the year. spn1 is set only in the Edit branch above.
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
        {
            ddlDesignation.Visible = true;
            txtDesignation.Visible = false;
        }
        else
        {
            ddlDesignation.Visible = false;
            txtDesignation.Visible = true;
        }
    }

    private void FillData()
    {

        DbLayer.tblDirectorMaster objDirector = new DbLayer.tblDirectorMaster();
        objDirector = BllDirector.SelectMaster(Convert.ToInt32(objDecode.QueryStringDecode(Request.QueryString["ID"])));

        txtDIN.Text = objDirector.DIN.Trim();
        txtFirstName.Text = objDirector.DirectorFirstName;
        txtLastName.Text = objDirector.DirectorLastName;
        txtMiddleName.Text = objDirector.DirectorMiddleName;
        TextBox1.Text = objDirector.DOB == null ? "" : Convert.ToDateTime(objDirector.DOB).ToString("dd/MMM/yyyy");
        txtQualification.Text = objDirector.Qualification;
        txtPAN.Text = objDirector.PAN == null ? "" : objDirector.PAN;

        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
        {
            // Stored designations in these spellings are mapped to the dropdown's values so
            // SelectedValue finds a matching item. For example, "WHOLETIME DIRECTOR" becomes
            // "Whole Time Director".
            string strtemp = objDirector.Designation;
            if (strtemp.ToUpper() == "WHOLETIME DIRECTOR")
            {
                strtemp = "Whole Time Director";
            }
            else if (strtemp.ToUpper() == "COMPANY SECRATARY")
            {
                strtemp = "Company Secretary";
            }
            else if (strtemp.ToUpper() == "CFO(KMP)")
            {
                strtemp = "CFO";
            }
            ddlDesignation.SelectedValue = strtemp;
        }
        else
            txtDesignation.Text = objDirector.Designation;
    }

    private void SaveData()
    {
        DbLayer.tblDirectorMaster objDirector = new DbLayer.tblDirectorMaster();
        // In Edit mode the stored record is loaded first, so fields this form does not set keep
        // their saved values. Otherwise a new record is filled.
        if (objDecode.QueryStringDecode(Request.QueryString["Action"].ToString()) == "Edit")
        {
            objDirector = BllDirector.SelectMaster(Convert.ToInt32(objDecode.QueryStringDecode(Request.QueryString["ID"])));

        }
        objDirector.nUserId = Convert.ToInt32(Session["UserId"]);
        objDirector.nClientId = Convert.ToInt32(Session["ClientId"]);
        objDirector.uCompID = new Guid(Session["CompID"].ToString());
        objDirector.DIN = txtDIN.Text.Trim();
        objDirector.DirectorFirstName = txtFirstName.Text;
        objDirector.DirectorLastName = txtLastName.Text;
        objDirector.DirectorMiddleName = txtMiddleName.Text;
        // The birth date is written only when the box has text, so clearing it during an edit
        // leaves the stored date unchanged.
        if (TextBox1.Text != "")
        {
            objDirector.DOB = Convert.ToDateTime(TextBox1.Text);
        }
        objDirector.Qualification = txtQualification.Text;
        objDirector.sFinYear = Session["FinYear"].ToString();
        objDirector.PAN = txtPAN.Text.ToUpper();

        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) >= 2014)
        {
            objDirector.Designation = ddlDesignation.SelectedValue;
        }
        else
            objDirector.Designation = txtDesignation.Text;

        BllDirector.Save(objDirector, Request.QueryString["Action"].ToString());
        Response.Redirect("DirectorMaster.aspx?Action=" + Request.QueryString["Action"]);

    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Checks run in this order: a future birth date, an age under 18, then a duplicate DIN.
        // The first failure shows an alert and returns before SaveData.
        if (TextBox1.Text != "")
        {
            if (Convert.ToDateTime(TextBox1.Text) > System.DateTime.Now)
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Directors age cannot be less than 18 years !');", true);
                return;
            }
            DateCalculator.DateCalculator clac = new DateCalculator.DateCalculator(Convert.ToDateTime(TextBox1.Text), System.DateTime.Now);
            //this is where we explicitly ask the object to calculate  all the values
            clac.CalculateDateDifference();
            
            // 216 months is 18 years, so a birth date 17 years and 11 months ago gives 215 and is
            // refused.
            if (clac.TotalMonths < 216)
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Directors age cannot be less than 18 years !');", true);
                return;
            }
        }
            // A blank DIN never triggers this alert, whatever IsExistDIN returns for the session's
            // year.
            if (BllDirector.IsExistDIN(txtDIN.Text, Session["FinYear"].ToString()) && txtDIN.Text.Trim() != "")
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
        PDFXMLImport.PrefillDetail objPre = new PDFXMLImport.PrefillDetail();
        string dtTable = objPre.GetDINDetailNew(txtDIN.Text.ToString());
        DataSet ds = new DataSet();
        XmlDocument xmlDoc = new XmlDocument();
        // With a null resolver, LoadXml fetches no external DTD or entity named in the reply.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(dtTable);
        
        XmlNodeList documents = xmlDoc.GetElementsByTagName("return");

        foreach (XmlNode node in documents)
        {

            // An empty firstName shows the reply's message text and returns. So the field
            // assignments below run only when a name came back.
            if (node["firstName"].InnerText == "")
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/info.png";
                ltMessage.Text = node["messageDtails"]["messageText"].InnerText;
               
                return;

            }
            else
               
            txtFirstName.Text = node["firstName"].InnerText;
            txtMiddleName.Text = node["middleName"].InnerText;
            txtLastName.Text = node["familyName"].InnerText;
            // Only the first ten characters are parsed, so "1970-05-21T00:00:00" becomes
            // "1970-05-21" and is shown as "21/May/1970".
            string strDate=node["dateOfBirth"].InnerText.Substring(0,10);
            TextBox1.Text= Convert.ToDateTime(strDate).ToString("dd/MMM/yyyy");
            txtPAN.Text = node["pan"].InnerText;
            txtQualification.Text = node["educationQual"].InnerText;
        }
    }
}
