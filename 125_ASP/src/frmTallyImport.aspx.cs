/*
 * Code-behind for a Web Forms page that imports accounting data from uploaded master and
 * trial-balance files. Page_Load checks the session on every request and ends the response when
 * the check fails. Next runs a client-side check, then hands the two upload controls, import type,
 * company and button to importtallydata. Changing the import type switches the multiview and shows
 * or hides the uploads. readExcel loads an Excel file's first sheet through OleDb.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GALNELIONewWebForm;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;
using TallyXMLImporter;
using System.Web.Services;


public partial class Forms_frmTallyImport : System.Web.UI.Page
{
    DataAccess objData = new DataAccess();
    DataSet objMasterDS = new DataSet();
    DataSet objTrialbalinKDDS = new DataSet();
    DataSet objTrialbalinTallyDS = new DataSet();
    String CollegeId = System.Configuration.ConfigurationManager.AppSettings["CollegeID"].ToString();
    Classes.validateSession objValidateSession = new Classes.validateSession();
    Classes.importtallydata objimporttallydata = new Classes.importtallydata();
    /// <summary>
    /// The helper is built with the path formed by appending config.ini to the appLocation setting.
    /// </summary>
    Classes.tallyxmltoaccess objtbltoaccess = new Classes.tallyxmltoaccess(ConfigurationManager.AppSettings["appLocation"].ToString() + "config.ini");

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The Next button's click runs Validatetallyimport first, and the postback goes ahead
            // only if that returns true.
            btnNext.Attributes.Add("onclick", "return Validatetallyimport()");
        }
        bool sessionValid = false;
        try
        {
            if (objValidateSession.Validatesession() == "true")
            {
                sessionValid = true;
                if (!IsPostBack)
                {

                }
            }
            else
            {
                Response.Write("<script>alert('check Connection string');window.location='../Default.aspx';</script>");
            }
        }
        catch (Exception ex)
        {
            // sessionValid stays false here, so an exception from the check also ends the response
            // below.
            Response.Write("<script>alert('check connection');</script>");
        }
        if (!sessionValid)
        {
            Response.End();
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Redirecting to the same URL starts a fresh GET, so the form's posted state is dropped.
        Response.Redirect(Request.RawUrl);
    }

    public string readExcel(string filename, string Extension, string isHDR)
    {
        string r;
        string conStr;
        switch (Extension)
        {
            case ".xls": //Excel 97-03
                conStr = System.Configuration.ConfigurationManager.ConnectionStrings["Excel03ConString"]
                         .ConnectionString;
                break;
            case ".xlsx": //Excel 07
                conStr = System.Configuration.ConfigurationManager.ConnectionStrings["Excel07ConString"]
                          .ConnectionString;
                break;
            default:
                // Any other extension leaves the connection string empty, and Open below then
                // throws.
                conStr = String.Empty;
                break;
        }
        DataSet DS = new DataSet();
        // The configured string's format placeholders get the file name, the header flag and "NO",
        // in that order.
        conStr = String.Format(conStr, filename, isHDR, "NO");
        OleDbConnection cn = new OleDbConnection(conStr);
        cn.Open();
        DataTable dt = cn.GetSchema("Tables");
        // Only the first table in the schema list is read.
        OleDbDataAdapter cmd = new OleDbDataAdapter("select * from [" + dt.Rows[0]["TABLE_NAME"].ToString() + "]", conStr);
        cmd.Fill(DS);
        cn.Close();

        // The filled DataSet stays local and the method returns only "true".
        return r = "true";
    }

    protected void imprt_KD_Tally()
    {
        objimporttallydata.imprt_KD_Tally(upFileMaster, upFileTrialbal, ddlImportType.SelectedValue.ToString(), ddlCompany.Text.ToString(), "Account Group", btnNext);
    }

    protected void btnNext_Click(object sender, EventArgs e)
    {
        imprt_KD_Tally();
    }

    protected void ddlImportType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlImportType.SelectedValue.ToString() == "2")
        {
            mvIndirect.ActiveViewIndex = 1;
        }
        else if (ddlImportType.SelectedValue.ToString() == "3")
        {
            upFileMaster.Visible = true;
            upFileTrialbal.Visible = true;
            mvIndirect.ActiveViewIndex = 0;
        }
        else if (ddlImportType.SelectedValue.ToString() == "4")
        {
            upFileMaster.Visible = false;
            upFileTrialbal.Visible = false;
            mvIndirect.ActiveViewIndex = 1;
        }
    }
}
