/*
 * Registration page for a product key. Page_Load first logs out any session user and redirects to
 * login.aspx. It then handles an _action query redirect and labels the form by company type. On
 * first load it fills in the machine's system ID and the stored company, user and contact values.
 * The company ID that load keeps in Session["CompID32"] is what tbnRegister_Click reads when it
 * saves a valid key, while Later and Back set Session["IsReg"] or navigate.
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
using System.Collections.Generic;
using BLayer;
using DbLayer;
using System.Security.Cryptography;



public class Registration : System.Web.UI.Page
{
    protected Image Image1;
    protected TextBox txtuname;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected Label lblCompanyName;
    protected TextBox txtcname;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txtcnumber;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected TextBox lblpkey;
    protected TextBox txtregkey;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    protected Button btnback;
    protected Button btnOnlineReg;
    protected Button tbnRegister;
    protected Button btnLater;

    string sCompType = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            clsLoginHistory LH = new clsLoginHistory();
            // Logout is recorded, with the caller's address, only when a user ID is in session.
            if (Session["UserID"] != null)
            {
                LH.setLogout(Session["UserID"].ToString(), Request.UserHostAddress);
            }
            Response.Redirect("login.aspx");
        }
        catch
        {

        }


        sCompType = clsVersion.GetCompTypeSession();

        // The value _session_false clears the whole session first; either way the request leaves
        // this page.
        if (Request.QueryString["_action"] != null)
        {
            if (Request.QueryString["_action"].ToString() == "_session_false")
            {
                Session.RemoveAll();
            }
            // Any company type other than "KDK" goes to the EVROTEC entry page.
            if (sCompType == "KDK")
            {
                Response.Redirect("Welcome.aspx");
            }
            else
            {
                Response.Redirect("EVROTEC.aspx");
            }
        }

        if (sCompType == "KDK")
        {
            Image1.ImageUrl = "images/eXB_giff.gif";
            lblCompanyName.Text = "Company Name ";
        }
        else
        {
            Image1.ImageUrl = "images/eXB_giff.gif";
            lblCompanyName.Text = "Firm Name ";
        }

        if (!IsPostBack)
        {
            KDKWIN.ClsInfo var = new KDKWIN.ClsInfo();
            string sKey = var.GetSystemID();
            // This is the same system ID that tbnRegister_Click passes to CheckKey along with the
            // entered key.
            lblpkey.Text = sKey;

            clsFrmSignUp BLL = new clsFrmSignUp();

            // The company ID is stored as a string and parsed as a Guid at each use; new Guid
            // throws FormatException if it is not a valid GUID string.
            Session["CompID32"] = BLL.getCompanyId(sCompType);

            tblCompany _Company = BLL.getCompany(new Guid(Session["CompID32"].ToString()));
            txtcname.Text = _Company.sCompanyName;

            tblUser _User = BLL.getUser(new Guid(Session["CompID32"].ToString()));
            txtuname.Text = _User.sUserFirstName;
            {               
                IEnumerable<DbLayer.tblContactDetail> _ContDetail = BLL.GetContactDetails(new Guid(Session["CompID32"].ToString()), 7);
                // Each item overwrites the box, so the last contact detail returned wins; with
                // none, the box keeps its value.
                foreach (DbLayer.tblContactDetail _Cont in _ContDetail)
                {
                    txtcnumber.Text = _Cont.sItemValue;
                }
            }
            clsVersion.UpdateWebConfig();
        }
        // Pressing Enter in the form triggers Later rather than Register.
        this.Form.DefaultButton = btnLater.UniqueID;
    }

    protected void tbnRegister_Click(object sender, EventArgs e)
    {
        KDKWIN.ClsInfo var = new KDKWIN.ClsInfo();
        string sKey = var.GetSystemID();
        string sProdName = clsVersion.GetProductName();
        // CheckKey returns a '|'-separated string. When field 0 is TRUE, in any case, fields 1 to
        // 4 are read below, so a success result needs at least five fields.
        string sRtn = var.CheckKey(txtregkey.Text, sKey, ref sProdName);

        string[] sType = sRtn.Split('|');
        if (sType[0].ToUpper() == "TRUE")
        {
            // Saves the entered key under item name RegKey for the session's company, through
            // spContactDetails with Action Set.
            Hashtable _HTCont = new Hashtable();
            _HTCont.Clear();
            _HTCont.Add("Action", "Set");
            _HTCont.Add("uCompID", new Guid(Session["CompID32"].ToString()));
            _HTCont.Add("sItemName", "RegKey");
            _HTCont.Add("sItemValue", txtregkey.Text);
            clsDBOperation _DBCont = new clsDBOperation();
            _DBCont.GetDataSet("spContactDetails", System.Data.CommandType.StoredProcedure, _HTCont);

            Session["IsReg"] = true;

            Session["RegYear"] = sType[1].ToString();
            Session["RegProduct"] = sType[2].ToString();
            // Field 4 is left-padded to two characters only when it has one: fields "X" and "5"
            // give "X05", while "X" and "12" give "X12".
            if (sType[4].ToString().Length == 1)
            {
                Session["RegValue"] = sType[3].ToString() + "0" + sType[4].ToString();
            }
            else
            {
                Session["RegValue"] = sType[3].ToString() + sType[4].ToString();
            }

            string sMsg = "Thank you for Register the " + (clsVersion.GetCompTypeName(sCompType)) + " Product.";
            // The client-side ShowMessage call gets the thank-you text and Login.aspx; return ends
            // the handler once the script is registered.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "ShowMessage('" + sMsg + "','Login.aspx')", true);
            return;
        }
        else
        {
            // A rejected key only marks the session unregistered and shows an alert, so the user
            // stays on this page.
            Session["IsReg"] = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Sorry Wrong Key Entered !');", true);
           

        }
    }
    protected void btnLater_Click(object sender, EventArgs e)
    {
        Session["IsReg"] = false;
        // Passing true ends the response right after the redirect.
        Response.Redirect("login.aspx", true);
    }
    protected void btnback_Click(object sender, EventArgs e)
    {
        Response.Redirect("Registrationnew1.aspx");
    }
}
