/*
 * Lets a logged-in user compose and send a mail with file attachments from one of the sender
 * addresses the database returns. Page_Load fills the sender list once per visit. Each upload
 * click saves the file under CorrespondenceDocument with a random name and adds a row to a
 * DataTable kept in ViewState["Attach"], which the grid shows and the delete button trims. On
 * send, MailSend looks up the selected sender's password, builds the message from the form fields
 * and that table, and sends it over SMTP on port 587 with SSL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Net;
using System.Data;
using ZenviRixLibrary;

public partial class Forms_FrmMailCompose : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing Log_ID session value sends the user to the logout page.
        if (Session["Log_ID"] == null)
        {
            Response.Redirect("LogOut.aspx?Log=out");
        }
        // Filling only on the first request keeps the chosen sender across postbacks, since
        // rebinding would reset the selection.
        if (!Page.IsPostBack)
        {
            fillmail_ID();
        }

    }
    protected void btnSend_Click(object sender, EventArgs e)
    {
        MailSend();
    }
    # region Logic

    public void fillmail_ID()
    {
        CmbMailFrom.Items.Clear();
        DataTable dtmailId = new DataTable();
        // Binds the sender list to the Mail_ID column of the stored procedure result, so both the
        // text and the value of each item are the address.
        DBHelper.ExecuteDataSet("TM_GetMailFrom_Password", ref dtmailId, 0);
        CmbMailFrom.DataSource = dtmailId;
        CmbMailFrom.DataTextField = "Mail_ID";
        CmbMailFrom.DataValueField = "Mail_ID";
        CmbMailFrom.DataBind();
        // Inserted after binding so the placeholder stays at index 0.
        CmbMailFrom.Items.Insert(0, new ListItem("Select from Mail ID", "0"));
    }


    public void MailSend()
    {
        try
        {
            System.Text.StringBuilder __strBody = new System.Text.StringBuilder();
            DataTable dtmailId = new DataTable();
            dtmailId = DBMaster.GetSender(CmbMailFrom.SelectedItem.Text);
            // Row 0 of the sender lookup supplies the SMTP password; an empty result throws here
            // and reaches the catch below as an alert.
            string pass = dtmailId.Rows[0]["Password"].ToString();
            System.Net.Mail.MailMessage __message = new System.Net.Mail.MailMessage();
            MailAddress fromAddress = new MailAddress(CmbMailFrom.SelectedItem.Text, "", System.Text.Encoding.UTF8);
            __message.From = fromAddress;
            string[] email = txtmailTo.Text.Split(',');
            for (Int32 l = 0; l < email.Length; l++)
            {
                __message.To.Add(email[l]);
            }
            if (ViewState["Attach"] != null)
            {
                DataTable dtAttach = (DataTable)ViewState["Attach"];
                foreach (DataRow dr in dtAttach.Rows)
                {
                    // Each file is opened by its stored temp name inside CorrespondenceDocument,
                    // and the attachment carries the original upload name from FileName.
                    System.Net.Mail.Attachment __attachment = new System.Net.Mail.Attachment(Server.MapPath("CorrespondenceDocument") + "\\" + System.IO.Path.GetFileName(dr["file"].ToString()));
                    __attachment.Name = dr["FileName"].ToString();
                    __message.Attachments.Add(__attachment);
                }
            }
            __message.IsBodyHtml = false;
            __message.From = new MailAddress(CmbMailFrom.SelectedItem.Text);
            __message.Subject = txtSubject.Text;
            // This later assignment wins, so the body is sent as HTML.
            __message.IsBodyHtml = true;
            __strBody.Append(txtMessage.Text);
            __message.Body = __strBody.ToString();
            SmtpClient client = new SmtpClient();
            // The sender address doubles as the SMTP user name, paired with the password from the
            // lookup.
            client.Credentials = new NetworkCredential(CmbMailFrom.SelectedItem.Text, pass);
            client.Host = WebConfigKeys.MAIL_HOST;
            client.Port = 587;
            client.EnableSsl = true;
            client.Send(__message);
            // On success the script reloads the page, which starts a fresh form with an empty
            // attachment list.
            Page.RegisterStartupScript("C", "<Script>alert('Send successfully!');window.location='FrmMailCompose.aspx';</Script>");
        }

        catch (Exception __err)
        {
            // Single quotes are stripped so the error text cannot end the JavaScript string
            // literal early.
            Page.RegisterStartupScript("C", "<Script>alert('" + __err.Message.Replace("'", "") + "');</Script>");
        }
    }
    # endregion Logic

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        if (ofdAttachment1.HasFile)
        {
            System.Data.DataTable mTable = new System.Data.DataTable();
            if (ViewState["Attach"] != null)
            {
                mTable = (System.Data.DataTable)ViewState["Attach"];
            }

            // The first upload gives a fresh table its file, FileName and Id columns; later
            // uploads reuse the table restored from ViewState.
            if (mTable.Columns.Count == 0)
            {
                mTable.Columns.Add("file", typeof(string));
                mTable.Columns.Add("FileName", typeof(string));
                mTable.Columns.Add("Id", typeof(int));

            }


            System.Data.DataRow mRow = mTable.NewRow();
            int i = 1;
            if (mTable.Rows.Count > 0)
            {
                // The new Id is one above the current maximum, so with Ids 1 and 3 left after a
                // delete the next is 4; the first row gets 1.
                i = Convert.ToInt32(mTable.Compute("MAX(Id)", string.Empty)) + 1;
            }
            string tempfile = tempfilename();
            mRow["FileName"] = System.IO.Path.GetFileName(ofdAttachment1.FileName);
            mRow["Id"] = i;
            // Saving under the random temp name means two uploads with the same original name do
            // not overwrite each other.
            string path = Server.MapPath("CorrespondenceDocument") + "\\" + tempfile;
            ofdAttachment1.SaveAs(path);
            mRow["file"] = tempfile;

            mTable.Rows.Add(mRow);
            ViewState["Attach"] = mTable;
            grdeGalvevia.DataSource = mTable;
            grdeGalvevia.DataBind();


        }
        else
        {
            Page.RegisterStartupScript("C", "<Script>alert('Select a file');</Script>");
        }
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect("FrmMailCompose.aspx");
    }

    /// <summary>
    /// Only the ViewState row whose Id matches the button's CommandArgument is removed before the
    /// grid is rebound.
    /// </summary>
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton btn_remove = (ImageButton)sender;
        lblAvailable.Text = string.Empty;
        btnSend.Visible = true;
        DataTable dtDelete = new DataTable();
        if (dtDelete.Columns.Count == 0)
        {
            dtDelete.Columns.Add("file", typeof(string));
            dtDelete.Columns.Add("FileName", typeof(string));
            dtDelete.Columns.Add("Id", typeof(int));
        }
        //SELECT ROW
        string argList = btn_remove.CommandArgument.ToString();
        Int32 uintbtnRemoveTagArg = Convert.ToInt32(argList);
        if (ViewState["Reject"] != null)
        {
            dtDelete = (DataTable)ViewState["Reject"];
        }
        else if (ViewState["Attach"] != null)
        {
            dtDelete = (DataTable)ViewState["Attach"];
        }
        // The first matching row is removed, and the table is stored back under Attach whichever
        // key it was read from.
        DataRow[] drAcceptedAccounts = dtDelete.Select("Id=" + uintbtnRemoveTagArg);
        dtDelete.Rows.Remove(drAcceptedAccounts[0]);
        ViewState["Attach"] = dtDelete;
        grdeGalvevia.DataSource = dtDelete;
        grdeGalvevia.DataBind();


    }
    #region fuctions

    /// <summary>
    /// Returns a 32-hex-digit GUID without hyphens plus a trailing underscore, giving a unique name
    /// with no extension.
    /// </summary>
    public string tempfilename()
    {
        string FileName;
        FileName = Guid.NewGuid().ToString("N");

        FileName = FileName + "_";

        return FileName;
    }

    #endregion functions




}
