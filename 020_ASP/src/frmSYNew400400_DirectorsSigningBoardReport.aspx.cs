/*
 * Edits one director's board-report signing record: it loads the record named by the RecordId
 * query value, or starts a blank form, and writes it to tblSYNew400417 through parameterised
 * ExecuteCommand calls. Page_Load fills the director list once per visit. Choosing a director
 * fills the name and designation boxes from the director master. Save and delete run only when
 * CompanyRights returns 1. After a successful save or delete the page redirects back to the list
 * page given by PfrmId.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Globalization;

public partial class Forms_frmSYNew400400_DirectorsSigningBoardReport : System.Web.UI.Page
{
    /// <summary>
    /// Data helpers created per request. BLLDirector supplies director details, Cls fills the
    /// drop-down, and DCDC runs the raw update, insert and delete commands.
    /// </summary>
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    /// <summary>
    /// Dates typed into DateOfSigningBoardReport are parsed with this culture in both btnSave_Click
    /// and Save, so the future-date check and the stored value read the text the same way.
    /// </summary>
    CultureInfo Cul = new CultureInfo("ru-RU");
    clsSYeGalveVia clsSY = new clsSYeGalveVia();
    string searchTagId = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without CompID in session the page only emits a script that loads the default page in
        // the parent frame with the session-expired action, and it skips all loading.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            if (!IsPostBack)
            {
              
                // Each item's text is the DIN followed by the full name in brackets, and its value
                // is nId. An empty middle name becomes '' through ISNULL, so DIN 0123 with names
                // A, null and B shows as "0123 [A  B]" with two spaces.
                Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where " +
                    " sFinYear = '" + Session["FinYear"].ToString() + "' AND  nClientId ='" + Session["ClientId"].ToString() + "' and uCompId='"+ new Guid(Session["CompId"].ToString()) +"'", "DIN", "nId");
                
                // A RecordId means edit mode: the stored values are loaded and Delete is shown.
                if (Request.QueryString["RecordId"] != null)
                {
                    
                    FillForm();
                    btnSave.Text = "Update";
                    btnDelete.Visible = true;
                }
                // PfrmId must be in the query string, because ToString is called on it here and
                // again in every redirect.
                lnk.PostBackUrl = "frmSYexbaceNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();

                if (Request.QueryString["TagId"] != null)
                {
                    if (Request.QueryString["TagId"].ToString() != "")
                    {
                        // A non-empty TagId bolds the matching label so the searched field stands
                        // out.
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
    }

    /// <summary>
    /// Each of the six tag values wraps one label's text in bold tags. Any other value changes
    /// nothing.
    /// </summary>
    private void setLabelColor(string searchTagId)
    {

        if (searchTagId == "3598")
        {
            ltFirstName.Text = "<b>" + ltFirstName.Text + "</b>";

        }

        else if (searchTagId == "3599")
        {
            ltMiddleName.Text = "<b>" + ltMiddleName.Text + "</b>";
        }

        else if (searchTagId == "3600")
        {
            ltLastName.Text = "<b>" + ltLastName.Text + "</b>";
        }
        else if (searchTagId == "3601")
        {
            ltDesignation.Text = "<b>" + ltDesignation.Text + "</b>";
        }
        else if (searchTagId == "3602")
        {
            ltDIN.Text = "<b>" + ltDIN.Text + "</b>";
        }
        else if (searchTagId == "3603")
        {
            ltSigningDate.Text = "<b>" + ltSigningDate.Text + "</b>";
        }


    }
 
    private void FillForm()
    {
        // RecordId must be all digits. Any other value sends the user to the NoRights message page
        // instead of loading.
        Regex regex = new Regex(@"^\d+$");
        if (regex.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            IEnumerable<FillDirectorSY400400> detail = clsSY.GetSYNewDirector400400();
            // The controls are overwritten on each pass, so if several rows come back the last one
            // is what the form shows.
            foreach (FillDirectorSY400400 ls in detail)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = ls.nMasterId.ToString();
                DbLayer.tblDirectorMaster detailDirectorMaster = BLLDirector.SelectMaster(ls.nMasterId);
                FirstNameOfDirector.Text = detailDirectorMaster.DirectorFirstName;
                MiddleNameOfDirector.Text = detailDirectorMaster.DirectorMiddleName;
                LastNameOfDirector.Text = detailDirectorMaster.DirectorLastName;
                DesignationOfDirector.Text = detailDirectorMaster.Designation;
                // A date that formats as 01/Jan/1900 is shown as an empty box. Any other date is
                // shown as dd/MMM/yyyy.
                DateOfSigningBoardReport.Text = Convert.ToDateTime(ls.DateOfSigningBoardReport).ToString("dd/MMM/yyyy") == "01/Jan/1900" ? "" : Convert.ToDateTime(ls.DateOfSigningBoardReport).ToString("dd/MMM/yyyy");
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
       
    }

   
    private void Save()
    {
        string str = "";
        if (Request.QueryString["RecordId"] != null)
        {
           
            // The row is matched on RecordId, company and client together, so a RecordId that
            // belongs to another company or client updates nothing.
            str = "UPDATE tblSYNew400417 SET nMasterId={0},DateOfSigningBoardReport ={1} WHERE nId={2} AND uCompId={3} AND nClientId={4}";
            DCDC.ExecuteCommand(str, DirectorIdentificationNumberOfDirector.SelectedValue, (DateOfSigningBoardReport.Text != "" ? (object)Convert.ToDateTime(DateOfSigningBoardReport.Text, Cul) : null), Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // The insert gives no column names, so the arguments must follow the table's column
            // order: company, client, financial year, consolidated flag and user, then GetDate(),
            // then director nId and signing date.
            str = "INSERT INTO tblSYNew400417 VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6})";

          
            DCDC.ExecuteCommand(str, Session["Compid"], Session["ClientId"], Session["FinYear"],
              Session["IsConsolidated"], Session["UserId"],
              DirectorIdentificationNumberOfDirector.SelectedValue,
              (DateOfSigningBoardReport.Text == "" ? null : (object)Convert.ToDateTime(DateOfSigningBoardReport.Text, Cul)));
        }
    }


    protected void btnSave_Click(object sender, EventArgs e)
    {
        // A signing date later than the current server time stops the save with an alert before
        // any rights check or write. An empty date skips this check.
        if (DateOfSigningBoardReport.Text != "" && Convert.ToDateTime(DateOfSigningBoardReport.Text, Cul) > DateTime.Now)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
            return;
        }
       
            BLayer.clsfrmGroupPermissions cf = new BLayer.clsfrmGroupPermissions();
            // Only a result of 1 allows the write. Any other result leads to a message page, with
            // edit or insert chosen by whether a RecordId is present.
            int retupd = cf.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400417", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
            if (retupd == 1)
            {
                Save();
                Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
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
        Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Session values are checked in order: a missing company or user ends the session, a
        // missing client goes to client selection, and a missing year or consolidated flag goes to
        // year selection.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        else
        {
            BLayer.clsfrmGroupPermissions cf = new BLayer.clsfrmGroupPermissions();
            int retupd = cf.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400417", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
            if (retupd == 1)
            {
                // The delete uses the same company and client scope as the update.
                string s = "Delete from tblSYNew400417 where nId={0} AND uCompId={1} AND nClientId={2}";
                DCDC.ExecuteCommand(s, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);

                Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
            }
        }
        
    }

    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected nId is looked up in the director master. If no director is found, the four
        // name and designation boxes are cleared rather than left showing the previous director.
        DbLayer.tblDirectorMaster Director = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (Director != null)
        {
            FirstNameOfDirector.Text = Director.DirectorFirstName;
            MiddleNameOfDirector.Text = Director.DirectorMiddleName;
            LastNameOfDirector.Text = Director.DirectorLastName;
            DesignationOfDirector.Text = Director.Designation;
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
        // Reloading the same URL as a fresh GET throws away posted values, so the form reloads
        // from the query string as it did on the first visit.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
