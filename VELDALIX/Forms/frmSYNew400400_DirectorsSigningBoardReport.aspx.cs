/*
 * Edits one signing-board-report entry: the chosen director and the date the board report was
 * signed. A row in tblSYNew400417 is updated when the query string has a RecordId; otherwise a new
 * row is inserted. Page_Load fills the director dropdown, loads an existing record in edit mode
 * and emphasises the label named by TagId. Save, delete and cancel return to the list page given
 * by the PfrmId query value. Save and delete first check the user's rights for form "400417".
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using DbLayer;
using BLayer;
using System.Globalization;

public partial class Forms_frmSYNew400400_DirectorsSigningBoardReport : System.Web.UI.Page
{
    #region "Controls"

    protected ImageButton imgPrint;
    protected DropDownList ddl;
    protected LinkButton lnk;
    protected HtmlTable tbl;
    protected Literal ltDIN;
    protected DropDownList DirectorIdentificationNumberOfDirector;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected Literal ltFirstName;
    protected TextBox FirstNameOfDirector;
    protected Literal ltMiddleName;
    protected TextBox MiddleNameOfDirector;
    protected Literal ltLastName;
    protected TextBox LastNameOfDirector;
    protected Literal ltDesignation;
    protected TextBox DesignationOfDirector;
    protected Literal ltSigningDate;
    protected Controls_txtDateReq DateOfSigningBoardReport;
    protected Button btnSave;
    protected Button btnReset;
    protected Button btnDelete;
    protected Button btnCancel;
    protected Panel pan;
    protected HiddenField hfMasterInfo;
    protected HiddenField hffrmId;
    protected UpdatePanel UpdatePanel1;

    #endregion

    #region "Local Variable"

    /// <summary>
    /// Helpers for director lookups, dropdown filling, raw SQL commands and record loading; the
    /// page creates them anew on each request.
    /// </summary>
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    /// <summary>
    /// Culture used to parse the signing date, so the entered text is read day before month.
    /// </summary>
    CultureInfo Cul = new CultureInfo("ru-RU");

    clsSYeGalveVia clsSY = new clsSYeGalveVia();
    /// <summary>
    /// Set from TagId on first load only; its sole use is the setLabelColor call.
    /// </summary>
    private string searchTagId = "";
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // This check writes the script straight into the response, and return skips the rest
            // of the load.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (!IsPostBack)
        {
            // Each item reads "DIN [First Middle Last]", with a missing middle or last name turned
            // into an empty string by ISNULL, and carries the director's nId as its value.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector,
                        "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString() + "' AND  nClientId ='" + Session["ClientId"].ToString() + "' and uCompId='" + new Guid(Session["CompId"].ToString()) + "'", "DIN", "nId");

            // A RecordId in the query string switches the page into edit mode: the saved values
            // are loaded, Save becomes Update and Delete is shown.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }
            // PfrmId must be present in the query string; calling ToString on a missing value
            // throws.
            lnk.PostBackUrl = "frmSYexbaceNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString() + "";
            if (Request.QueryString["TagId"] != null)
            {
                if (Request.QueryString["TagId"].ToString() != "")
                {
                    searchTagId = Request.QueryString["TagId"].ToString();
                    setLabelColor(searchTagId);
                }

            }
            else
            {
                searchTagId = "";
            }
        }
    }
    /// <summary>
    /// Wraps the label whose tag id matches in &lt;b&gt; tags. Each id from 3598 to 3603 maps to
    /// exactly one label, and any other id changes nothing.
    /// </summary>
    private void setLabelColor(string searchTagId)
    {
        if (searchTagId == "3598")
        {
            ltFirstName.Text = "<b>" + ltFirstName.Text + "</b>";
        }
        if (searchTagId == "3599")
        {
            ltMiddleName.Text = "<b>" + ltMiddleName.Text + "</b>";
        }
        if (searchTagId == "3600")
        {
            ltLastName.Text = "<b>" + ltLastName.Text + "</b>";
        }
        if (searchTagId == "3601")
        {
            ltDesignation.Text = "<b>" + ltDesignation.Text + "</b>";
        }
        if (searchTagId == "3602")
        {
            ltDIN.Text = "<b>" + ltDIN.Text + "</b>";
        }
        if (searchTagId == "3603")
        {
            ltSigningDate.Text = "<b>" + ltSigningDate.Text + "</b>";
        }
    }
    private void FillForm()
    {
        // RecordId must be digits only; anything else redirects to the no-rights message before
        // any data is read.
        Regex Red = new Regex(@"^\d+$");
        if (Red.IsMatch(System.Web.HttpContext.Current.Request.QueryString["RecordId"]))
        {
            // Every record returned writes into the same controls, so the last one returned is
            // what the form shows.
            var FillRecord = clsSY.GetSYNewDirector400400();

            foreach (FillDirectorSY400400 Record in FillRecord)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = Record.nMasterId.ToString();
                tblDirectorMaster DirectorMaster = BLLDirector.SelectMaster(Record.nMasterId);
                FirstNameOfDirector.Text = DirectorMaster.DirectorFirstName;
                MiddleNameOfDirector.Text = DirectorMaster.DirectorMiddleName;
                LastNameOfDirector.Text = DirectorMaster.DirectorLastName;
                DesignationOfDirector.Text = DirectorMaster.Designation;
                // A stored date that formats as 01/Jan/1900 is shown as an empty box.
                DateOfSigningBoardReport.Text = Convert.ToDateTime(Record.DateOfSigningBoardReport).ToString("dd/MMM/yyyy") == "01/Jan/1900" ? "" : Convert.ToDateTime(Record.DateOfSigningBoardReport).ToString("dd/MMM/yyyy");                

            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }




    }

    private void Save()
    {
        string strQuery = "";
        // An empty box becomes null, which is stored as NULL; otherwise the text is parsed with
        // the ru-RU culture.
        object signingDate = DateOfSigningBoardReport.Text == "" ? null : (object)Convert.ToDateTime(DateOfSigningBoardReport.Text, Cul);
        if (Request.QueryString["RecordId"] != null)
        {
            // The WHERE clause also matches company and client, so a RecordId belonging to another
            // company or client updates nothing.
            strQuery = @"UPDATE tblSYNew400417 SET " +
                      "nMasterId={0}" +
                      ",DateOfSigningBoardReport ={1}" +
                      " WHERE nId={2} AND uCompId={3} AND nClientId={4}";
            // DataContext.ExecuteCommand turns the {n} placeholders into command parameters in
            // argument order.
            DCDC.ExecuteCommand(strQuery, DirectorIdentificationNumberOfDirector.SelectedValue, signingDate, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // No column list is given, so the values must follow the table's column order:
            // company, client, year, consolidation flag, user, current date from GetDate(),
            // director id, signing date.
            strQuery = "INSERT INTO tblSYNew400417 VALUES(" +
                        "{0},{1},{2},{3},{4}," +
                        "GetDate()" + "," +
                        "{5},{6})";
            DCDC.ExecuteCommand(strQuery, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, signingDate);
        }
    }


    protected void btnSave_Click(object sender, EventArgs e)
    {

        // A future signing date is rejected before any permission check or database work.
        if (DateOfSigningBoardReport.Text != "" && Convert.ToDateTime(DateOfSigningBoardReport.Text, Cul) > DateTime.Now)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
            return;
        }

        clsfrmGroupPermissions objclsfrmGroupPermissions = new clsfrmGroupPermissions();
        // Only a result of 1 from CompanyRights for form "400417" allows the save; any other value
        // redirects to a message that depends on whether this was an edit or an insert.
        int intPermission = objclsfrmGroupPermissions.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400417", Convert.ToInt32(Session["ClientID"].ToString()), clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == false ? true : false, Session["finyear"].ToString());
        if (intPermission == 1)
        {
            Save();
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString() + "");
        }
        else
            {
                if (Request.QueryString["RecordId"] != null)
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=edit");
                else
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=insert");
            }

    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString() + "");
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Unlike the save handler, delete repeats the session checks before it reads UserID and
        // RegProduct.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        clsfrmGroupPermissions objclsfrmGroupPermissions = new clsfrmGroupPermissions();
        int intPermission = objclsfrmGroupPermissions.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400417", Convert.ToInt32(Session["ClientID"].ToString()), clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == false ? true : false, Session["finyear"].ToString());
        if (intPermission == 1)
        {
            // Like the update, the delete matches company and client as well as the record id.
            string strQuery = "Delete from tblSYNew400417 where nId={0} AND uCompId={1} AND nClientId={2}";
            DCDC.ExecuteCommand(strQuery, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString() + "");
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
        }

    }

    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected value is the director's nId. If the lookup finds no director, the four name
        // and designation boxes are cleared.
        tblDirectorMaster DirectorMaster = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (DirectorMaster != null)
        {
            FirstNameOfDirector.Text = DirectorMaster.DirectorFirstName;
            MiddleNameOfDirector.Text = DirectorMaster.DirectorMiddleName;
            LastNameOfDirector.Text = DirectorMaster.DirectorLastName;
            DesignationOfDirector.Text = DirectorMaster.Designation;
            
        }
        else
        {
            FirstNameOfDirector.Text = "";
            MiddleNameOfDirector.Text = "";
            LastNameOfDirector.Text = "";
            DesignationOfDirector.Text = "";
        }
      
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloading the same URL discards unsaved edits and, in edit mode, loads the stored values
        // again.
        Response.Redirect(Request.Url.AbsoluteUri,true);
    }
}
