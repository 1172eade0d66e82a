/*
 * Admin form that links a company, found by its login id, to an online registration: product,
 * year, return count, sub-user count and sales person. Lookup, insert and update all go through
 * the stored procedure spRegistrationOnline, selected by its Action parameter. Unregistering
 * deletes from tblRegistrationOnline by company GUID. The hidden field hfRecordId carries state
 * from lookup to save: "0" or empty means Save inserts, and any other value is sent as nId for an
 * update.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;

public class RegistrationOnline : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label lblAvailable;
    protected System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.TextBox txtCompanyID;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfvId;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected System.Web.UI.WebControls.LinkButton btnGetSysId;
    protected System.Web.UI.WebControls.TextBox txtCompanyType;
    protected System.Web.UI.WebControls.TextBox txtCompanyGuid;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected System.Web.UI.WebControls.DropDownList ddlProductName;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected System.Web.UI.WebControls.DropDownList ddlYear;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    protected System.Web.UI.WebControls.TextBox txtNoofReturn;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected AjaxControlToolkit.FilteredTextBoxExtender filetr;
    protected System.Web.UI.WebControls.TextBox txtNoofSubUsers;
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender1;
    protected System.Web.UI.WebControls.TextBox txtNameSalesPerson;
    protected System.Web.UI.WebControls.LinkButton btnSave;
    protected System.Web.UI.WebControls.LinkButton btnunregister;
    protected System.Web.UI.WebControls.LinkButton btnReset;
    protected System.Web.UI.WebControls.LinkButton btnCancel;
    protected System.Web.UI.WebControls.HiddenField hfCompanyGuid;
    protected System.Web.UI.WebControls.HiddenField hfRecordId;
    protected System.Web.UI.UpdatePanel UpdatePanel1;

    BLayer.clsFrmSignUp clsFrmSU = new BLayer.clsFrmSignUp();
    /// <summary>
    /// Shared helper for the dropdown fills, the company lookup and the delete; btnSave_Click
    /// creates its own instance instead.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Outside SAAS mode the session is wiped and the user is sent to logout. In SAAS mode a
        // missing IsAdmin, sUserName or AdminUserID entry also redirects, and Response.Redirect
        // ends the response. Later handlers can therefore rely on Session["AdminUserID"] being
        // set.
        if (clsVersion.IsSAAS() == true)
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
        // The nListId 6 and 7 queries fill ddlProductName and ddlYear only on first load, so view
        // state keeps the user's selections across postbacks.
        if (!Page.IsPostBack)
        {
            objMain.FillDropDownList(ddlProductName, "SELECT nListItemId,sListItemName FROM tblListItem WHERE nListId=6", "sListItemName", "nListItemId");
            objMain.FillDropDownList(ddlYear, "SELECT nListItemId,sListItemName FROM tblListItem WHERE nListId=7", "sListItemName", "nListItemId");
        }
    }
    protected void btnGetSysId_Click(object sender, EventArgs e)
    {
        string sWhereClaus = "";
        if (txtCompanyID.Text != "")
        {
            // Apostrophes are stripped before the value is placed in quotes, so "AB'C" is sent as
            // " AND CompanyId = 'ABC'". An empty box sends an empty filter string.
            sWhereClaus = " AND CompanyId = '" + txtCompanyID.Text.Replace("'", "") + "'";
        }
        Hashtable htIn = new Hashtable();
        htIn.Add("Action", "GetcompanyDetails");
        htIn.Add("Query", sWhereClaus);
        DataSet ds1 = objMain.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, htIn);
        if (ds1 != null)
        {
            if (ds1.Tables[0].Rows.Count > 0)
            {
                tblmsg.Visible = false;
                lblAvailable.Text = "";
                hfCompanyGuid.Value = ds1.Tables[0].Rows[0]["CompID"].ToString().ToUpper();
                txtCompanyGuid.Text = ds1.Tables[0].Rows[0]["CompID"].ToString().ToUpper();
                txtCompanyType.Text = ds1.Tables[0].Rows[0]["CompanyType"].ToString().ToUpper();
                // An empty RegRecordId means the company exists but has no registration yet, so
                // defaults are shown and the button reads Save. Otherwise the stored values load,
                // the record id goes into hfRecordId and the button reads Update.
                if (ds1.Tables[0].Rows[0]["RegRecordId"].ToString() != "")
                {
                    ddlProductName.SelectedValue = ds1.Tables[0].Rows[0]["ProductId"].ToString();
                    ddlYear.SelectedValue = ds1.Tables[0].Rows[0]["sFinYear"].ToString();
                    txtNoofReturn.Text = ds1.Tables[0].Rows[0]["NoofReturnAllow"].ToString();
                    txtNoofSubUsers.Text = ds1.Tables[0].Rows[0]["NoofSubUser"].ToString();
                    hfRecordId.Value = ds1.Tables[0].Rows[0]["RegRecordId"].ToString();
                    txtNameSalesPerson.Text = ds1.Tables[0].Rows[0]["NameOfSalesPerson"].ToString();
                    btnSave.Text = "Update";
                }
                else
                {
                    ddlProductName.SelectedValue = "0";
                    ddlYear.SelectedValue = "2012"; 
                    txtNoofReturn.Text = "";
                    txtNoofSubUsers.Text = "";
                    hfRecordId.Value = "0";
                    btnSave.Text = "Save";
                }
            }
            else
            {
                // Both a null DataSet and an empty result clear the whole form, including the
                // typed login id, before showing the error.
                resetControl();
                showMsg("Please enter correct company login id !");
            }

        }
        else
        {
            resetControl();
            showMsg("Please enter correct company login id !");
        }
    }

    private void showMsg(string msg)
    {
        showMsg(msg, MsgType.Error);
    }
    void showMsg(string msg, MsgType msgType)
    {
        // Error and Success pick their own CSS class and every other type falls back to info. The
        // class is applied even when msg is empty.
        if (msgType.ToString() == MsgType.Error.ToString())
            tblmsg.Attributes.Add("Class", "alert error");
        else if (msgType.ToString() == MsgType.Success.ToString())
            tblmsg.Attributes.Add("Class", "alert success");
        else
            tblmsg.Attributes.Add("Class", "alert info");

        // An empty message leaves tblmsg's visibility and lblAvailable's text as they were, so
        // showMsg("") changes only the styling.
        if (!string.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
    }
    /// <summary>
    /// Returns the form to its no-registration state. hfRecordId = "0" makes the next save an
    /// insert, matching the defaults used when a lookup finds no registration.
    /// </summary>
    private void resetControl()
    {
        txtCompanyGuid.Text = "";
        lblAvailable.Text = "";
        ddlProductName.SelectedValue = "0";
        ddlYear.SelectedValue = "2012";
        txtNoofReturn.Text = "";
        txtNoofSubUsers.Text = "";
        hfRecordId.Value = "0";
        btnSave.Text = "Save";
        hfCompanyGuid.Value = "";
        txtCompanyID.Text = "";
        hfRecordId.Value = "0";
        txtCompanyType.Text = "";
        txtNameSalesPerson.Text = "";
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (txtCompanyID.Text != "")
        {
            Hashtable htIn = new Hashtable();
            htIn.Clear();
            // A record id of "0" or "" means insert; any other value updates the row it names,
            // passed as nId.
            if (hfRecordId.Value == "0" || hfRecordId.Value == "")
            {
                htIn.Add("Action", "Save");
            }
            else
            {
                htIn.Add("Action", "Update");
               htIn.Add("nId", hfRecordId.Value);
            }
             htIn.Add("CompanyId", txtCompanyID.Text);
            htIn.Add("uCompID",txtCompanyGuid.Text);
            htIn.Add("sFinYear",ddlYear.SelectedValue);
            htIn.Add("ProdectId",ddlProductName.SelectedValue);
           // Blank count boxes are sent as "0" rather than as an empty string.
           htIn.Add("NoOfReturn",txtNoofReturn.Text == "" ? "0" : txtNoofReturn.Text );
           htIn.Add("NoofSubUsers", txtNoofSubUsers.Text == "" ? "0" : txtNoofSubUsers.Text);
           htIn.Add("NameSalesPerson", txtNameSalesPerson.Text);
            // Page_Load's SAAS check guarantees this session entry exists when the handler runs.
            htIn.Add("InsertUserId", Session["AdminUserID"].ToString());
            clsDBOperation clsDB = new clsDBOperation();
            DataSet ds1 = clsDB.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, htIn);
            // The first row's Msg column is shown as a success notice. With no rows, showMsg("")
            // only applies the error styling and keeps any earlier text.
            if (ds1.Tables[0].Rows.Count > 0)
            {
                showMsg(ds1.Tables[0].Rows[0]["Msg"].ToString(), MsgType.Success);
            }
            else
            {
                showMsg("");
            }
        }
        else
        {
            showMsg("Please enter company login id !");
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AdminHome.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the page's own URL turns the postback into a fresh request, so controls
        // return to their markup defaults and Page_Load refills the dropdowns.
        Response.Redirect(Request.Url.AbsoluteUri, true);

    }
    protected void btnunregister_Click(object sender, EventArgs e)
    {
        int iresult = 0;
        Guid compGuid;
        // The text must parse as a GUID before any delete is tried, and it is rewritten in
        // upper-case canonical form. An unparseable value leaves iresult at 0.
        if (Guid.TryParse(txtCompanyGuid.Text, out compGuid))
        {
            iresult = objMain.ExecuteNonQuery("Delete from tblRegistrationOnline where uCompId= '" + compGuid.ToString().ToUpper() + "'");
        }
        // Success needs at least one deleted row, so a valid GUID with no registration row also
        // reports the error.
        if (iresult > 0)
        {

            resetControl();
            showMsg("Unregistered sucessfully !", MsgType.Success);
        }
        else
        {
            showMsg("Error in Unregister !", MsgType.Error);
        }

    }
}
