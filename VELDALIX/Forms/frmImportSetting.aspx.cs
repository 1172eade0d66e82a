/*
 * Reads and saves per-company connection settings (server, database, user, password, port) for an
 * import. On first load, Page_Load fills the form from the stored row, or from defaults via
 * SetDefaultSetting when none exists. btnSave_Click saves the form and redirects to the director
 * or auditor import page named by the Type query string. The company comes from the session key
 * CompId.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Forms_frmImportSetting : System.Web.UI.Page
{
    clsROCImport clsROC = new clsROCImport();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing company id means the session has expired, so a script sends the parent window
        // to the default page and leaves the form unfilled.
        if (Session["CompID"] == null)//this is to check session is timeout
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            // Filled only on the first request, so edits posted back are not overwritten before
            // btnSave_Click reads them.
            if (!IsPostBack)
            {
                DataTable dt = clsROC.GetImportSetting(new Guid(Session["CompId"].ToString()));
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        txtServerName.Text = dt.Rows[0]["ServerName"].ToString();
                        txtDatabaseName.Text = dt.Rows[0]["DatabaseName"].ToString();
                        txtUserName.Text = dt.Rows[0]["UserName"].ToString();
                        txtPassword.Attributes.Add("Value", dt.Rows[0]["Password"].ToString() == "" ? "" : "********"); // a mask, not the stored password: left as it is, btnSave_Click keeps the stored one
                        txtPort.Text = dt.Rows[0]["PortNumber"].ToString();
                        btnSave.Text = "Next";
                    }
                    else
                    {
                        // An empty table and a null result both fall back to the same defaults.
                        SetDefaultSetting();                       
                    }
                }
                else
                {
                   SetDefaultSetting();
                }

            }
        }
    }

    private void SetDefaultSetting()
    {
        txtServerName.Text = "Localhost";
        txtDatabaseName.Text = "dbzenroc";
        txtUserName.Text = "root";
        txtPort.Text = "3306";
        btnSave.Text = "Next";
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        DataTable dt = clsROC.GetImportSetting(new Guid(Session["CompId"].ToString()));
        // The password mask is swapped for the stored password only when a stored row exists. For
        // example, stored "abc" with the mask left in place saves "abc", while typed text is saved
        // as given.
        clsROC.SaveImportSetting(new Guid(Session["CompId"].ToString()), txtServerName.Text, txtDatabaseName.Text, txtUserName.Text, txtPassword.Text == "********" && dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["Password"].ToString() : txtPassword.Text, txtPort.Text);
        // With no Type, or a decoded value other than director or auditor (compared in lower
        // case), the page stays in place after saving.
        if (Request.QueryString["Type"] != null)
        {
            if (new Decode().QueryStringDecode(Request.QueryString["Type"]).ToLower() == "director")
            {

                Response.Redirect("frmImportRocDirector.aspx", true);
            }
            else if (new Decode().QueryStringDecode(Request.QueryString["Type"]).ToLower() == "auditor")
            {

                Response.Redirect("frmImportRocAuditor.aspx", true);
            }        
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx", true);
    }
}
