/*
 * Lets a user pick a company from roc_companymaster, lists its current directors from the ROC
 * tables in a repeater, and copies the checked ones into tblDirectorMaster for the client, user
 * and financial year in session. The dropdown handler rebinds the repeater, and Page_Load calls it
 * once, with a null sender, on first load. The import handler reads each row's controls and skips
 * rows with an empty required field or an existing DIN. It inserts the rest through the LINQ to
 * SQL context DCDC, then redirects or shows a message depending on the outcome.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class Forms_frmImportRocDirector : System.Web.UI.Page
{
    /// <summary>
    /// ASP.NET wires these protected fields to the markup controls whose IDs match their names when
    /// the page is built.
    /// </summary>
    protected Literal ltMessage;
    protected HtmlTable trMessage;
    protected Literal ltTitle;
    protected DropDownList ddlClientList;
    protected Button btnImport;
    protected Button btnCancel;
    protected Repeater rptOscarNominees;
    protected HtmlTableRow trBackup;

    /// <summary>
    /// These helpers are created with each page instance, so the data context lives for a single
    /// request.
    /// </summary>
    clsROCImport clsROC = new clsROCImport();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    BLLDirectorMaster BLLDM = new BLLDirectorMaster();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }

        if (Session["ClientId"] == null)
        {
            // Passing true ends the response, so nothing below runs without a client.
            Response.Redirect("frmSelectClientMaster.aspx", true);
        }

        if (!IsPostBack)
        {
            // Display names come from a database-side Decode applied to cName with its last
            // character removed, as text (Decode gives a binary string, which the ODBC driver
            // hands over as bytes). The value of each item is CompanyID.
            DataSet dsCompanies = clsROC.GetDataSetFromSql("Select CompanyID,Convert(Decode(Left(cName, Length(cName)-1), 'äìÞ¢ø¦æøôæÒáª¬çÜô') Using latin1) Name  from roc_companymaster");
            ddlClientList.DataSource = dsCompanies;
            ddlClientList.DataTextField = "Name";
            ddlClientList.DataValueField = "CompanyID";
            ddlClientList.DataBind();
            // The placeholder item has value 0, so the first bind below queries CompanyId '0'.
            ddlClientList.Items.Insert(0, new ListItem("Select One", "0"));
            // A null sender marks this internal call, so the handler leaves trMessage as it is.
            ddlClientList_SelectedIndexChanged(null, null);

            // Action=Exist comes from the last redirect in the import handler, which points back
            // to this page.
            if (Request.QueryString["Action"] == "Exist")
            {
                trMessage.Visible = true;
                ltMessage.Text = "Data Not Import ! Because DIN Already Exist ";
            }
        }
    }

    protected void ddlClientList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only a real selection change from the user hides the message row.
        if (sender != null)
        {
            trMessage.Visible = false;
        }

        // Single quotes in the selected value are doubled before it is placed between quotes. Only
        // links whose designation name contains Director and whose CessDate is empty are listed,
        // and DISTINCT drops rows that the joins repeat.
        string strQuery = "SELECT DISTINCT DINno,Name,MidName,LastName,DOB,DesMst.DesiName AS DesiName  from roc_joindirector JD INNER JOIN roc_directormaster DM ON JD.DirId = DM.DIRID INNER JOIN roc_designationmaster DesMst ON JD.DesiId= DesMst.DesiId  WHERE DesMst.DesiName  LIKE '%Director%'  AND JD.CessDate = '' AND JD.CompanyId = '" + ddlClientList.SelectedValue.ToString().Replace("'", "''") + "'";
        DataSet dsDirectors = clsROC.GetDataSetFromSql(strQuery);

        // A null result and an empty first table both bind the empty table from CreateTempTable,
        // which has the same six column names as the query.
        if (dsDirectors != null)
        {
            if (dsDirectors.Tables[0].Rows.Count > 0)
            {
                rptOscarNominees.DataSource = dsDirectors;
            }
            else
            {
                rptOscarNominees.DataSource = CreateTempTable();
            }
        }
        else
        {
            rptOscarNominees.DataSource = CreateTempTable();
        }
        rptOscarNominees.DataBind();
    }

    /// <summary>
    /// Builds, through clsDBOperation, a table with no rows and the six query columns, each typed
    /// as string.
    /// </summary>
    private DataTable CreateTempTable()
    {
        clsDBOperation objDBOperation = new clsDBOperation();
        Hashtable htColumns = new Hashtable();
        htColumns.Clear();
        htColumns.Add("DINno", "string");
        htColumns.Add("Name", "string");
        htColumns.Add("MidName", "string");
        htColumns.Add("LastName", "string");
        htColumns.Add("DOB", "string");
        htColumns.Add("DesiName", "string");
        return objDBOperation.CreateDataTable("teSt", htColumns);
    }

    protected void btnImport_Click(object sender, EventArgs e)
    {
        bool isImported = false;
        bool isMissing = false;

        foreach (RepeaterItem item in rptOscarNominees.Items)
        {
            CheckBox chk = (CheckBox)item.FindControl("chk");
            // Only rows whose chk checkbox is ticked are read; all other rows are ignored.
            if (chk.Checked)
            {
                string din = ((Label)item.FindControl("lblDinNo")).Text.ToString();
                // Names and designation are lowercased and then passed to clsVersion.ToTitleCase,
                // while qualification, DIN and DOB are kept as entered.
                string firstName = clsVersion.ToTitleCase(((Label)item.FindControl("lblFirstName")).Text.ToString().ToLower());
                string middleName = clsVersion.ToTitleCase(((HiddenField)item.FindControl("hfMName")).Value.ToString().ToLower());
                string lastName = clsVersion.ToTitleCase(((HiddenField)item.FindControl("hfLName")).Value.ToString().ToLower());
                string qualification = ((TextBox)item.FindControl("txtQualification")).Text.ToString();
                string designation = clsVersion.ToTitleCase(((HiddenField)item.FindControl("hfDesignation")).Value.ToString().ToLower());
                string dob = ((Label)item.FindControl("lblDOB")).Text.ToString();

                // Rows missing a required field, or whose DIN already exists for this financial
                // year, are skipped.
                if (qualification == "" || designation == "" || firstName == "" || din == "" || dob == "")
                {
                    isMissing = true;
                }
                else if (!BLLDM.CheckExist(din, Session["FinYear"].ToString()))
                {
                    isImported = true;
                    DbLayer.tblDirectorMaster director = new DbLayer.tblDirectorMaster();
                    // User, client and company come from session, and CompID must parse as a Guid
                    // or the constructor throws.
                    director.nUserId = Convert.ToInt32(HttpContext.Current.Session["UserId"]);
                    director.nClientId = Convert.ToInt32(HttpContext.Current.Session["ClientId"]);
                    director.uCompID = new Guid(HttpContext.Current.Session["CompID"].ToString());
                    director.DIN = din;
                    director.DirectorFirstName = firstName;
                    director.DirectorLastName = lastName;
                    director.DirectorMiddleName = middleName;
                    director.Designation = designation;
                    director.Qualification = qualification;
                    director.sFinYear = Session["FinYear"].ToString();

                    // DOB is read as day/month/year: "07/03/1980" splits into 07, 03 and 1980 and
                    // gives 7 March 1980. Fewer than three parts, or a non-numeric part, throws
                    // here.
                    string[] dobParts = dob.Split('/');
                    DateTime dtDob = new DateTime(Convert.ToInt16(dobParts[2]), Convert.ToInt16(dobParts[1]), Convert.ToInt16(dobParts[0]));
                    director.DOB = dtDob;

                    // Each director is submitted at once, so it is committed before the next
                    // checked row is examined.
                    DCDC.tblDirectorMasters.InsertOnSubmit(director);
                    DCDC.SubmitChanges();
                }
            }
        }

        // One successful insert is enough to go to DirectorMaster, even if other rows were skipped
        // for missing fields; the Action value is passed through Decode.QueryStringEncode.
        if (isImported)
        {
            Response.Redirect("DirectorMaster.aspx?Action=" + new Decode().QueryStringEncode("Import"), true);
            return;
        }
        if (isMissing)
        {
            trMessage.Visible = true;
            ltMessage.Text = "Data Not Import ! Because Required Field Is Missing ";
            return;
        }
        // This redirect is reached when nothing was inserted and no selected row lacked a field.
        Response.Redirect("frmImportRocDirector.aspx?Action=Exist", true);
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/DirectorMaster.aspx");
    }
}
