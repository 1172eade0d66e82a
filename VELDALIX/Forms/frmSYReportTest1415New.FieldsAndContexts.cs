/*
 * Builds context keys for the report and checks whether the client's first reporting period starts
 * on its incorporation date. The two context builders read axis names from rows 1 onward of an
 * axis table and join each one with a value from one record of a dataset. MakeContext400407 also
 * rewrites the AxisList and MemberList fields, so their contents reflect only the most recent
 * call. The year check reads ClientId, CompID and FinYear from Session and runs two parameterised
 * queries through GetDataSetWithParameters.
 */
using System;
using System.Web;
using System.Data;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

using System.Xml.Serialization;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    Hashtable hst = new Hashtable();
    clsGeneralInfo genInfo = new clsGeneralInfo();
    clsCheckValidation objCheckValidation = new clsCheckValidation();

    string sXml = "";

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

    clsIMS2SD ims2sd = new clsIMS2SD();

    /// <summary>
    /// Read from the XBRLConnectionString entry the first time the class is used.
    /// GetDataSetWithParameters opens a new connection with it for each query.
    /// </summary>
    private static readonly string CON = ConfigurationManager.ConnectionStrings
        ["XBRLConnectionString"].ConnectionString;


    #region CreateContext

    /// <summary>
    /// Joins each axis name, an underscore and that axis's column value in record j, with no
    /// separator between pairs. For axis rows ["x","A","B"] and record values A="m1", B="m2", it
    /// returns "A_m1B_m2".
    /// </summary>
    protected string MakeContext400407(System.Data.DataTable AxisTable, System.Data.DataSet dsRecord, Int32 j)
    {
        string sValueAndMemberContext = "";
        // Clearing these fields first means that after the loop they hold only this record's data,
        // for example "A,B," and "m1,m2,", each ending with a comma.
        AxisList = "";
        MemberList = "";

        // The loop starts at 1, so row 0 of AxisTable never becomes an axis.
        for (int i = 1; i < AxisTable.Rows.Count; i++)
        {
            sValueAndMemberContext = sValueAndMemberContext
                                                        + AxisTable.Rows[i][0].ToString() + "_"
                                                            + dsRecord.Tables[0].Rows[j][AxisTable.Rows[i][0].ToString()].ToString();

            AxisList = AxisList + AxisTable.Rows[i][0].ToString() + ",";
            MemberList = MemberList + dsRecord.Tables[0].Rows[j][AxisTable.Rows[i][0].ToString()].ToString() + ",";

        }

        return sValueAndMemberContext;
    }

    /// <summary>
    /// Builds the same key shape, but pairs every axis with the record's first column rather than
    /// its own column. With axes A and B and a first column value "v", it returns "A_vB_v".
    /// AxisList and MemberList are not changed.
    /// </summary>
    protected string MakeContextMember(System.Data.DataTable AxisTable, System.Data.DataSet dsRecord, Int32 j)
    {
        string sValueAndMemberContext = "";

        for (int i = 1; i < AxisTable.Rows.Count; i++)
        {
            sValueAndMemberContext = sValueAndMemberContext
                                                        + AxisTable.Rows[i][0].ToString() + "_"
                                                            + dsRecord.Tables[0].Rows[j][0].ToString();

        }

        return sValueAndMemberContext;
    }

    #endregion

    protected void btntxterror_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmCheckErrorsWithMCATool.aspx");
    }




    /// <summary>
    /// Returns true only when the first client-master row's dDateofIncorporation text equals the
    /// DateOfStartOfReportingPeriod text of this year's filing row. The method throws if any of the
    /// three Session keys is missing.
    /// </summary>
    private bool IsPreviousYearNotThere()
    {


        string clientid = Session["ClientId"].ToString();
        string cId = Session["CompID"].ToString();
        string finYear = Session["FinYear"].ToString();
        string sYear = " (sFinYear=@FinYear)";

        DataSet dsRecord = GetDataSetWithParameters("select * from  dbo.tblSYnew400100 WHERE nClientId="
                                                + "@ClientId AND uCompID=@CompID and "
                                                + sYear,
                                                new SqlParameter("@ClientId", clientid),
                                                new SqlParameter("@CompID", cId),
                                                new SqlParameter("@FinYear", finYear));

        // If the year has no filing row, the method returns false before any date is read.
        if (dsRecord.Tables[0].Rows.Count == 0)
        {
            return false;
        }
        string CurrentYear = dsRecord.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        // This query applies the same client, company and year filter, with the year matched
        // through the joined table, and takes the first row after sorting by year in descending
        // order.
        dsRecord = GetDataSetWithParameters("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID " +
                                        " WHERE CM.nClientId=@ClientId AND CM.uCompID=@CompID  and " 
                                        + sYear + " ORDER BY sFinYear desc ",
                                        new SqlParameter("@ClientId", clientid),
                                        new SqlParameter("@CompID", cId),
                                        new SqlParameter("@FinYear", finYear));
        if (dsRecord.Tables[0].Rows.Count == 0)
        {
            return false;
        }
        string StartdateofPreviousYear = dsRecord.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
        // The two values are compared as ToString text, so the same date stored in different
        // formats counts as a mismatch.
        return (StartdateofPreviousYear == CurrentYear);
    }

    private DataSet GetDataSetWithParameters(string sQuery, params SqlParameter[] parameters)
    {
        DataSet ds = new DataSet();
        using (SqlConnection connection = new SqlConnection(CON))
        using (SqlCommand cmd = new SqlCommand(sQuery, connection))
        {
            cmd.Parameters.AddRange(parameters);
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                // Fill opens and closes the connection itself and adds one table per result set.
                // Callers index Tables[0].
                da.Fill(ds);
            }
        }
        return ds;
    }

}
