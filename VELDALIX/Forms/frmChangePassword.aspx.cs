/*
 * Lets a signed-in user change their password: the page requires a session user on first load, and
 * submit runs a single SQL batch that updates the stored password only when the old one matches
 * and then reports the outcome in a message table that reset hides again.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Forms_frmChangePassword : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        
        // The session check runs only on the first request, not on postbacks.
        if (!IsPostBack)
        {
            if (Session["UserID"] == null)
            {
                Response.Redirect("SessionExpired.aspx");
            }
        }
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Stops here when any validator on the page failed.
        if (!Page.IsValid)
        {
            return;
        }
        SqlConnection con = new SqlConnection();
        con.ConnectionString = ConfigurationManager.ConnectionStrings["WebConnect"].ConnectionString;
        con.Open();
        string sql;
        // The second update runs only when the password update changed a row, so both statements
        // share one round trip.
        sql = "Update CompanyUserCredentials set Password=@NewPass where  Username=@EmpCode and Password =@OldPass ";
        sql += "IF @@ROWCOUNT > 0 Update RMIM_Persons set PassCode='M' where PCCode='J' AND PersonCode=@EmpCode";
        SqlCommand cmd = new SqlCommand(sql,con);
        cmd.Parameters.AddWithValue("@NewPass", txtNewPass.Text);
        cmd.Parameters.AddWithValue("@EmpCode", Session["UserID"].ToString());
        cmd.Parameters.AddWithValue("@OldPass", txtOldPass.Text);
        // Any count above zero means the username and old password matched.
        if (cmd.ExecuteNonQuery() > 0)
        {
            this.tblMessage.Visible = true;
            this.imgShowMessage.Alt = "";
            this.imgShowMessage.Src = "../Images/success.png";
            this.lblMessage.Text = "Your Password updated successfully !!";
        }
        else
        {
            this.tblMessage.Visible = true;
            this.imgShowMessage.Alt = "";
            this.imgShowMessage.Src = "../Images/warning.png";
            this.lblMessage.Text = "Username or old Passowrd does not match !";

        }
        con.Close();

    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Clears the message area and all three password boxes.
        this.tblMessage.Visible = false;
        this.imgShowMessage.Alt = "";
        this.imgShowMessage.Src = "";
        this.lblMessage.Text = "";
        this.txtOldPass.Text = "";
        this.txtNewPass.Text = "";
        this.txtConfirmPass.Text = "";
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
    }
}
