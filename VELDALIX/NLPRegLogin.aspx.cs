/*
 * Runs a two-step online registration page: the user signs in, picks a license from a grid, and
 * the chosen license key is fetched, checked and saved. The first click sends the user ID and
 * password to the authentication call, which binds the returned license list and stores a token in
 * session. The second click sends the selected license number, the system ID and that token to get
 * a key, then checks and saves it. On success, registration details go into session and the page
 * redirects to the congratulation page.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using WinReg;

public partial class NLPRegLogin : System.Web.UI.Page
{
    private string Token
    {
        // Kept in session so the token from the sign-in postback is still there on the later
        // license postback.
        get { return Session["NLPRegLoginToken"] as string; }
        set { Session["NLPRegLoginToken"] = value; }
    }
    /// <summary>
    /// A plain field that is empty at the start of each request, so only the second click handler
    /// sets it.
    /// </summary>
    private string licenseno;
    private ClsMain cl = new ClsMain("<CLSMAIN_KEY>");
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before every click handler, so the visibility a handler sets wins on that postback.
        dvonlineregistration.Visible = true;
        dvonlinelicensedetails.Visible = false;
    }

    protected void btnBackOnline_Click(object sender, EventArgs e)
    {

        Response.Redirect("NLPCongratulation.aspx?EmailID=" + Request.QueryString["EmailID"]);
    }

    protected void btnnextOnline_Click(object sender, EventArgs e)
    {
        string proname = clsVersion.GetProductName();
        DataSet dsresult = cl.Authentication(txtUserID.Text, txtpassword.Text, proname);
        // Result tables are chosen by name rather than position, so their order only matters when
        // more than one changes the panel visibility.
        for (int i = 0; i < dsresult.Tables.Count; i++)
        {
            if (dsresult.Tables[i].TableName.ToUpper() == "ERROR")
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:wrongemailIDorpasswd();", true);
                dvonlineregistration.Visible = true;
                dvonlinelicensedetails.Visible = false;
            }
            else if (dsresult.Tables[i].TableName.ToUpper() == "LICENSELIST")
            {
                // No DataMember is set, so the grid shows the DataSet's first table.
                grdonlinelicense.DataSource = dsresult;
                grdonlinelicense.DataBind();
                dvonlineregistration.Visible = false;
                dvonlinelicensedetails.Visible = true;
            }
            else if (dsresult.Tables[i].TableName.ToUpper() == "TOKENID")
            {
                Token = dsresult.Tables[i].Rows[0][0].ToString();
            }
        }
    }
    protected void btnnextonlinelicense_Click(object sender, EventArgs e)
    {
        string sysID = cl.GetSystemID();
        // If several rows are checked, the last one wins. If none is checked, licenseno stays
        // null.
        for (int i = 0; i < grdonlinelicense.Rows.Count; i++)
        {
            RadioButton rdo = (RadioButton)grdonlinelicense.Rows[i].FindControl("rdblicense");
            if (rdo.Checked == true)
            {
                HiddenField hd1;
                hd1 = (HiddenField)grdonlinelicense.Rows[i].FindControl("hd1");
                licenseno = hd1.Value;
            }
        }
        DataSet dslicensevalidate = cl.GenerateKey(sysID, licenseno, Token);
        DataTable dt1 = new DataTable();
        for (int i = 0; i < dslicensevalidate.Tables.Count; i++)
        {
            if (dslicensevalidate.Tables[i].TableName.ToUpper() == "LICENSE")
            {
                dt1 = dslicensevalidate.Tables[i];
            }
            else if (dslicensevalidate.Tables[i].TableName.ToUpper() == "ERROR")
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:openwinlicenseerror();", true);
                dvonlineregistration.Visible = false;
                dvonlinelicensedetails.Visible = true;
            }
        }
        // dt1 starts as an empty table, so with no LICENSE table the row count test fails. A first
        // cell of "NULL" also means there is no key.
        if (dt1 != null && dt1.Rows.Count > 0 && (dt1.Rows[0][0].ToString().ToUpper() != "NULL"))
        {
            string export = dt1.Rows[0][0].ToString();
            string proname = clsVersion.GetProductName();
            sysID = cl.GetSystemID();
            string dsresult = cl.CheckKey(export, sysID, proname);
            if (dsresult != "")
            {
                // The reply is pipe-separated: a status flag, then the year, product and two value
                // parts.
                string[] status = dsresult.Split('|');
                if (status[0].ToUpper() == "TRUE")
                {
                    cl.SaveLicense(export, proname);
                    Session["IsReg"] = true;
                    Session["RegYear"] = status[1].ToString();
                    Session["RegProduct"] = status[2].ToString();
                    // A one-character fourth part gets a leading zero, so "12" and "5" give
                    // "1205".
                    if (status[4].ToString().Length == 1)
                    {
                        Session["RegValue"] = status[3].ToString() + "0" + status[4].ToString();
                    }
                    else
                    {
                        Session["RegValue"] = status[3].ToString() + status[4].ToString();
                    }
                    Response.Redirect("NLPCongratulation.aspx?EmailID=" + Request.QueryString["EmailID"]);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msg", "javascript:openwinvalidlicense();", true);
                    dvonlineregistration.Visible = false;
                    dvonlinelicensedetails.Visible = true;
                }
            }
        }
    }
}
