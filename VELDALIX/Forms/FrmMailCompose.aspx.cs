/*
 * Composes and sends an email, with attachments, from one of the company's configured sender
 * accounts. Uploaded files are saved under ../attachments and tracked in a DataTable kept in view
 * state with Id, FileName and FilePath columns. Each handler reads that table back, changes it,
 * stores it again and rebinds the grid. A successful send deletes every tracked file and empties
 * the table, and removing one attachment deletes its file and row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLayer;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

public partial class Forms_FrmMailCompose : System.Web.UI.Page
{
    BLayer.clsFrmMailConfig ClsFrmmailConfig = new BLayer.clsFrmMailConfig();
    clsDBOperation ClsDbOpr = new clsDBOperation();
    DataTable dt = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // RegProduct and RegValue must be in session. If clsVersion.GetRegEMail rejects them, the
        // user goes to the message page with an encoded "Registration" id.
        if (!(clsVersion.GetRegEMail(Session["RegProduct"].ToString(), Session["RegValue"].ToString())))
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Registration"));
            return;

        }
        if (!IsPostBack)
        {
            // The attachment table is built once, keyed on Id, and carried in view state, so it
            // belongs to this page and survives postbacks.
            dt.Columns.Add("Id", typeof(System.String));
            dt.Columns.Add("FileName", typeof(System.String));
            dt.Columns.Add("FilePath", typeof(System.String));
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Id"] };
            this.ViewState["datatable"] = dt;
            CmbMailFrom.DataSource = ClsFrmmailConfig.GetMailConfigbyCompany(new Guid(Session["CompID"].ToString()));
            CmbMailFrom.DataTextField = "DisplayNameEmailid";
            CmbMailFrom.DataValueField = "nId";
            CmbMailFrom.DataBind();

            // A prompt valued "0" goes first unless there is exactly one sender; with a single
            // sender, that sender stays selected.
            if (CmbMailFrom.Items.Count != 1)
            {
                CmbMailFrom.Items.Insert(0, new ListItem("Select Sender Mail Id", "0"));
            }
            BindGrid();

        }
    }

    


    /// <summary>
    /// Loads the chosen sender's settings by nId and sends the message with the view-state
    /// attachments. It sends only when those settings carry an email address; otherwise no message
    /// is shown at all.
    /// </summary>
    protected void btnSend_Click(object sender, EventArgs e)
    {

        BLayer.clsCpFrmMailConfig ClsMailConfig;
        ClsMailConfig = ClsFrmmailConfig.GetmailConfigByNid(Convert.ToInt32(CmbMailFrom.SelectedItem.Value));
        if (ClsMailConfig.sEmailAddress != null)
        {
            Boolean bSSL = Convert.ToBoolean(ClsMailConfig.nSSLEnable);
            if (!ClsDbOpr.SendEmail(txtSubject.Text, txtMessage.Text, txtmailTo.Text, ClsMailConfig.sEmailAddress, (DataTable)ViewState["datatable"], ClsMailConfig.sMailServer, ClsMailConfig.sUserName, ClsMailConfig.sPassword, ClsMailConfig.nOutPort, bSSL, ClsMailConfig.sDispalyName))
            {
                imgShowMessage.Src = "../Images/error.png";
                lblAvailable.Text = "Mail Sending Fail.";
            }
            else
            {

                imgShowMessage.Src = "../Images/Success.png";
                lblAvailable.Text = "Mail sent successfully.";
                ResetControls();

            }
        }

    }
    /// <summary>
    /// Clears the inputs and returns the sender list to its first item. Each attachment file is
    /// deleted with errors ignored, so one missing file does not stop the rest. The emptied table
    /// is then stored back in view state.
    /// </summary>
    private void ResetControls()
    {

        CmbMailFrom.SelectedIndex = 0;
        txtmailTo.Text = "";
        txtMessage.Text = "";
        txtSubject.Text = "";
        dt = (DataTable)this.ViewState["datatable"];

        foreach (DataRow dr in dt.Rows)
        {
            string sFilepath;
            sFilepath = dr["FilePath"].ToString();
            try
            {

                System.IO.File.Delete(Server.MapPath(sFilepath));
            }
            catch
            {
            }

        }
        dt.Rows.Clear();
        dt.AcceptChanges();
        this.ViewState["datatable"] = dt;
        BindGrid();
    }
    /// <summary>
    /// Saves the posted file and records it; an upload with zero length is ignored.
    /// </summary>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        string virtualpath = "";
        string FileName = "";
        if (ofdAttachment1.PostedFile != null)
        {
            HttpPostedFile pfile = ofdAttachment1.PostedFile;
            long fileSize = pfile.ContentLength;
            if (fileSize > 0)
            {

                dt = (DataTable)this.ViewState["datatable"];
                DataRow dr;
                dr = dt.NewRow();
                FileName = System.IO.Path.GetFileName(ofdAttachment1.PostedFile.FileName);
                // The saved name is the current time down to milliseconds, with no original name
                // or extension; FileName keeps the original name for display.
                virtualpath = "../attachments/" + DateTime.Now.ToString("ddMMyyyyhhmmssfff");
                try
                {

                    // The row is added only after SaveAs succeeds; if saving throws, the catch
                    // drops the error and no row is recorded.
                    ofdAttachment1.PostedFile.SaveAs(Server.MapPath(virtualpath));
                    // A GUID without hyphens, 32 hex characters, which imgDelete_Click matches
                    // against the button's CommandArgument.
                    dr["Id"] = Guid.NewGuid().ToString().Replace("-", "");
                    dr["FileName"] = FileName;
                    dr["FilePath"] = virtualpath;
                    dt.Rows.Add(dr);
                    this.ViewState["datatable"] = dt;
                    BindGrid();
                }
                catch
                {

                }

            }
        }
    }
    /// <summary>
    /// Removes the attachment row whose id equals the button's CommandArgument and then deletes its
    /// file, ignoring delete errors. An unknown id only rebinds the grid.
    /// </summary>
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        string Rowid = ((ImageButton)sender).CommandArgument.ToString();
        dt = (DataTable)this.ViewState["datatable"];
        DataRow[] dr = dt.Select("id='" + Rowid.ToString() + "'");
        if (dr.Length > 0)
        {
            string sFilepath;
            sFilepath = dr[0]["FilePath"].ToString();

            dt.Rows.Remove(dr[0]);
            dt.AcceptChanges();
            try
            {
                System.IO.File.Delete(Server.MapPath(sFilepath));
            }
            catch
            {

            }

        }
        BindGrid();
    }

    /// <summary>
    /// Always binds from view state, so callers must store their changes there first.
    /// </summary>
    private void BindGrid()
    {
        grdeGalvevia.DataSource = (DataTable)this.ViewState["datatable"];
        grdeGalvevia.DataBind();
    }
    /// <summary>
    /// Reloads the same URL, so the page starts over with a fresh attachment table and sender list.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
