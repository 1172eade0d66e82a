/*
 * Lets a user view, add, update and delete one row of tblSY300701, which holds a director's
 * remuneration amounts for the company, client and financial year kept in session. On the first
 * request the page fills the director drop-down from tblDirectorMaster. When a numeric RecordId is
 * in the query string, it loads that row only if it belongs to the session's company and client,
 * shows the director's master details and stored amounts, and changes the footnote icons of tags
 * that already have a footnote. Save and delete run only when the group-permission check for form
 * 300701 returns 1; save then updates or inserts depending on whether RecordId is present.
 * Footnote buttons emit a client call to OpenFootNote with a tag number, the financial year, a
 * caption and the escaped record id.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using DbLayer;
using BLayer;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using AjaxControlToolkit;

public partial class Forms_frmSY300700_RemunerationToDirectors : System.Web.UI.Page
{
    /// <summary>
    /// Fetches director master rows, through SelectMaster when a record is loaded and through
    /// GetDirectorFromMemberShip when the drop-down changes.
    /// </summary>
    private BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    /// <summary>
    /// Runs the raw SQL reads: the drop-down fill, the record load and the footnote label lookup.
    /// </summary>
    clsDBOperation Cls = new clsDBOperation();
    /// <summary>
    /// Runs the update, insert and delete; the {n} placeholders in those command strings are filled
    /// from the arguments that follow them.
    /// </summary>
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    CultureInfo Cul = new CultureInfo("ru-RU");
    /// <summary>
    /// Set only on the first request, from a non-empty TagId query value, and passed straight to
    /// setLabelColor.
    /// </summary>
    string searchTagId = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Session keys here appear as CompID, Compid and CompId; ASP.NET session keys are
        // case-insensitive, so all three read the same entry. Without it the parent frame is sent
        // to the default page and nothing else runs.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        // On postbacks the drop-down items and field values come back from view state, so none of
        // them are rebuilt.
        if (!IsPostBack)
        {
            // Item text is the DIN followed by the full name in brackets, with a null middle or
            // last name replaced by an empty string, e.g. DIN "0123", names "A", null, "B" gives
            // "0123 [A  B]". The item value is nId, which FillForm selects using the row's
            // nMasterId.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId " +
                          " FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString() + "' AND nClientId ='" + Session["ClientId"].ToString() +
                              "' and uCompId='" + new System.Guid(Session["CompId"].ToString()) + "'", "DIN", "nId");

            // A present RecordId marks edit mode; Save, imgFootnote_Click and ImgShares_Click test
            // the same condition.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }

            // PfrmId must be in the query string; cancel, save and delete use the same value to
            // return to the listing page.
            lnk.PostBackUrl = "frmSYexbaceNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();

            // A missing TagId and an empty one both leave every label as it is.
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
    /// Wraps the text of at most one literal in &lt;b&gt; tags, chosen by tag number; a tag with no
    /// branch, such as 3326 or 3327, changes nothing. A second call with the same tag would nest
    /// the tags, but Page_Load calls it at most once, on the first request.
    /// </summary>
    private void setLabelColor(string searchTagId)
    {

        if (searchTagId == "3320")
        {
            ltNameofDir.Text = "<b>" + ltNameofDir.Text + "</b>";
        }
        else if (searchTagId == "3321")
        {
            ltDesignation.Text = "<b>" + ltDesignation.Text + "</b>";
        }
        else if (searchTagId == "3322")
        {
            ltQulification.Text = "<b>" + ltQulification.Text + "</b>";
        }
        else if (searchTagId == "3323")
        {
            ltShares.Text = "<b>" + ltShares.Text + "</b>";
        }
        else if (searchTagId == "3324")
        {
            ltDIN.Text = "<b>" + ltDIN.Text + "</b>";
        }
        else if (searchTagId == "3325")
        {
            ltDOB.Text = "<b>" + ltDOB.Text + "</b>";
        }
        else if (searchTagId == "3328")
        {
            ltBasicPay.Text = "<b>" + ltBasicPay.Text + "</b>";
        }
        else if (searchTagId == "3329")
        {
            ltAllowances.Text = "<b>" + ltAllowances.Text + "</b>";
        }
        else if (searchTagId == "3330")
        {
            ltPrequistes.Text = "<b>" + ltPrequistes.Text + "</b>";
        }
        else if (searchTagId == "3331")
        {
            ltCommission.Text = "<b>" + ltCommission.Text + "</b>";
        }
        else if (searchTagId == "3332")
        {
            ltSalary.Text = "<b>" + ltSalary.Text + "</b>";
        }
        else if (searchTagId == "3333")
        {
            ltSittingFees.Text = "<b>" + ltSittingFees.Text + "</b>";
        }
        else if (searchTagId == "3334")
        {
            ltStock.Text = "<b>" + ltStock.Text + "</b>";
        }
        else if (searchTagId == "3335")
        {
            ltPostRetire.Text = "<b>" + ltPostRetire.Text + "</b>";
        }
        else if (searchTagId == "3336")
        {
            ltOtherCompensation.Text = "<b>" + ltOtherCompensation.Text + "</b>";
        }
        else if (searchTagId == "3337")
        {
            ltDirRem.Text = "<b>" + ltDirRem.Text + "</b>";
        }
    }
    /// <summary>
    /// Works only with an all-digit RecordId; any other value redirects to the NoRights message.
    /// Page_Load calls it only when RecordId is non-null, so the regex never receives null.
    /// </summary>
    private void FillForm()
    {
        Regex r = new Regex(@"^\d+$");

        if ((r.IsMatch(System.Web.HttpContext.Current.Request.QueryString["RecordId"])))
        {
            DataTable dt = new DataTable();
            // Reads from the row below are by position: index 6 is nMasterId and 7 to 17 are the
            // amounts in the order listed. Inserting or reordering columns in this SELECT shifts
            // every read after it.
            dt = Cls.GetDataTable("SELECT uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,dInsertDate,nMasterId,SharesHeldByDirector,TotalSalarytoDirector,BasicPayDirector,AllowancesDirector,PerquisitesDirector,CommissionDirector,SittingFeesDirector,StockCompensationDirector,PostRetirementBenefitsDirector,OtherCompensationDirector,DirectorRemuneration" +
                                " FROM tblSY300701 where nId=" + System.Web.HttpContext.Current.Request.QueryString["RecordId"]);

            // The company ids are compared as Guids, so differences in case or text format do not
            // matter; the client id is compared as text. A missing or foreign row leaves the form
            // empty and shows no message.
            if (dt.Rows.Count > 0 && new Guid(dt.Rows[0]["uCompID"].ToString()) == new Guid(Session["CompID"].ToString()) && dt.Rows[0]["nClientId"].ToString() == Session["ClientId"].ToString())
            {
                // nMasterId is both the key passed to SelectMaster and the value selected in the
                // drop-down.
                DbLayer.tblDirectorMaster Tbl_Dir = BLLDirector.SelectMaster(int.Parse(dt.Rows[0][6].ToString()));
                DirectorIdentificationNumberOfDirector.SelectedValue = dt.Rows[0][6].ToString();

                // Joins the names with single spaces, so a null middle name leaves two spaces
                // between first and last name.
                NameofDirector.Text = Tbl_Dir.DirectorFirstName + " " +
                                     Tbl_Dir.DirectorMiddleName + " " +
                                     Tbl_Dir.DirectorLastName;

                if (Tbl_Dir.DOB.HasValue)
                {
                    // The "MMM" month abbreviation follows the current thread culture, e.g.
                    // 05/Mar/1970 under an English culture.
                    DateOfBirthOfDirector.Text = Convert.ToDateTime(Tbl_Dir.DOB).ToString("dd/MMM/yyyy");
                }
                else
                {
                    DateOfBirthOfDirector.Text = "";
                }
                DesignationOfDirector.Text = Tbl_Dir.Designation;
                QualificationofDirector.Text = Tbl_Dir.Qualification;
                // Amounts are shown as stored; a database null becomes an empty string because
                // DBNull.ToString() returns "".
                SharesHeldByDirector.Text = dt.Rows[0][7].ToString();
                TotalSalarytoDirector.Text = dt.Rows[0][8].ToString();
                BasicPayDirector.Text = dt.Rows[0][9].ToString();
                AllowancesDirector.Text = dt.Rows[0][10].ToString();
                PerquisitesDirector.Text = dt.Rows[0][11].ToString();
                CommissionDirector.Text = dt.Rows[0][12].ToString();
                SittingFeesDirector.Text = dt.Rows[0][13].ToString();
                StockCompensationDirector.Text = dt.Rows[0][14].ToString();
                PostRetirementBenefitsDirector.Text = dt.Rows[0][15].ToString();
                OtherCompensationDirector.Text = dt.Rows[0][16].ToString();
                DirectorRemuneration.Text = dt.Rows[0][17].ToString();

                //for Footnote.
                String htmlVal = "";
                // GetValueFromDatabase returns the footnote text for tag 3323 of this record, or
                // "" when there is none. Any text marks the shares icon with tooltip1.png;
                // otherwise it gets tooltip.png.
                htmlVal = GetValueFromDatabase(Session["FinYear"].ToString(),
                                               "300701", "3323", Request.QueryString["RecordId"]);
                if (htmlVal != "")
                {
                    ImgShares.ImageUrl = "../Images/tooltip1.png";
                }
                else
                {
                    ImgShares.ImageUrl = "../Images/tooltip.png";
                }

                htmlVal = "";
                int FootNoteControlIndex = 1;

                Master.FindControl("ContentPlaceHolder1");

                // Tags 3328 to 3337 inclusive make ten stored-procedure calls. Tag 3332 sets
                // ImageButton1, 3328 to 3331 set ImageButton2 to 5, and 3333 to 3337 set
                // ImageButton6 to 10. A tag without a footnote leaves its button's icon as it is.
                for (int i = 3328; i <= 3337; i++)
                {
                    htmlVal = GetValueFromDatabase(Session["FinYear"].ToString(),
                                                         "300701", i.ToString(),
                                                         Request.QueryString["RecordId"]);
                    if (htmlVal != "")
                    {
                        if (i.ToString() == "3332")
                        {
                            ImageButton1.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3328")
                        {
                            ImageButton2.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3329")
                        {
                            ImageButton3.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3330")
                        {
                            ImageButton4.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3331")
                        {
                            ImageButton5.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3333")
                        {
                            ImageButton6.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3334")
                        {
                            ImageButton7.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3335")
                        {
                            ImageButton8.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3336")
                        {
                            ImageButton9.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (i.ToString() == "3337")
                        {
                            ImageButton10.ImageUrl = "../Images/tooltip1.png";
                        }
                    }
                    FootNoteControlIndex = FootNoteControlIndex + 1;
                }
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }

    /// <summary>
    /// Edit or insert mode is chosen by the same RecordId test as in Page_Load. Each empty text box
    /// is passed as null instead of an empty string.
    /// </summary>
    private void Save()
    {
        string sqlStr = "";

        if (Request.QueryString["RecordId"] != null)
        {
            // The WHERE clause also requires the session's company and client, so a RecordId for
            // another company's row updates nothing.
            sqlStr = "UPDATE tblSY300701 SET " + 
                "nMasterId={0}" +
                ",SharesHeldByDirector ={1}" +
                ",TotalSalarytoDirector ={2}" +
                ",BasicPayDirector ={3}" +
                ",AllowancesDirector ={4}" +
                ",PerquisitesDirector ={5}" +
                ",CommissionDirector ={6}" +
                ",SittingFeesDirector ={7}" +
                ",StockCompensationDirector ={8}" +
                ",PostRetirementBenefitsDirector ={9}" +
                ",OtherCompensationDirector ={10}" +
                ",DirectorRemuneration ={11}" +
                " WHERE nId={12} AND uCompId={13} AND nClientId={14}";
            // The arguments follow the placeholder order: {0} director, {1} to {11} amounts, then
            // {12} record id, {13} company and {14} client.
            DCDC.ExecuteCommand(sqlStr,
                DirectorIdentificationNumberOfDirector.SelectedValue,
                (SharesHeldByDirector.Text == "" ? null : SharesHeldByDirector.Text),
                (TotalSalarytoDirector.Text == "" ? null : TotalSalarytoDirector.Text),
                (BasicPayDirector.Text == "" ? null : BasicPayDirector.Text),
                (AllowancesDirector.Text == "" ? null : AllowancesDirector.Text),
                (PerquisitesDirector.Text == "" ? null : PerquisitesDirector.Text),
                (CommissionDirector.Text == "" ? null : CommissionDirector.Text),
                (SittingFeesDirector.Text == "" ? null : SittingFeesDirector.Text),
                (StockCompensationDirector.Text == "" ? null : StockCompensationDirector.Text),
                (PostRetirementBenefitsDirector.Text == "" ? null : PostRetirementBenefitsDirector.Text),
                (OtherCompensationDirector.Text == "" ? null : OtherCompensationDirector.Text),
                (DirectorRemuneration.Text == "" ? null : DirectorRemuneration.Text),
                Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // The VALUES list is positional, so it must match the table's column order. That
            // includes the session values concatenated in front, GetDate() for the insert date and
            // the empty-string literal after {1}.
            sqlStr = "INSERT INTO tblSY300701 VALUES('" + Session["Compid"] + "'," +
            Session["ClientId"] + ",'" +
            Session["FinYear"] + "'," +
            Session["IsConsolidated"] + "," + Session["UserId"] + "," +
            "GetDate(),{0},{1},'',{2},{3},{4},{5},{6},{7},{8},{9},{10},{11})";
            // The same twelve arguments as the update, without the three key values, fill {0} to
            // {11}.
            DCDC.ExecuteCommand(sqlStr,
                DirectorIdentificationNumberOfDirector.SelectedValue,
                (SharesHeldByDirector.Text == "" ? null : SharesHeldByDirector.Text),
                (TotalSalarytoDirector.Text == "" ? null : TotalSalarytoDirector.Text),
                (BasicPayDirector.Text == "" ? null : BasicPayDirector.Text),
                (AllowancesDirector.Text == "" ? null : AllowancesDirector.Text),
                (PerquisitesDirector.Text == "" ? null : PerquisitesDirector.Text),
                (CommissionDirector.Text == "" ? null : CommissionDirector.Text),
                (SittingFeesDirector.Text == "" ? null : SittingFeesDirector.Text),
                (StockCompensationDirector.Text == "" ? null : StockCompensationDirector.Text),
                (PostRetirementBenefitsDirector.Text == "" ? null : PostRetirementBenefitsDirector.Text),
                (OtherCompensationDirector.Text == "" ? null : OtherCompensationDirector.Text),
                (DirectorRemuneration.Text == "" ? null : DirectorRemuneration.Text));
            
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        clsfrmGroupPermissions objClsfrmGroupPermissions = new clsfrmGroupPermissions();
        // CompanyRights gets the user id, form code "300701", the client id, the negated result of
        // GetRegURM and the financial year. Only a result of 1 allows the change.
        int result = objClsfrmGroupPermissions.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "300701", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
        if (result == 1)
        {
            Save();
            // The redirect happens only after Save returns, so any exception from the command
            // stops the page before it leaves.
            Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {


            // The denial message names the attempted action: edit when a record was loaded, insert
            // otherwise.
            if (Request.QueryString["RecordId"] != null)
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=edit");
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=insert");
            }
        }
    }
    /// <summary>
    /// Returns to the listing page without saving the fields.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        clsfrmGroupPermissions objClsfrmGroupPermissions = new clsfrmGroupPermissions();
        // Runs the same permission check as save, with the same arguments.
        int result = objClsfrmGroupPermissions.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "300701", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
        if (result == 1)
        {
            string sqlStr;
            // Like the update, the delete is limited to the session's company and client as well
            // as the record id.
            sqlStr = "Delete from tblSY300701 where nId={0} AND uCompId={1} AND nClientId={2}";
            DCDC.ExecuteCommand(sqlStr, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);

            Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());

        }
        else
        {
            // A denied delete goes to the Delete message page and leaves the row unchanged.
            Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
        }
    }
    /// <summary>
    /// Fills only the four descriptive fields from the chosen director; the amount boxes keep what
    /// was typed. A null result leaves all four fields showing the previous director.
    /// </summary>
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        DbLayer.tblDirectorMaster Tbl_Dir = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (Tbl_Dir != null)
        {
            NameofDirector.Text = Tbl_Dir.DirectorFirstName + " " +
                                 Tbl_Dir.DirectorMiddleName + " " +
                                 Tbl_Dir.DirectorLastName;

            if (Tbl_Dir.DOB.HasValue)
            {
                DateOfBirthOfDirector.Text = Convert.ToDateTime(Tbl_Dir.DOB).ToString("dd/MMM/yyyy");
            }
            else
            {
                DateOfBirthOfDirector.Text = "";
            }
            DesignationOfDirector.Text = Tbl_Dir.Designation;
            QualificationofDirector.Text = Tbl_Dir.Qualification;
        }
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Loads the same URL again as a fresh request, so unsaved edits are lost and the
        // first-load path runs again.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    /// <summary>
    /// The clicked button's CommandArgument is the label text used to look up tag ids for form
    /// 300701 whose data type is Monetary or sharesnotnegative. Without a RecordId nothing happens.
    /// </summary>
    protected void imgFootnote_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["RecordId"] != null)
        {
            ImageButton Imgbtn = (ImageButton)sender;
            String labelText = Imgbtn.CommandArgument.ToString();
            // Escaped so that any character other than letters, digits and a few punctuation marks
            // cannot end the quoted JavaScript string it is placed into.
            String recordId = JsEncode(Request.QueryString["RecordId"]);
            DataSet ds = Cls.GetDataSet("select nid from tbLSYFormDetail where FormNameID=300701 and DataType in ('Monetary','sharesnotnegative') AND LABEL='" + labelText + "' order by nID");
            // Every match registers its script under the same type and key "Alert". ScriptManager
            // keeps only the first block registered for a given type and key, so when several rows
            // match, only the lowest nID opens. Tag ids with no case below are skipped.
            for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
            {
                String TagId = ds.Tables[0].Rows[i]["nid"].ToString();
                switch (TagId)
                {
                    case "3323":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3323, '" + Session["FinYear"].ToString() + "','Shares held by director','" + recordId + "');", true);
                        break;
                    case "3328":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3328, '" + Session["FinYear"].ToString() + "','Basic pay director','" + recordId + "');", true);
                        break;
                    case "3329":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3329, '" + Session["FinYear"].ToString() + "','Allowances director','" + recordId + "');", true);
                        break;
                    case "3330":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3330, '" + Session["FinYear"].ToString() + "','Perquisites director','" + recordId + "');", true);
                        break;
                    case "3331":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3331, '" + Session["FinYear"].ToString() + "','Commission director','" + recordId + "');", true);
                        break;
                    case "3332":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3332, '" + Session["FinYear"].ToString() + "','Total salary to director','" + recordId + "');", true);
                        break;
                    case "3333":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3333, '" + Session["FinYear"].ToString() + "','Sitting fees director','" + recordId + "');", true);
                        break;
                    case "3334":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3334, '" + Session["FinYear"].ToString() + "','Stock compensation director','" + recordId + "');", true);
                        break;
                    case "3335":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3335, '" + Session["FinYear"].ToString() + "','Post-retirement benefits director','" + recordId + "');", true);
                        break;
                    case "3336":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3336, '" + Session["FinYear"].ToString() + "','Other compensation director','" + recordId + "');", true);
                        break;
                    case "3337":
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3337, '" + Session["FinYear"].ToString() + "','Total director remuneration','" + recordId + "');", true);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// The onClick attribute is added during this postback, so the footnote opens on a later click
    /// of the rendered button, not on this one.
    /// </summary>
    protected void ImgShares_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["RecordId"] != null)
        {
            ImgShares.Attributes.Add("onClick", "return OpenFootNote(3323, '" + Session["FinYear"].ToString() + "','Shares held by director','" + JsEncode(Request.QueryString["RecordId"]) + "'); return false;");
        }
        else
        {
            // Without a RecordId there is no row for the footnote to attach to, so a startup alert
            // is shown instead.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Footnote cannot be saved without saving table !');", true);
        }
    }
    private static string JsEncode(string value)
    {
        if (value == null)
        {
            return "";
        }
        StringBuilder sb = new StringBuilder(value.Length);
        foreach (char c in value)
        {
            if ((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == ' ' || c == '-' || c == '_' || c == '.' || c == ',')
            {
                sb.Append(c);
            }
            else
            {
                sb.AppendFormat("\\u{0:x4}", (int)c);
            }
        }
        return sb.ToString();
    }
    /// <summary>
    /// Calls the spFootNote stored procedure with Action GetSYFootNoteDetail. The company, client
    /// and consolidation flag come from session; the financial year, form, tag and parent record
    /// come from the arguments.
    /// </summary>
    private string GetValueFromDatabase(string FinYear,
                                     string FormNumber,
                                     string TagId,
                                     string npid)
    {
        string value = "";
        Hashtable ht = new Hashtable();
        clsDBOperation objDBOperation = new clsDBOperation();
        ht.Clear();

        ht.Add("Action", "GetSYFootNoteDetail");
        ht.Add("uCompID", Session["CompID"].ToString());
        ht.Add("nClientId", Session["ClientId"].ToString());
        ht.Add("sFinYear", FinYear);
        ht.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        ht.Add("FormId", FormNumber);
        ht.Add("TagID", TagId);
        ht.Add("nPId", npid);
        // Uses a new clsDBOperation for each call instead of the Cls field, so every icon check in
        // FillForm is a separate stored-procedure call.
        DataSet dsTagValue = objDBOperation.GetDataSet("spFootNote", CommandType.StoredProcedure, ht);


        // Only the TagValue of the first row is used. A null TagValue becomes "", which callers
        // treat the same as no footnote.
        if (dsTagValue.Tables[0].Rows.Count > 0)
        {
            value = dsTagValue.Tables[0].Rows[0]["TagValue"].ToString();
        }
        return value;
    }

}
