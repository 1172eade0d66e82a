/*
 * Lets a signed-in company user view and edit their company name and ID, office address, own name,
 * security question and answer, and phone, mobile and email contact values. Page_Load checks the
 * session and the user's rights, redirects to frmEditAdmintI.aspx unless clsVersion.IsSAAS() is
 * true, and fills the form from the stored records only on the first request. The save handler
 * loads the same records again by the session's CompID, copies the form values onto them and calls
 * Update. The country and state handlers refill the dependent dropdowns.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;
using System.Collections.Generic;
using AjaxControlToolkit;

public partial class Forms_frmEditAdmint : System.Web.UI.Page
{
    /// <summary>
    /// A new set of helper objects is created for each page instance, so each request gets its own.
    /// </summary>
    BLayer.clsFrmSignUp frmSignUp = new BLayer.clsFrmSignUp();
    BLayer.clsFillControl fillCtrl = new BLayer.clsFillControl();
    BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();
    protected void Page_Load(object sender, EventArgs e)
    {
        // CompID is checked first because every lookup below builds a Guid from it.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        int RUser = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Manage Master Information", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        // A rights value of 0 blocks the page. The save handler checks for -1 instead.
        if (RUser == 0)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
            return;
        }

        if (!clsVersion.IsSAAS())
        {
            Response.Redirect("frmEditAdmintI.aspx");
            return;
        }
        if (!IsPostBack)
        {
            fillControls();
            FillData();
        }



    }
    public void FillData()
    {
        // The form is filled in three passes from the company, address and user records, all
        // fetched by the same CompID.
        DbLayer.tblCompany tblCompany = frmSignUp.getCompany(new Guid(Session["CompID"].ToString()));
        txtCompanyName.Text = tblCompany.sCompanyName;
        txtCompanyId.Text = tblCompany.sCompanyId;
        DbLayer.tblCompanyAddress tblAddress = frmSignUp.getCompanyAddress(new Guid(Session["CompID"].ToString()));
        txtOfficeNo.Text = tblAddress.sOfficeNo;
        txtBuildingNo.Text = tblAddress.sBuildingNo;
        txtBuildingName.Text = tblAddress.sBuildingName;
        txtArea.Text = tblAddress.sArea;
        fillCtrl.FillSecreatQuestion(ddlSecreatQuestion);
        fillCtrl.fillCountry(ddlCountry);
        ddlCountry.SelectedValue = Convert.ToString(tblAddress.nCountryID);
        // The states list must be filled for the stored country before the stored state is
        // selected. Setting SelectedValue to an item that is not in the list throws
        // ArgumentOutOfRangeException. The same applies to the city list on the next lines.
        ddlCountry_SelectedIndexChanged(null, null);
        ddlState.SelectedValue = Convert.ToString(tblAddress.nStateID);
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedValue);
        ddlCity.SelectedValue = Convert.ToString(tblAddress.nCityID);
        txtPin.Text = tblAddress.sPIN;

        DbLayer.tblUser tblUser = frmSignUp.getUser(new Guid(Session["CompID"].ToString()));
        txtFirstName.Text = tblUser.sUserFirstName;
        txtLastName.Text = tblUser.sUserLastName;
        ddlSecreatQuestion.SelectedValue = Convert.ToString(tblUser.nScrQestionId);
        txtAnswer.Text = tblUser.sScrAnswer;

        // Contact rows are fetched by CompID and a type code. Code 6 fills the phone box, 7 the
        // mobile box and 8 the email box. When a code returns several rows, the box keeps the last
        // row's value. When it returns none, the box stays empty.
        IEnumerable<DbLayer.tblContactDetail> contactDetailList = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 6);
        foreach (var contactDetail in contactDetailList)
        {
            txtPhone.Text = contactDetail.sItemValue;
        }
        contactDetailList = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 7);
        foreach (var contactDetail in contactDetailList)
        {
            txtMobile.Text = contactDetail.sItemValue;
        }
        contactDetailList = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 8);
        foreach (var contactDetail in contactDetailList)
        {
            txtEmail.Text = contactDetail.sItemValue;
        }
    }
    private void fillControls()
    {
        fillCtrl.FillSecreatQuestion(ddlSecreatQuestion);
        fillCtrl.fillCountry(ddlCountry);
        // Both cascade handlers read SelectedItem. The country and state lists therefore need at
        // least one item, or SelectedItem is null.
        ddlCountry_SelectedIndexChanged(null, null);
        ddlState_SelectedIndexChanged(null, null);
    }



    protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
    {
        fillCtrl.fillStates(ddlState, ddlCountry.SelectedItem.Value);
        // When the country name matches INDIA (the text is upper-cased first), the PIN validator
        // requires exactly six digits. For example, "560001" passes and "56001" fails. For any
        // other country, the validator and its callout are turned off.
        if (ddlCountry.SelectedItem.Text.ToUpper() == "INDIA")
        {
            RegularExpressionValidator2.Enabled = true;
            ValidatorCalloutExtender20.Enabled = true;
            RegularExpressionValidator2.ValidationExpression = "^(\\d{6}$)";
        }
        else
        {
            RegularExpressionValidator2.Enabled = false;
            ValidatorCalloutExtender20.Enabled = false;
        }
    }

    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedItem.Value);
    }

    protected void btnsave_Click(object sender, EventArgs e)
    {
        // Rights are checked again on save, because the postback does not pass through the
        // first-load branch.
        int RUser = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Manage Master Information", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (RUser == -1)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Edit"));
            return;
        }

        // The records are fetched fresh rather than kept from the first request. Only the edited
        // fields are overwritten before Update is called.
        DbLayer.tblCompany tblCompany = frmSignUp.getCompany(new Guid(Session["CompID"].ToString()));
        DbLayer.tblCompanyAddress tblAddr = frmSignUp.getCompanyAddress(new Guid(Session["CompID"].ToString()));
        DbLayer.tblUser tblUser = frmSignUp.getUser(new Guid(Session["CompID"].ToString()));
        tblUser.sUserFirstName = txtFirstName.Text;
        tblUser.sUserLastName = txtLastName.Text;
        tblCompany.sCompanyName = txtCompanyName.Text;
        tblCompany.sCompanyId = txtCompanyId.Text;
        tblAddr.sOfficeNo = txtOfficeNo.Text;
        tblAddr.sBuildingNo = txtBuildingNo.Text;
        tblAddr.sBuildingName = txtBuildingName.Text;
        tblAddr.sArea = txtArea.Text;
        // Convert.ToInt32 throws FormatException if a dropdown's selected value is an empty
        // string.
        tblAddr.nCountryID = Convert.ToInt32(ddlCountry.SelectedValue);
        tblAddr.nStateID = Convert.ToInt32(ddlState.SelectedValue);
        tblAddr.nCityID = Convert.ToInt32(ddlCity.SelectedValue);
        tblAddr.sPIN = txtPin.Text;
        tblUser.nScrQestionId = Convert.ToInt32(ddlSecreatQuestion.SelectedValue);
        tblUser.sScrAnswer = txtAnswer.Text;

        frmSignUp.Update();


        IEnumerable<DbLayer.tblContactDetail> contactDetailList;

        // Each contact row is fetched again by its own ID. The row's value is then set to the
        // matching text box, and Update is called once per row. If several rows share a code, they
        // all receive the same value.
        contactDetailList = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 6);
        foreach (var contactDetail in contactDetailList)
        {
            int contactDetailId = contactDetail.nContactDetailID;
            DbLayer.tblContactDetail contact = frmSignUp.GetContact(contactDetailId);
            contact.sItemValue = txtPhone.Text;
            frmSignUp.Update();
        }

        contactDetailList = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 7);
        foreach (var contactDetail in contactDetailList)
        {
            int contactDetailId = contactDetail.nContactDetailID;
            DbLayer.tblContactDetail contact = frmSignUp.GetContact(contactDetailId);
            contact.sItemValue = txtMobile.Text;
            frmSignUp.Update();
        }
        contactDetailList = frmSignUp.GetContactDetails(new Guid(Session["CompID"].ToString()), 8);
        foreach (var contactDetail in contactDetailList)
        {
            int contactDetailId = contactDetail.nContactDetailID;
            DbLayer.tblContactDetail contact = frmSignUp.GetContact(contactDetailId);
            contact.sItemValue = txtEmail.Text;
            frmSignUp.Update();
        }

        tblMessage.Visible = true;
        ltMessage.Text = "Record Save Successfully !";
        imgShowMessage.Src = "../Images/Success.png";
        // After the success message is shown, the startup script opens main.htm in the parent
        // frame.
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Aletr", "window.open('main.htm?','_parent');", true);
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the page's own URL starts a fresh GET request, so IsPostBack is false.
        // The form is then refilled from the stored data, and any unsaved edits are discarded.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
