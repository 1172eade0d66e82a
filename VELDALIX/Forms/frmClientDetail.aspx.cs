/*
 * Keeps company detail rows (name, CIN number, country) for the client in session, as the company
 * type opposite to the session ClientType. ClientType 1 shows the subsidiary heading and offers
 * type 2 companies, and ClientType 2 does the reverse. Page_Load recomputes nCompanyType on every
 * request, and the postback handlers rebind with it. BindGrid fills the country list, the saved
 * rows (Repeater1) and the pickable clients (rptOscarNominees). Picking a client or editing a row
 * copies its labels into the form and into hfPId/hfId; setProperty turns these into CPClientDetail
 * before an insert or update, and ResetControl restores new-entry mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DbLayer;
using BLayer;

public partial class Forms_frmClientDetail : System.Web.UI.Page
{
    clsFrmClientMaster clsFrmCM = new clsFrmClientMaster();
    clsfrmClientDetail clsFrmCD = new clsfrmClientDetail();
    /// <summary>
    /// This is the single carrier object that setProperty fills and that the insert and update
    /// calls receive.
    /// </summary>
    clsCPfrmClientDetail CPClientDetail = new clsCPfrmClientDetail();
    /// <summary>
    /// This is not kept in view state; it is 0 until Page_Load sets it on each request.
    /// </summary>
    private int nCompanyType;
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["ClientType"] != null)
        {
            // Convert.ToInt16 throws if ClientType is not numeric. Any value other than 1 or 2
            // returns early and leaves nCompanyType at 0.
            if (Convert.ToInt16(Session["ClientType"].ToString()) == 1)
            {
                lblHeader.Text = "Subsidiary Company Detail";
                nCompanyType = 2;
            }
            else if (Convert.ToInt16(Session["ClientType"].ToString()) == 2)
            {
                lblHeader.Text = "Holding Company Detail";
                nCompanyType = 1;
            }
            else
                return;
        }
        else
            return;

        if (!IsPostBack)
        {
            // Binding only on the first load lets postbacks rebuild both repeaters from view
            // state, and the select, edit and delete handlers search those items.
            BindGrid(nCompanyType);

        }
    }
    protected void BindGrid(int nCompanyType)
    {
        BLayer.clsFillControl cls = new BLayer.clsFillControl();
        cls.FillTxContory(ddlCountryName, true);

        // These are the detail rows already saved for the session client; btnSave_Click counts
        // them to enforce the one-row limit.
        Repeater1.DataSource = clsFrmCD.GetCompanyDetailList(Convert.ToInt16(Session["ClientId"].ToString()));
        Repeater1.DataBind();

        rptOscarNominees.DataSource = clsFrmCM.GetClientListByCompanyType(new Guid(Session["CompID"].ToString()), nCompanyType);
        rptOscarNominees.DataBind();
    }

    protected void lnkSelect_Click(object sender, EventArgs e)
    {
        ResetControl();

        string sClientId = ((LinkButton)sender).CommandArgument.ToString();

        foreach (RepeaterItem item in rptOscarNominees.Items)
        {
            LinkButton lnkSelect = (LinkButton)item.FindControl("lnkSelect");
            // Rows are matched by comparing their CommandArgument strings with the clicked
            // button's value.
            if (lnkSelect.CommandArgument.ToString() == sClientId)
            {
                Label lblCompanyName = (Label)item.FindControl("lblCompanyName");
                Label lblCIN = (Label)item.FindControl("lblCIN");
                Label lblCountry = (Label)item.FindControl("lblCountry");

                // A nonzero hfPId links the entry to the picked client. Name, CIN and country are
                // locked because they mirror that client's listed values.
                hfPId.Value = sClientId.ToString();
                txtCompanyName.Text = lblCompanyName.Text;
                txtCinNumber.Text = lblCIN.Text;
                txtCinNumber.Enabled = false;
                txtCompanyName.Enabled = false;
                // If no item has that text, FindByText returns null, IndexOf gives -1, and the
                // country selection is cleared.
                ddlCountryName.SelectedIndex = ddlCountryName.Items.IndexOf(ddlCountryName.Items.FindByText(lblCountry.Text));
                ddlCountryName.Enabled = false;

                break;
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // CIN is required only when the selected country text, upper-cased, is INDIA.
        if (ddlCountryName.SelectedItem.Text.ToUpper() == "INDIA" && txtCinNumber.Text == "")
        {
            txtCinNumber.Focus();
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/info.png";
            lblMSg.Text = Resources.ValidationMsg.EnterCinNumber;
            return;
        }

        setProperty();

        string sMsg = "";
        // The button text doubles as the mode flag: "Save" inserts, and "Update" (set by
        // imgEdit_Click) updates the row whose id is in hfId.
        if (btnSave.Text == "Save")
        {
            // A ClientType 2 client may hold only one row. With one row already listed in
            // Repeater1, the insert is refused with the AllowOnlyOne message.
            if (Convert.ToInt16(Session["ClientType"].ToString()) == 2 && Repeater1.Items.Count >= 1)
            {
                tblMessage.Visible = true;
                imgShowMessage.Src = "../Images/info.png";
                lblMSg.Text = Resources.ValidationMsg.AllowOnlyOne;
                return;
            }
            else
                sMsg = clsFrmCD.InsertClientDetail(CPClientDetail);

        }
        else
            sMsg = clsFrmCD.UpdateClientDetail(Convert.ToInt16(hfId.Value), CPClientDetail);

        // Any result string other than the three expected ones is shown as-is, without changing
        // the banner's visibility.
        if (sMsg == "Save")
        {
            // Rebinding after a successful save makes both lists show the change before the form
            // is cleared.
            BindGrid(nCompanyType);
            ResetControl();
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/Success.png";
            lblMSg.Text = Resources.ValidationMsg.Save;
        }
        else if (sMsg == "Update")
        {
            BindGrid(nCompanyType);
            ResetControl();

            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/Success.png";
            lblMSg.Text = Resources.ValidationMsg.Update;
        }
        else if (sMsg == "Already exist!")
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/info.png";
            lblMSg.Text = Resources.ValidationMsg.AlreadyExist;
        }
        else
        {
            lblMSg.Text = sMsg;
        }
    }
    protected void ResetControl()
    {
        // "0" means no linked client. Resetting also returns the button to Save mode and unlocks
        // the fields that selecting or editing locked.
        hfPId.Value = "0";
        hfId.Value = "";
        btnSave.Text = "Save";
        lnkGetRecord.Enabled = true;
        txtCinNumber.Text = "";
        txtCompanyName.Text = "";
        // This depends on the country list containing a "-- Select One --" item; otherwise the
        // selection is cleared.
        ddlCountryName.SelectedIndex = ddlCountryName.Items.IndexOf(ddlCountryName.Items.FindByText("-- Select One --"));

        txtCinNumber.Enabled = true;
        txtCompanyName.Enabled = true;
        ddlCountryName.Enabled = true;
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.open('main.htm?','_parent');</script>");
    }
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {
        ResetControl();
        int intId = Convert.ToInt16(((ImageButton)sender).CommandArgument.ToString());

        foreach (RepeaterItem item in Repeater1.Items)
        {
            ImageButton imgEditRow = (ImageButton)item.FindControl("imgEdit");
            if (imgEditRow.CommandArgument.ToString() == intId.ToString())
            {
                Label lblCompanyName = (Label)item.FindControl("lblCompanyName");
                Label lblCIN = (Label)item.FindControl("lblCIN");
                Label lblCountry = (Label)item.FindControl("lblCountry");
                HiddenField hfPIdGrid = (HiddenField)item.FindControl("hfPIdGrid");
                // hfPIdGrid holds the row's linked client id. When it is nonzero, the fields stay
                // locked just as after picking that client.
                hfPId.Value = hfPIdGrid.Value;
                hfId.Value = intId.ToString();
                txtCompanyName.Text = lblCompanyName.Text;
                txtCinNumber.Text = lblCIN.Text;
                ddlCountryName.SelectedIndex = ddlCountryName.Items.IndexOf(ddlCountryName.Items.FindByText(lblCountry.Text));

                btnSave.Text = "Update";
                if (hfPId.Value != "0")
                {
                    txtCompanyName.Enabled = false;
                    txtCinNumber.Enabled = false;
                    ddlCountryName.Enabled = false;
                }
                // The client picker stays disabled while editing; ResetControl enables it again.
                lnkGetRecord.Enabled = false;
                break;
            }
        }

    }
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        int intId = Convert.ToInt16(((ImageButton)sender).CommandArgument.ToString());

        // The form is reset and both lists are rebound whatever the delete returns.
        string sMsg = clsFrmCD.DeleteClientDetail(intId);

        if (sMsg == "Delete")
        {
            tblMessage.Visible = true;
            imgShowMessage.Src = "../Images/Success.png";
            lblMSg.Text = Resources.ValidationMsg.Delete;
        }
        else
        {
            lblMSg.Text = sMsg;
        }
        ResetControl();
        BindGrid(nCompanyType);
    }
    private void setProperty()
    {
        CPClientDetail.nClientId = Convert.ToInt16(Session["ClientId"].ToString());
        CPClientDetail.sCinNumber = txtCinNumber.Text;
        CPClientDetail.sCompName = txtCompanyName.Text;
        CPClientDetail.nCountryCode = Convert.ToInt16(ddlCountryName.SelectedItem.Value);

        // An empty hfPId is stored as 0, the same "no linked client" value that ResetControl sets.
        if (hfPId.Value == "")
            CPClientDetail.nPId = Convert.ToInt16("0");
        else
            CPClientDetail.nPId = Convert.ToInt16(hfPId.Value);

    }
    /// <summary>
    /// This is the reverse of setProperty and reads from CPClientDetail. The country SelectedValue
    /// must match an existing item value, or the ListControl throws.
    /// </summary>
    private void getProperty(BLayer.clsCPfrmClientMaster CPClientMasterObj)
    {
        txtCinNumber.Text = CPClientDetail.sCinNumber.ToString();
        txtCompanyName.Text = CPClientDetail.sCompName.ToString();
        ddlCountryName.SelectedValue = CPClientDetail.nCountryCode.ToString();
        hfPId.Value = CPClientDetail.nPId.ToString();

    }
}
