/*
 * Lets a signed-in user with the needed rights edit their company name, address, first name,
 * mobile and email, and optionally upload a GIF logo. Page_Load checks the session and rights,
 * sends SAAS installs to another page and sets the name label from the company type. On first load
 * it calls FillData to copy the stored records into the form. btnsave_Click fetches the same
 * records through frmSignUp, copies the form values onto them, calls Update, and then opens
 * main.htm in the parent window.
 */
using System;

using System.Data.SqlClient;

using System.IO;

public partial class Forms_frmEditAdmintI : System.Web.UI.Page
{
    /// <summary>
    /// The save handler changes objects returned by this instance and then calls its Update without
    /// passing them.
    /// </summary>
    BLayer.clsFrmSignUp frmSignUp = new BLayer.clsFrmSignUp();
    BLayer.clsFillControl fillCtrl = new BLayer.clsFillControl();
    BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();
    /// <summary>
    /// Stays empty until Page_Load sets it; Page_Load runs before the button handlers, so
    /// btnsave_Click sees this request's value.
    /// </summary>
    string sCompType = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing CompID ends handling; the script reloads the default page in the parent frame.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // A result of 0 blocks the page entirely; btnsave_Click checks the same call for -1
        // instead.
        int rights = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Manage Master Information", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (rights == 0)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights")); return;
        }
        if (clsVersion.IsSAAS())
        {
            Response.Redirect("frmEditAdmint.aspx");
            return;
        }
        sCompType = clsVersion.GetCompTypeSession();
        if (sCompType == "GALNELIO")
        {
            lblCompanyName.Text = "Company Name";
        }
        else
        {
            lblCompanyName.Text = "Firm Name";
        }
        // Filling only on the first load keeps posted-back edits from being overwritten before
        // btnsave_Click reads them.
        if (!IsPostBack)
        {
            FillData();
            if (clsVersion.GetRegBranding(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
            {
                Tr1.Visible = true;
                Tr3.Visible = true;
            }
        }
    }
    public void FillData()
    {
        DbLayer.tblCompany company = frmSignUp.getCompany(new Guid(Session["CompID"].ToString()));
        txtCompanyName.Text = company.sCompanyName;

        DbLayer.tblCompanyAddress address = frmSignUp.getCompanyAddress(new Guid(Session["CompID"].ToString()));
        txtBuildingName.Text = address.sBuildingName;
        txtArea.Text = address.sArea;
        // States are loaded for country "1", the same country ID that btnsave_Click writes.
        fillCtrl.fillStates(ddlState, "1");
        ddlState_SelectedIndexChanged(null, null);
        ddlState.SelectedValue = Convert.ToString(address.nStateID);
        // The city list is refilled for the stored state so that the stored city ID can be found
        // in the list when it is selected.
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedValue);
        ddlCity.SelectedValue = Convert.ToString(address.nCityID);

        DbLayer.tblUser user = frmSignUp.getUser(new Guid(Session["CompID"].ToString()));
        txtFirstName.Text = user.sUserFirstName;
        var contactDetails = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 7);
        // If several rows come back, the last one's value is kept; if none come back, the box
        // stays empty.
        foreach (DbLayer.tblContactDetail contactDetail in contactDetails)
        {
            txtMobile.Text = contactDetail.sItemValue;
        }
        contactDetails = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 8);
        foreach (DbLayer.tblContactDetail contactDetail in contactDetails)
        {
            txtEmail.Text = contactDetail.sItemValue;
        }
    }

    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedItem.Value);
    }
    protected void btnsave_Click(object sender, EventArgs e)
    {
        int rights = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Manage Master Information", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        // Only -1 stops the save here, so a user who passed the Page_Load check with any other
        // value can save.
        if (rights == -1)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Edit")); return;
        }

        DbLayer.tblCompany company = frmSignUp.getCompany(new Guid(Session["CompID"].ToString()));
        DbLayer.tblCompanyAddress address = frmSignUp.getCompanyAddress(new Guid(Session["CompID"].ToString()));
        DbLayer.tblUser user = frmSignUp.getUser(new Guid(Session["CompID"].ToString()));

        user.sUserFirstName = txtFirstName.Text;
        user.sUserLastName = "";
        company.sCompanyName = txtCompanyName.Text;        
        if (sCompType == "GALNELIO")
            company.sCompanyId = "GALNELIO";
        else
            company.sCompanyId = "EVROTEC";
        address.sOfficeNo = "";
        address.sBuildingNo = "";
        address.sBuildingName = txtBuildingName.Text;
        address.sArea = txtArea.Text;
        address.nCountryID = Convert.ToInt32("1");
        address.nStateID = Convert.ToInt32(ddlState.SelectedValue);
        address.nCityID = Convert.ToInt32(ddlCity.SelectedValue);
        address.sPIN = "";
        user.nScrQestionId = Convert.ToInt32("1");
        user.sScrAnswer = "";
        // Update is called once, after the user, company and address objects have all been
        // changed.
        frmSignUp.Update();  
        
        var contactDetails = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 7);
        // Every matching contact row is fetched by its ID, given the same mobile text and followed
        // by its own Update call.
        foreach (DbLayer.tblContactDetail contactDetail in contactDetails)
        {
            int ncid = contactDetail.nContactDetailID;
            var contact = frmSignUp.GetContact(ncid);
            contact.sItemValue = txtMobile.Text;
            frmSignUp.Update();
        }
        contactDetails = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 8);
        foreach (DbLayer.tblContactDetail contactDetail in contactDetails)
        {
            int ncid = contactDetail.nContactDetailID;
            var contact = frmSignUp.GetContact(ncid);
            contact.sItemValue = txtEmail.Text;
            frmSignUp.Update();
        }

        if (ofdAttachment1.PostedFile != null)
        {
            System.Web.HttpPostedFile oFile = ofdAttachment1.PostedFile;
            int nFileLen = ofdAttachment1.PostedFile.ContentLength;

            // The last four characters of the name are compared in upper case, so "Logo.gif"
            // passes, while "logo.png" or an empty upload is skipped without any message.
            if (nFileLen > 0 && oFile.FileName.Substring(oFile.FileName.Length - 4, 4).ToUpper() == ".GIF")
            {
                String path = Server.MapPath("~");
                string filename = Path.GetFileName(ofdAttachment1.PostedFile.FileName);
                // This replaces the uploaded name, so every accepted upload is saved to
                // comlogo.gif in the images folder beside Forms.
                filename = "../images/comlogo.gif";       

                ofdAttachment1.PostedFile.SaveAs(Server.MapPath(filename));
            }
        }

        tblMessage.Visible = true;
        ltMessage.Text = "Record Save Successfully !";
        Response.Write("<script>window.open('main.htm?','_parent');</script>");
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
         Response.Redirect("Home.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL makes a fresh GET, so IsPostBack is false and FillData
        // reloads the stored values, discarding any edits.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
