/*
 * Provides helpers for a report page. It doubles single quotes so values can sit inside SQL text,
 * and it builds context-member strings from an axis table and a record row. It also redirects to
 * an error-check page. Its one check reads the client, company and financial-year ids from
 * session, runs two queries through objMain, and reports whether the current-year reporting period
 * starts on the company's date of incorporation.
 */
using System;
using System.Data;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page
{

    #region --------------------- - Variable - ----------------------

    clsDBOperation objMain = new clsDBOperation();
    Hashtable hst = new Hashtable();
    clsGeneralInfo genInfo = new clsGeneralInfo();
    clsCheckValidation objCheckValidation = new clsCheckValidation();
    String sXml = "";
    string LevelOfRounding = "";
    string ParentChildList = "";
    DataSet dsFootNote = new DataSet();
    string CIN = "";
    string startDate = "";
    string endDate = "";
    string startDatePre = "";
    string endDatePre = "";
    string AxisList = "";
    string MemberList = "";
    string FormNameList = "";



    #endregion

    /// <summary>
    /// Skips axis row 0 and appends each later axis value, an underscore and the first column of
    /// record row j. For example, axis rows X, A and B with record value M give "A_MB_M". An axis
    /// table with one row or none gives "".
    /// </summary>
    protected string MakeContextMember(DataTable AxisTable, DataSet dsRecord, int j)
    {

        string str = "";

        for (int k = 1; k < AxisTable.Rows.Count; k++)
        {
            str = str  + AxisTable.Rows[k][0].ToString() + "_" + dsRecord.Tables[0].Rows[j][0].ToString();
        }

        return str;
    }

    protected void btntxterror_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmCheckErrorsWithMCATool.aspx");

    }

    /// <summary>
    /// A null value becomes ""; otherwise each ' becomes '' so the value can sit inside a quoted
    /// SQL literal.
    /// </summary>
    static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    bool IsPreviousYearNotThere()
    {

        string ClientId = SqlText(Session["ClientId"].ToString());
        string UCompId = SqlText(Session["CompID"].ToString());

        string strWhere = " (sFinYear='" + SqlText(Session["FinYear"].ToString()) + "')";

        DataSet dsCurrent = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId='" + ClientId + "' AND uCompID='" + UCompId + "' and " + strWhere);

        // There is no current-year record for this client, company and year, so the method answers
        // false.
        if (dsCurrent.Tables[0].Rows.Count == 0)
        {
            return false;
        }
      

        string dDateOfCurrentStartDate = dsCurrent.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        DataSet dsPrevious = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + ClientId + "' AND CM.uCompID='" + UCompId + "'  and " + strWhere + " ORDER BY sFinYear desc ");
        if (dsPrevious.Tables[0].Rows.Count == 0)
        {
            return false;
        }
       

        string dDateofIncorporation = dsPrevious.Tables[0].Rows[0]["dDateofIncorporation"].ToString();

        // Both dates are compared as the strings ToString produced, and only the first row of each
        // query is used.
        if (dDateofIncorporation == dDateOfCurrentStartDate)

            return true;
        else
            return false;




    }  

}
