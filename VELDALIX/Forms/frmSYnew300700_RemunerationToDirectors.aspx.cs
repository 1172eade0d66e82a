/*
 * Handles the page for entering, editing and deleting one director's remuneration row in
 * tblSYnew300701, scoped to the session's company, client and financial year. Page_Load sends
 * users without a CompID session back to the start page and fills the director dropdown. When a
 * RecordId is in the query string, it calls FillForm, which loads the row, checks that it belongs
 * to the session and switches tooltip icons for fields that already have footnotes. Save writes
 * the row as an UPDATE or INSERT through the DataContext, storing blank boxes as NULL. Save and
 * delete first check the user's rights on form 300701, and every exit redirect carries PfrmId from
 * the query string.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Globalization;
using BLayer;
using DbLayer;
using System.Data.Linq;

public partial class Forms_frmSYnew300700_RemunerationToDirectors : System.Web.UI.Page
{
    /// <summary>
    /// Loads director details by director id, both for an existing row in FillForm and when the
    /// dropdown selection changes.
    /// </summary>
    private BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    /// <summary>
    /// Reads used by this page: filling the dropdown, the row lookup as a DataTable and the
    /// footnote tag lookup as a DataSet.
    /// </summary>
    clsDBOperation Cls = new clsDBOperation();
    /// <summary>
    /// Runs the update, insert and delete. ExecuteCommand turns the {n} placeholders into command
    /// parameters, so the values passed to it are not spliced into the SQL text.
    /// </summary>
    DbLayer.DataClasses1DataContext DCDC = new DataClasses1DataContext();
    private CultureInfo Cul = new CultureInfo("ru-RU");
    /// <summary>
    /// Set only on the first load from the TagId query value. A page instance lives for one
    /// request, so this is empty again on every postback.
    /// </summary>
    string searchTagId = "";

    /// <summary>
    /// On the first load, the dropdown must be filled before FillForm runs, because FillForm
    /// selects the stored director by value.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Every query below reads session values, so the page stops here without them. The script
        // only redirects in the browser, and return skips the rest of the load.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (!Page.IsPostBack)
        {
            // The item text is the DIN followed by the full name in brackets, and the item value
            // is nId. ISNULL stops a missing middle or last name from turning the whole text into
            // NULL. For example, DIN X with first name A, no middle name and last name B shows as
            // "X [A  B]", with two spaces. Single quotes are doubled before the session values are
            // placed in the SQL, and a CompId that is not a GUID makes new Guid throw.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,PAN,nId FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString().Replace("'", "''") + "' AND nClientId ='" + Session["ClientId"].ToString().Replace("'", "''") + "' and uCompId='" + new Guid(Session["CompId"].ToString()) + "'", "DIN", "nId");
            // A RecordId means edit mode: the stored values are loaded, Save takes the UPDATE
            // branch and Delete is offered.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }

            // PfrmId must be present in the query string, or ToString throws here. The same value
            // is carried back by every redirect on this page.
            BackLink.PostBackUrl = "frmSYexbaceNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();
            // A non-empty TagId bolds the label of the matching field, which points the user at
            // the field they came to look at.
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
    /// Compares the id against a fixed set of tag ids and bolds at most one literal by wrapping its
    /// current text in b tags. An id outside the set leaves every label unchanged. Because it wraps
    /// existing text, a second call with the same id would nest the tags; it is only called on the
    /// first load.
    /// </summary>
    private void setLabelColor(string searchTagId)
    {
        if (searchTagId == "3323")
        {
            ltShares.Text = "<b>" + ltShares.Text + "</b>";
        }
        else if (searchTagId == "3328")
        {
            ltSalary.Text = "<b>" + ltSalary.Text + "</b>";
        }
        else if (searchTagId == "3330")
        {
            ltPrequistes.Text = "<b>" + ltPrequistes.Text + "</b>";
        }
        else if (searchTagId == "3335")
        {
            ltCommission.Text = "<b>" + ltCommission.Text + "</b>";
        }
        else if (searchTagId == "3332")
        {
            ltGrossSalary.Text = "<b>" + ltGrossSalary.Text + "</b>";
        }
        else if (searchTagId == "3333")
        {
            ltSittingFees.Text = "<b>" + ltSittingFees.Text + "</b>";
        }

        else if (searchTagId == "3334")
        {
            ltStock.Text = "<b>" + ltStock.Text + "</b>";
        }
        else if (searchTagId == "3336")
        {
            ltOtherCompensation.Text = "<b>" + ltOtherCompensation.Text + "</b>";
        }
        else if (searchTagId == "3337")
        {
            ltDirRem.Text = "<b>" + ltDirRem.Text + "</b>";
        }
        else if (searchTagId == "3872")
        {
            ltSweatEquity.Text = "<b>" + ltSweatEquity.Text + "</b>";
        }
        else if (searchTagId == "3871")
        {
            ltProfitsInLieuOfSalary.Text = "<b>" + ltProfitsInLieuOfSalary.Text + "</b>";
        }
        else if (searchTagId == "3873")
        {
            Literal1.Text = "<b>" + Literal1.Text + "</b>";
        }
        else if (searchTagId == "3874")
        {
            ltceiling.Text = "<b>" + ltceiling.Text + "</b>";
        }

    }
    /// <summary>
    /// RecordId is concatenated straight into the SELECT, so it must be digits only. Anything else
    /// goes to the NoRights message page. If no row matches, or the row belongs to another company
    /// or client, the form is simply left blank.
    /// </summary>
    private void FillForm()
    {
        Regex regex = new Regex("^\\d+$");
        if (regex.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            DataTable dt = new DataTable();
            // The column order matters: index 6 is nMasterId, which the lines below read by
            // position as the director id.
            dt = Cls.GetDataTable("SELECT uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,dInsertDate,nMasterId, SharesHeldByKeyManagerialPersonnelOrDirector,SalarykeyManagerialPersonnelOrDirector,GrossSalaryToKeyManagerialPersonnelOrDirector,ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector,PerquisitesKeyManagerialPersonnelOrDirector,StockOptionKeyManagerialPersonnelOrDirector,SittingFeesKeyManagerialPersonnelOrDirector,SweatEquityKeyManagerialPersonnelOrDirector,CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector,OtherCommissionKeyManagerialPersonnelOrDirector,OtherCompensationKeyManagerialPersonnelOrDirector,KeyManagerialPersonnelOrDirectorRemuneration,CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration FROM tblSYnew300701 where nId=" + HttpContext.Current.Request.QueryString["RecordId"]);
            // The row is shown only when its company GUID and client id both equal the session's
            // values. Comparing the values as Guid objects makes letter case in the stored text
            // irrelevant.
            if (dt.Rows.Count > 0 && new Guid(dt.Rows[0]["uCompID"].ToString()) == new Guid(Session["CompID"].ToString()) && dt.Rows[0]["nClientId"].ToString() == Session["ClientId"].ToString())
            {
                // The same director id drives both the detail lookup and the dropdown selection.
                // Setting SelectedValue throws if that id is not among the items loaded for the
                // session's financial year.
                tblDirectorMaster D = BLLDirector.SelectMaster(int.Parse(dt.Rows[0][6].ToString()));
                DirectorIdentificationNumberOfDirector.SelectedValue = dt.Rows[0][6].ToString();
                NameofDirector.Text = D.DirectorFirstName + " " + D.DirectorMiddleName + " " + D.DirectorLastName;
                // A null DOB gives an empty box. Otherwise the date is shown day, abbreviated
                // month, year, for example 05/Mar/1980, with the month name taken from the current
                // culture.
                if (D.DOB != null)
                    DateOfBirthOfDirector.Text = Convert.ToDateTime(D.DOB).ToString("dd/MMM/yyyy");
                else
                    DateOfBirthOfDirector.Text = "";
                DesignationOfDirector.Text = D.Designation;
                QualificationofDirector.Text = D.Qualification;
                txtPAN.Text = D.PAN;
                // Values are shown exactly as stored, and a NULL column becomes an empty string.
                // GetNumberOrNull turns that empty string back into NULL on save, so untouched
                // blank fields round-trip unchanged.
                SharesHeldByKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["SharesHeldByKeyManagerialPersonnelOrDirector"].ToString();
                SalaryKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["SalaryKeyManagerialPersonnelOrDirector"].ToString();
                GrosssalaryToKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["GrossSalaryToKeyManagerialPersonnelOrDirector"].ToString();
                ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector"].ToString();
                PerquisitesKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["PerquisitesKeyManagerialPersonnelOrDirector"].ToString();
                StockOptionKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["StockOptionKeyManagerialPersonnelOrDirector"].ToString();
                SittingFeesKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["SittingFeesKeyManagerialPersonnelOrDirector"].ToString(); ;
                SweatEquityKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["SweatEquityKeyManagerialPersonnelOrDirector"].ToString();
                CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector"].ToString();
                OtherCommissionKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["OtherCommissionKeyManagerialPersonnelOrDirector"].ToString();
                OtherCompensationKeyManagerialPersonnelOrDirector.Text = dt.Rows[0]["OtherCompensationKeyManagerialPersonnelOrDirector"].ToString();
                KeyManagerialPersonnelOrDirectorRemuneration.Text = dt.Rows[0]["KeyManagerialPersonnelOrDirectorRemuneration"].ToString();
                CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration.Text = dt.Rows[0]["CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration"].ToString();
                string footNote = "";
                // The shares tag is checked on its own because its id lies below the range scanned
                // by the loop further down. A non-empty result means a footnote exists.
                footNote = GetValueFromDatabase(Session["FinYear"].ToString(), "300701", "3323", Request.QueryString["RecordId"]);
                if (footNote != "")
                {
                    // tooltip1.png marks a field that has a footnote, and tooltip.png marks one
                    // that does not.
                    ImgShares.ImageUrl = "../Images/tooltip1.png";
                }
                else
                {
                    ImgShares.ImageUrl = "../Images/tooltip.png";
                }
                footNote = "";
                Master.FindControl("ContentPlaceHolder1");
                // Calls the footnote procedure for every id from 3328 to 3874 inclusive, which is
                // 547 database calls per load. Only the ids tested inside the loop change an icon,
                // and a result for any other id has no effect.
                for (int n1 = 3328; n1 <= 3874; n1++)
                {
                    footNote = GetValueFromDatabase(Session["FinYear"].ToString(), "300701", n1.ToString(), Request.QueryString["RecordId"]);
                    if (footNote != "")
                    {
                        // Icons are only ever switched to the has-footnote image here. A field
                        // without a footnote keeps whatever image URL it already has.
                        if (n1.ToString() == "3332")
                        {
                            ImageButton3.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3328")
                        {
                            ImageButton1.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3330")
                        {
                            ImageButton4.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3332")
                        {
                            ImageButton3.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3333")
                        {
                            ImageButton6.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3334")
                        {
                            ImageButton7.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3335")
                        {
                            ImageButton5.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3336")
                        {
                            ImageButton9.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3337")
                        {
                            ImageButton10.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3872")
                        {
                            ImageButton8.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3874")
                        {
                            ImageButton11.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3873")
                        {
                            ImageButton12.ImageUrl = "../Images/tooltip1.png";
                        }
                        if (n1.ToString() == "3871")
                        {
                            ImageButton2.ImageUrl = "../Images/tooltip1.png";
                        }
                    }
                }
            }
        }
        else
        {
            // Reached only when RecordId is not purely digits. Page_Load calls this method only
            // when RecordId is present, so a null value never reaches the regex.
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }

    /// <summary>
    /// An exactly empty box gives null, which ExecuteCommand stores as SQL NULL. Otherwise the text
    /// is parsed with the invariant culture and Float style, which allows a sign, a decimal point,
    /// an exponent and surrounding spaces but no thousands separator. For example, "1250.5" gives
    /// 1250.5 and "1e3" gives 1000, while "1,250.50" or a box holding only spaces throws
    /// FormatException.
    /// </summary>
    private object GetNumberOrNull(TextBox txt)
    {
        if (txt.Text == "")
            return null;
        return decimal.Parse(txt.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The presence of RecordId in the query string picks between updating the existing row and
    /// inserting a new one. The director dropdown must have a selection, or Convert.ToInt32 fails
    /// on the empty value.
    /// </summary>
    private void Save()
    {
        string strSQL = "";
        if (Request.QueryString["RecordId"] != null)
        {
            // The {n} numbers follow their own order, not the column order of the SELECT in
            // FillForm. The arguments below must line up with these numbers. The WHERE clause also
            // requires the session's company and client, so a RecordId from another company
            // changes no row.
            strSQL = "UPDATE tblSYnew300701 SET nMasterId={0},SharesHeldByKeyManagerialPersonnelOrDirector ={1},GrosssalaryToKeyManagerialPersonnelOrDirector ={2},SalaryKeyManagerialPersonnelOrDirector ={3},PerquisitesKeyManagerialPersonnelOrDirector ={4},ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector={5},CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector ={6},SittingFeesKeyManagerialPersonnelOrDirector ={7},StockOptionKeyManagerialPersonnelOrDirector ={8},OtherCompensationKeyManagerialPersonnelOrDirector={9},OtherCommissionKeyManagerialPersonnelOrDirector={10},SweatEquityKeyManagerialPersonnelOrDirector ={11},CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration={12},KeyManagerialPersonnelOrDirectorRemuneration ={13} WHERE nId={14} AND uCompId={15} AND nClientId={16}";
            this.DCDC.ExecuteCommand(strSQL,
                Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedValue),
                GetNumberOrNull(SharesHeldByKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(GrosssalaryToKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(SalaryKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(PerquisitesKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(SittingFeesKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(StockOptionKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(OtherCompensationKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(OtherCommissionKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(SweatEquityKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration),
                GetNumberOrNull(KeyManagerialPersonnelOrDirectorRemuneration),
                Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // With no column list, the values must follow the table's column order. Four session
            // values and the user id come first, then GetDate() for the insert date, then the
            // director id. The literal '' fills the column between the shares value and the salary
            // value, and the amounts follow in a different order from the UPDATE. Any change to
            // the table's columns must be mirrored here.
            strSQL = "INSERT INTO tblSYnew300701 VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6},'',{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18})";

            this.DCDC.ExecuteCommand(strSQL,
                Session["Compid"],
                Session["ClientId"],
                Session["FinYear"],
                Session["IsConsolidated"],
                Session["UserId"],
                Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedValue),
                GetNumberOrNull(SharesHeldByKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(SalaryKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(PerquisitesKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(GrosssalaryToKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(SittingFeesKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(StockOptionKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(SweatEquityKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(OtherCompensationKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(OtherCommissionKeyManagerialPersonnelOrDirector),
                GetNumberOrNull(KeyManagerialPersonnelOrDirectorRemuneration),
                GetNumberOrNull(CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration));
        }
    }

    /// <summary>
    /// A rights result of 1 allows the save; any other value sends the user to a message page. That
    /// message differs between editing an existing row and inserting a new one.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {

        BLayer.clsfrmGroupPermissions objCheckRights = new BLayer.clsfrmGroupPermissions();
        int ivalue;
        // The arguments are the user id, the form id 300701, the client id, the negated
        // registration check and the financial year. The user and client session values must be
        // numeric, or Convert.ToInt32 throws.
        ivalue = objCheckRights.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "300701", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
        if (ivalue == 1)
        {
            Save();
            // After saving, the user goes to the list page named here, which is a different page
            // from the one BackLink posts back to.
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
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
    /// Leaves without saving, going to the same page the save and delete paths return to.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }

    /// <summary>
    /// Uses the same rights check as saving. The delete button is only made visible in edit mode,
    /// and that setting persists through view state on postback.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        BLayer.clsfrmGroupPermissions objCheckRights = new BLayer.clsfrmGroupPermissions();
        int ivalue;
        ivalue = objCheckRights.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "300701", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
        if (ivalue == 1)
        {
            // The company and client conditions limit the delete to a row owned by the session, so
            // a RecordId belonging to another company deletes nothing.
            string strSQL = "Delete from tblSYnew300701 where nId={0} AND uCompId={1} AND nClientId={2}";
            this.DCDC.ExecuteCommand(strSQL, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
        }
    }

    /// <summary>
    /// Refreshes the read-only director details from the newly selected id, using a different
    /// lookup method from the one in FillForm. A null result leaves the previously shown details in
    /// place.
    /// </summary>
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        DbLayer.tblDirectorMaster ObjDirector = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));

        if (ObjDirector != null)
        {
            NameofDirector.Text = ObjDirector.DirectorFirstName + " " + ObjDirector.DirectorMiddleName + " " + ObjDirector.DirectorLastName;
            if (ObjDirector.DOB != null)
                DateOfBirthOfDirector.Text = Convert.ToDateTime(ObjDirector.DOB).ToString("dd/MMM/yyyy");
            else
                DateOfBirthOfDirector.Text = "";
            DesignationOfDirector.Text = ObjDirector.Designation;
            QualificationofDirector.Text = ObjDirector.Qualification;
            txtPAN.Text = ObjDirector.PAN;
        }
    }

    /// <summary>
    /// Reloads the same URL as a fresh GET request, which throws away unsaved input. In edit mode
    /// the RecordId is still in the URL, so FillForm loads the stored values again.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    /// <summary>
    /// The clicked button's CommandArgument is matched against the LABEL column for form 300701,
    /// restricted to the Monetary and sharesnotnegative data types. Each returned id is mapped to
    /// an OpenFootNote call with the id, financial year, field title and encoded RecordId. Nothing
    /// happens until the row has been saved and has a RecordId.
    /// </summary>
    protected void imgFootnote_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["RecordId"] != null)
        {
            ImageButton img = (ImageButton)sender;

            string strCommandArgumentValue = img.CommandArgument.ToString();
            //here v pass query
            DataSet ds = Cls.GetDataSet("select nid from tbLSYFormDetail1415 where FormNameID=300701 and DataType in ('Monetary','sharesnotnegative') AND LABEL='" + strCommandArgumentValue.Replace("'", "''") + "' order by nID");
            // Every call uses the same type and the key "Alert". The script manager keeps only the
            // first script registered under a given type and key, so if several ids match, only
            // the first one's popup is emitted.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string strRowID = ds.Tables[0].Rows[i]["nid"].ToString();
                // An id with no matching case registers nothing. The title passed as the third
                // argument is the heading shown for the footnote.
                switch (strRowID)
                {

                    case "3323":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3323, '" + Session["FinYear"].ToString() + "','Shares held by key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;

                    case "3328":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3328, '" + Session["FinYear"].ToString() + "','Salary key managerial personnel or director ','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3330":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3330, '" + Session["FinYear"].ToString() + "','Perquisites key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3331":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3331, '" + Session["FinYear"].ToString() + "','Commission key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3332":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3332, '" + Session["FinYear"].ToString() + "','Gross salary to key managerial personnel or director ','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3333":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3333, '" + Session["FinYear"].ToString() + "','Sitting fees key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3334":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3334, '" + Session["FinYear"].ToString() + "','Stock Option key managerial personnel  or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3335":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3335, '" + Session["FinYear"].ToString() + "','Commission as percentage of profit key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3336":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3336, '" + Session["FinYear"].ToString() + "','Other compensation key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3337":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3337, '" + Session["FinYear"].ToString() + "','Total key managerial personnel or director remuneration ','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3871":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3871, '" + Session["FinYear"].ToString() + "','Profits in lieu of salary key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3872":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3872, '" + Session["FinYear"].ToString() + "','Sweat equity key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3874":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3874, '" + Session["FinYear"].ToString() + "','Ceiling as per act key managerial personnel or director remuneration','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;
                    case "3873":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3873, '" + Session["FinYear"].ToString() + "','Other commission key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;

                    case "3327":
                        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Alert", "OpenFootNote(3327, '" + Session["FinYear"].ToString() + "','Gross salary to key managerial personnel  or director [Abstract]','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "');", true);
                        break;

                }
            }
        }
    }
    /// <summary>
    /// The onClick attribute is added while rendering the response to this postback, so it is later
    /// clicks in the browser that call OpenFootNote. Without a RecordId there is no row to attach a
    /// footnote to, and an alert asks the user to save first.
    /// </summary>
    protected void ImgShares_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["RecordId"] != null)
        {
            ImgShares.Attributes.Add("onClick", "return OpenFootNote(3323, '" + Session["FinYear"].ToString() + "','Shares held by Key managerial personnel or director','" + HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"]) + "'); return false;");
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Footnote cannot be saved without saving table !');", true);
        }
    }

    /// <summary>
    /// Builds the named parameters for spFootNote1415 with the action GetSYFootNoteDetail, adding
    /// the company, client and consolidation flag from the session. Returns the TagValue of the
    /// first returned row, or an empty string when there is none. FillForm treats the empty string
    /// as "no footnote".
    /// </summary>
    private string GetValueFromDatabase(string FinYear, string FormNumber, string TagId, string npid)
    {
        Hashtable hstFootNote = new Hashtable();
        clsDBOperation queryManager = new clsDBOperation();
        string strOut = "";
        hstFootNote.Clear();
        hstFootNote.Add("Action", "GetSYFootNoteDetail");
        hstFootNote.Add("uCompID", Session["CompID"].ToString());
        hstFootNote.Add("nClientId", Session["ClientId"].ToString());
        hstFootNote.Add("sFinYear", FinYear);
        hstFootNote.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        hstFootNote.Add("FormId", FormNumber);
        hstFootNote.Add("TagID", TagId);
        hstFootNote.Add("nPId", npid);
        DataSet ds = queryManager.GetDataSet("spFootNote1415", CommandType.StoredProcedure, hstFootNote);
        // Assumes the procedure returns at least one result set; only the first row of the first
        // table is read.
        if (ds.Tables[0].Rows.Count > 0)
        {
            strOut = ds.Tables[0].Rows[0]["TagValue"].ToString();
        }
        return strOut;
    }
}
