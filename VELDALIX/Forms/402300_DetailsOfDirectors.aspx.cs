/*
 * Runs a web form for entering, editing and deleting one director's shareholding and remuneration
 * figures for the company, client and financial year held in session. On first load it fills the
 * director list, and when a RecordId is in the query string it loads that saved row and switches
 * the buttons to update mode. Choosing a director copies name, birth date, designation and
 * qualification from the director master into the form. Save inserts or updates depending on
 * RecordId. Save, cancel and delete all redirect to frmexbace.aspx with frmId=402300.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DbLayer;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Globalization;

public partial class Forms_402300_DetailsOfDirectors : System.Web.UI.Page
{
    /// <summary>
    /// Supplies director master records, both when an existing row is loaded and when the selected
    /// director changes.
    /// </summary>
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    /// <summary>
    /// Its ExecuteCommand calls fill the {n} placeholders with the trailing arguments, which is how
    /// save and delete pass form and session values.
    /// </summary>
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    CultureInfo Cul = new CultureInfo("ru-RU");
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no company in session, a script opens the default page in the parent frame.
        // Response.End then stops the rest of the page from running.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }
        if (!IsPostBack)
        {
            // The list text reads "DIN [First Middle Last]" and the value is nId. ISNULL matters
            // because in SQL a NULL middle or last name would otherwise make the whole text NULL.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId " +
                "FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString() + "' AND " +
                "nClientId ='" + Session["ClientId"].ToString() + "' and uCompId='" + new Guid(Session["CompId"].ToString()) + "'",
                "DIN", "nId");


            // Runs only on first load, so values typed before a postback are not overwritten by
            // stored ones.
            if (Request.QueryString["RecordId"] != null) //Form is in Edit Mode
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }
        }       
       
    }

    private void FillForm()
    {

        // RecordId must be one or more digits. An empty or non-numeric id goes to the NoRights
        // message page instead of the query.
        Regex numeric = new Regex("^\\d+$");
        if (numeric.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {

            DataTable dt = new DataTable();
            // The row is read by column position: 6 is nMasterId and 7 to 17 match the figure
            // fields in this select order. Reordering the select list breaks the mapping.
            dt = Cls.GetDataTable("SELECT uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,dInsertDate,nMasterId,SharesHeldByDirector,TotalSalarytoDirector,BasicPayDirector,AllowancesDirector,PerquisitesDirector,CommissionDirector,SittingFeesDirector,StockCompensationDirector,PostRetirementBenefitsDirector,OtherCompensationDirector,DirectorRemuneration FROM tblMCA402300_DetailsOfDirectors where nId=" + HttpContext.Current.Request.QueryString["RecordId"] +
                " AND uCompID='" + new Guid(Session["CompId"].ToString()) + "' AND nClientId='" + Session["ClientId"].ToString().Replace("'", "''") + "'");
            // If no row matches the id, company and client, the fields stay blank while Page_Load
            // still shows Update and Delete.
            if (dt.Rows.Count > 0)
            {
                // nMasterId serves both as the master lookup key and as the list's selected value,
                // which works because the list values are nId from the director master.
                DbLayer.tblDirectorMaster dbmasterrecord = BLLDirector.SelectMaster(int.Parse(dt.Rows[0][6].ToString()));
                DirectorIdentificationNumberOfDirector.SelectedValue = dt.Rows[0][6].ToString();
                // A missing middle name leaves two spaces between first and last name.
                NameofDirector.Text = dbmasterrecord.DirectorFirstName + " " + dbmasterrecord.DirectorMiddleName + " " + dbmasterrecord.DirectorLastName;
                if (dbmasterrecord.DOB != null)
                {
                    // The month abbreviation in dd/MMM/yyyy follows the thread's current culture.
                    DateOfBirthOfDirector.Text = Convert.ToDateTime(dbmasterrecord.DOB).ToString("dd/MMM/yyyy");
                }
                else
                {
                    DateOfBirthOfDirector.Text = "";
                }
                DesignationOfDirector.Text = dbmasterrecord.Designation;
                QualificationofDirector.Text = dbmasterrecord.Qualification;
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
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }

    /// <summary>
    /// Only an exact empty string becomes null, so a field holding spaces is passed on unchanged.
    /// </summary>
    private static string NullIfEmpty(string value)
    {
        return (value == "") ? null : value;
    }

    private void Save()
    {

        string Qry = "";
        if (Request.QueryString["RecordId"] != null)
        {
            // The WHERE also filters on company and client, so an id belonging to another company
            // updates no rows.
            Qry = "UPDATE tblMCA402300_DetailsOfDirectors SET nMasterId={0},SharesHeldByDirector ={1},TotalSalarytoDirector ={2},BasicPayDirector ={3},AllowancesDirector ={4},PerquisitesDirector ={5},CommissionDirector ={6},SittingFeesDirector ={7},StockCompensationDirector ={8},PostRetirementBenefitsDirector ={9},OtherCompensationDirector ={10},DirectorRemuneration ={11} WHERE nId={12} AND uCompID={13} AND nClientId={14}";
            DCDC.ExecuteCommand(Qry, DirectorIdentificationNumberOfDirector.SelectedValue, NullIfEmpty(SharesHeldByDirector.Text), NullIfEmpty(TotalSalarytoDirector.Text), NullIfEmpty(BasicPayDirector.Text), NullIfEmpty(AllowancesDirector.Text), NullIfEmpty(PerquisitesDirector.Text), NullIfEmpty(CommissionDirector.Text), NullIfEmpty(SittingFeesDirector.Text), NullIfEmpty(StockCompensationDirector.Text), NullIfEmpty(PostRetirementBenefitsDirector.Text), NullIfEmpty(OtherCompensationDirector.Text), NullIfEmpty(DirectorRemuneration.Text), Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // With no column list, the values depend on the table's physical column order.
            // GetDate() stamps the insert time, and the literal '' fills the column that sits
            // between the first two figure values.
            Qry = "INSERT INTO tblMCA402300_DetailsOfDirectors VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6},'',{7},{8},{9},{10},{11},{12},{13},{14},{15},{16})";
            DCDC.ExecuteCommand(Qry, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, NullIfEmpty(SharesHeldByDirector.Text), NullIfEmpty(TotalSalarytoDirector.Text), NullIfEmpty(BasicPayDirector.Text), NullIfEmpty(AllowancesDirector.Text), NullIfEmpty(PerquisitesDirector.Text), NullIfEmpty(CommissionDirector.Text), NullIfEmpty(SittingFeesDirector.Text), NullIfEmpty(StockCompensationDirector.Text), NullIfEmpty(PostRetirementBenefitsDirector.Text), NullIfEmpty(OtherCompensationDirector.Text), NullIfEmpty(DirectorRemuneration.Text));
        }
    }

    /// <summary>
    /// Redirects only after Save returns. A failing command raises an exception before the
    /// redirect.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Save();
        Response.Redirect("frmexbace.aspx?frmId=402300");
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmexbace.aspx?frmId=402300");
    }
    /// <summary>
    /// The Delete button is made visible only in edit mode. The row is removed only if its id,
    /// company and client all match.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        string Qry = "Delete from tblMCA402300_DetailsOfDirectors where nId={0} AND uCompID={1} AND nClientId={2}";
        DCDC.ExecuteCommand(Qry, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        Response.Redirect("frmexbace.aspx?frmId=402300");

    }

    /// <summary>
    /// The list value is the director's nId. If no master record comes back, the detail fields keep
    /// whatever they showed before.
    /// </summary>
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        DbLayer.tblDirectorMaster dbmasterrecord = BLLDirector.GetDirectorFromMemberShip(System.Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (dbmasterrecord != null)
        {
            NameofDirector.Text = dbmasterrecord.DirectorFirstName + " " + dbmasterrecord.DirectorMiddleName + " " + dbmasterrecord.DirectorLastName;
            if (dbmasterrecord.DOB != null)
            {
                DateOfBirthOfDirector.Text = Convert.ToDateTime(dbmasterrecord.DOB).ToString("dd/MMM/yyyy");
            }
            else
            {
                DateOfBirthOfDirector.Text = "";
            }
            DesignationOfDirector.Text = dbmasterrecord.Designation;
            QualificationofDirector.Text = dbmasterrecord.Qualification;
        }
    }
 /// <summary>
 /// Reloads the same URL, RecordId included, so unsaved edits are dropped and an edited record is
 /// loaded fresh.
 /// </summary>
 protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
