/*
 * Restricts a registration page to allowed companies, then lets an operator look up a company id
 * by name, build a system id from it, and store a license key that passes a check.
 * btnGetSysId_Click must run before saving, because it fills both the system id that the key is
 * checked against and the hidden field whose id the key is stored under.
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
using BLayer;

public partial class Forms_RegProduct : System.Web.UI.Page
{
    clsFrmSignUp clsFrmSU = new clsFrmSignUp();

    /// <summary>
    /// False at the start of each request, since each request gets a new page instance; Page_Load
    /// sets it only for an allowed company.
    /// </summary>
    private bool flag = false;

    /// <summary>
    /// Only the listed company or the company returned for "GALNELIO" may use this page, and only in
    /// SaaS mode. Everyone else is sent to main.htm.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            if (Session["CompID"] != null)
            {
                string guid = Session["CompID"].ToString().ToUpper();

                if (guid == "1B7E2FBD-13B3-4977-9FC0-7BC7FEB1D535")
                {
                    flag = true;
                }
                else if (guid == clsFrmSU.getCompanyId("GALNELIO").ToString().ToUpper())
                {
                    flag = true;
                }

            }
            else
            {
                // Response.Redirect ends the response here, so the main.htm check below is not
                // reached.
                Response.Redirect("../default.aspx?_action=_session_false");
            }
        }


        if (!flag)
        {
            Response.Redirect("main.htm");
        }

    }

    protected void btnGetSysId_Click(object sender, EventArgs e)
    {
        string companyId = clsFrmSU.getCompanyId(txtID.Text);

        if (companyId != "00000000-0000-0000-0000-000000000000")
        {
            // The hidden field keeps the bare id, which btnSave_Click parses as a Guid.
            hfId.Value = companyId.ToUpper();
            txtSysId.Text = "GALNELIO72-12345-" + companyId.ToUpper() + "-12345";
            lblAvailable.Text = "";
        }
        else
        {
            lblAvailable.Text = "Company Id Not Available";
            // With the system id cleared, btnSave_Click does nothing.
            hfId.Value = "";
            txtSysId.Text = "";
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (txtSysId.Text != "")
        {
            try
            {
                string id = txtSysId.Text;
                KDKWIN.ClsInfo clsInfo = new KDKWIN.ClsInfo();
                string regKey = txtLicKey.Text.ToUpper();
                string prodKey = clsVersion.GetProductName();

                // The result is '|'-separated, and only a first part equal to TRUE, in any letter
                // case, counts as valid.
                string returnedVal = clsInfo.CheckKey(regKey, id, ref prodKey);

                string[] buff = returnedVal.Split('|');

                if (buff[0].ToUpper() != "TRUE")
                {
                    lblAvailable.Text = "Invalid License";
                }
                else
                {
                    //Save Key 

                    Hashtable htParm = new Hashtable();
                    htParm.Clear();
                    htParm.Add("Action", "Set");
                    // An empty or malformed hfId makes this throw, and the catch below then shows
                    // the message and nothing is saved.
                    htParm.Add("uCompID", new System.Guid(hfId.Value));
                    htParm.Add("sItemName", "RegKey");
                    htParm.Add("sItemValue", regKey);

                    clsDBOperation clsDL = new clsDBOperation();
                    clsDL.GetDataSet("spContactDetails", CommandType.StoredProcedure, htParm);

                    lblAvailable.Text = "Software Registered Successfully!";
                }

            }
            catch (Exception ex)
            {
                lblAvailable.Text = ex.Message;
            }

        }

    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("main.htm");
    }
}
