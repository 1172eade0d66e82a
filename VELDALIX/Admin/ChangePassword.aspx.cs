/*
 * Changes an admin user's password through spAdminLogin. The admin with session id "1" picks any
 * active user and may first press btn to load that user's stored password into the session. Every
 * other user sees only their own entry and must type the current password. btn_Click sets
 * hfgetpassword and Session["RetrievedUserPwd"], and btnSave_Click reads both to choose which
 * current password to send, clearing the shared hst table before each call.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;


public partial class Admin_ChangePassword : System.Web.UI.Page, IRequiresSessionState
{

    #region VARIABLE INITIALIZATION

    Hashtable hst = new Hashtable();

    clsDBOperation objMain = new clsDBOperation();

    string nUserId = "";

    #endregion


    #region PAGE LOAD EVENT

    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null)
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

        // Read on every request, postbacks included, because page fields are rebuilt per request
        // and the button handlers rely on this value.
        nUserId = Session["AdminUserID"].ToString();

        if (!IsPostBack)
        {
            if (nUserId == "1")
            {
                // The display text is the user name followed by the login id in brackets, e.g.
                // "Admin[admin]", with nUserId as the value.
                objMain.FillDropDownList(ddlUser, "select sUserName +'[' + sLoginId+']' AS DisplayName, nUserId from tblAdminUser where nStatus=1", "DisplayName", "nUserId");
                this.btn.Visible = true;
            }
            else
            {
                int nSessionUserId;
                // Parsing to int before building the SQL limits the concatenated value to a
                // number; an unparsable session value becomes 0.
                int.TryParse(nUserId, out nSessionUserId);
                objMain.FillDropDownList(ddlUser, "select sUserName +'[' + sLoginId +']' AS DisplayName , nUserId from tblAdminUser where nStatus=1 and nUserId='" + nSessionUserId + "'", "DisplayName", "nUserId", false);
                this.btn.Visible = false;
            }

        }


    }


    #endregion


    #region  BUTTON EVENTS

    protected void btnSave_Click(object sender, EventArgs e)
    {
        hst.Clear();
        hst.Add("Action", "ChangePassword");
        hst.Add("nUserId", ddlUser.SelectedItem.Value);
        hst.Add("newPassword", clsAdminUsers.PasswordEncrypt(txtNewPwd.Text.Trim()));
        // The typed current password is encrypted unless admin "1" has retrieved one with btn. In
        // that case the session copy is sent as stored, without encrypting it again.
        if (hfgetpassword.Value == "" || nUserId != "1")
        {
            hst.Add("sPassword", clsAdminUsers.PasswordEncrypt(txtCurrentPwd.Text.Trim()));
        }
        else
        {
            hst.Add("sPassword", Convert.ToString(Session["RetrievedUserPwd"]));
        }

        System.Data.DataSet ds1 = objMain.GetDataSet("spAdminLogin", System.Data.CommandType.StoredProcedure, hst);
        if (ds1 != null)
        {
            if (ds1.Tables.Count > 0)
            {
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    // The procedure answers with a row of MSGType and MSG. MSGType is lower-cased
                    // first, so "Success" also counts, and any other value shows MSG as an error.
                    if (ds1.Tables[0].Rows[0]["MSGType"].ToString().ToLower() == "success")
                    {
                        showMsg(ds1.Tables[0].Rows[0]["MSG"].ToString(), MsgType.SUCCESS);
                        resetControl();
                    }
                    else
                        showMsg(ds1.Tables[0].Rows[0]["MSG"].ToString(), MsgType.ERROR);

                }
                else
                {
                    showMsg("Invalid user !", MsgType.ERROR);
                }
            }
            else
            {
                showMsg("New password not set because of some inter system problem. try again !", MsgType.ERROR);
            }
        }
        else
        {
            this.showMsg("New password not set because of some inter system problem. try again !", MsgType.ERROR);
        }
    }


    /// <summary>
    /// Besides clearing the boxes, it removes the masked value attribute that btn_Click put on the
    /// current password box and selects the first dropdown item.
    /// </summary>
    private void resetControl()
    {
        txtCurrentPwd.Text = "";
        txtConfirmPwd.Text = "";
        txtNewPwd.Text = "";
        ddlUser.SelectedIndex = 0;
        txtCurrentPwd.Attributes["Value"] = "";
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AdminHome.aspx");
    }


    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL starts a fresh non-postback request, so the dropdown is
        // rebuilt and all entered values are dropped.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    #endregion


    #region METHODS

    private void showMsg(string msg, MsgType msgType)
    {
        // Enum values are compared by their names; any type other than ERROR or SUCCESS gets the
        // info style.
        if (msgType.ToString() == MsgType.ERROR.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert error");

        }
        else if (msgType.ToString() == MsgType.SUCCESS.ToString())
        {
            tblmsg.Attributes.Add("Class", "alert success");
        }
        else
        {
            tblmsg.Attributes.Add("Class", "alert info");
        }
        // An empty message only sets the style and leaves visibility and text untouched.
        if (!string.IsNullOrEmpty(msg))
        {
            tblmsg.Visible = true;
            lblAvailable.Text = msg;
        }
    }

    #endregion

    protected void btn_Click(object sender, EventArgs e)
    {
        showMsg("", MsgType.ERROR);
        hfgetpassword.Value = "";
        this.txtCurrentPwd.Text = "";
        tblmsg.Visible = false;
        // Value "0" is treated as no selection and user "1" is refused, so neither reaches the
        // password query.
        if (ddlUser.SelectedItem.Value == "0")
        {
            showMsg("Please select any User !", MsgType.ERROR);
            return;
        }
        if (ddlUser.SelectedItem.Value == "1")
        {
            showMsg("Sorry administrator password not retrieved. Please type the password !", MsgType.ERROR);
            return;
        }
        hst.Clear();
        hst.Add("Action", "getPassword");
        hst.Add("nUserId", ddlUser.SelectedItem.Value);

        System.Data.DataSet ds1 = objMain.GetDataSet("spAdminLogin", System.Data.CommandType.StoredProcedure, hst);
        if (ds1 != null)
        {
            if (ds1.Tables.Count > 0)
            {
                if (ds1.Tables[0].Rows.Count > 0)
                {

                    // Keeps the password as the procedure returned it; btnSave_Click later sends
                    // it back unchanged as the current password.
                    Session["RetrievedUserPwd"] = ds1.Tables[0].Rows[0]["sPassword"].ToString();
                    // Sets the rendered value attribute to asterisks, so the box looks filled
                    // without showing the stored value.
                    this.txtCurrentPwd.Attributes.Add("value", "********");
                    hfgetpassword.Value = "1";

                }
                else
                {
                    showMsg("Invalid user !", MsgType.ERROR);
                }
            }
            else
            {
                showMsg("New password not set because same inter system problem. try again !", MsgType.ERROR);
            }
        }
        else
        {
            this.showMsg("New password not set because same inter system problem. try again ", MsgType.ERROR);
        }



    }
}
