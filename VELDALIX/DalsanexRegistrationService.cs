/*
 * Answers SOAP requests that register a company's product license and report the result as an
 * integer code. dalsanexRegistration looks the company up through spRegistrationOnline. It returns
 * 5 when the stored product, year, return count, sub-user count, type and id all equal the
 * request, and otherwise calls the same procedure to Save or Update. When that call returns rows,
 * it may retype the company address, writes a log row and returns 1. No rows gives 0, and an
 * unknown company gives 2.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Web.Services;
using System.Data.Linq;
using System.Web.UI.WebControls;


/// <summary>
/// Summary description for DalsanexRegistrationService
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class DalsanexRegistrationService : System.Web.Services.WebService
{
    public DalsanexRegistrationService()
    {
    }

    /// <summary>
    /// Helper for every database call here; it runs stored procedures with Hashtable parameters or
    /// plain text commands.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();

    [WebMethod]
    public string HelloWorld()
    {
        return "Hello World";
    }

    [WebMethod]
    public int dalsanexRegistration(string CompanyID,string ProductName,string Year,int NumberOfReturn,int NumberOfSubUser,string NameOfSalesPerson,int StatusID)
    {
        // Extra filter text passed to the lookup as Query. It stays empty when no CompanyID is
        // given, and single quotes are stripped before the id is embedded.
        string cond = "";
        string evrotecCompnayId = "";
        string companytype = "";

        if (CompanyID != "")
        {
            cond = " AND CompanyId = '" + CompanyID.Replace("'","") + "'";
        }
        Hashtable htb = new Hashtable();
        htb.Add("Action", "GetcompanyDetails");
        htb.Add("Query", cond);
        DataSet getcompanyDetails = objMain.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, htb);


        // Product 2 when the name contains CORPORATE and 1 otherwise; type GALNELIO when it
        // contains DALSANEX and EVROTEC otherwise, both ignoring case. Example: "Dalsanex
        // Corporate" gives 2 and GALNELIO.
        int ProductId = ProductName.ToUpper().Contains("CORPORATE") ? 2 : 1;
        string companyType = ProductName.ToUpper().Contains("DALSANEX") ? "GALNELIO" : "EVROTEC";

        // The duplicate check needs ProductID, LicRegYear, NoofReturnAllow and NoofSubUser to be
        // filled in the first row. A half-filled record therefore falls through to Save or Update
        // instead of returning 5.
        if (getcompanyDetails != null && getcompanyDetails.Tables.Count > 0 && getcompanyDetails.Tables[0].Rows.Count > 0
            && !string.IsNullOrEmpty(getcompanyDetails.Tables[0].Rows[0]["ProductID"].ToString()) && !string.IsNullOrEmpty(getcompanyDetails.Tables[0].Rows[0]["LicRegYear"].ToString())
            && !string.IsNullOrEmpty(getcompanyDetails.Tables[0].Rows[0]["NoofReturnAllow"].ToString()) && !string.IsNullOrEmpty(getcompanyDetails.Tables[0].Rows[0]["NoofSubUser"].ToString())
            && companyType == getcompanyDetails.Tables[0].Rows[0]["CompanyType"].ToString().ToUpper() && CompanyID == getcompanyDetails.Tables[0].Rows[0]["CompanyID"].ToString()
            && ProductId == Convert.ToInt32(getcompanyDetails.Tables[0].Rows[0]["ProductID"]) && Year == getcompanyDetails.Tables[0].Rows[0]["LicRegYear"].ToString()
            && NumberOfReturn == Convert.ToInt32(getcompanyDetails.Tables[0].Rows[0]["NoofReturnAllow"]) && NumberOfSubUser == Convert.ToInt32(getcompanyDetails.Tables[0].Rows[0]["NoofSubUser"]))
        {
            return 5; //data not inserted because same data exists in table
        }

        if (getcompanyDetails != null)
        {
            // Only the first matching row is used. With no row, the company is unknown and 2 is
            // returned without saving.
            if (getcompanyDetails.Tables[0].Rows.Count > 0)
            {
                evrotecCompnayId = getcompanyDetails.Tables[0].Rows[0]["CompID"].ToString().ToUpper();
                companytype = getcompanyDetails.Tables[0].Rows[0]["CompanyType"].ToString().ToUpper();
                int prodID = ProductName.ToUpper().Contains("CORPORATE") ? 2 : 1;
                Hashtable htbRegistration = new Hashtable();
                htbRegistration.Clear();
                // An empty RegRecordId means no registration exists yet, so the procedure is told
                // to Save; otherwise it updates that record through nId.
                if (getcompanyDetails.Tables[0].Rows[0]["RegRecordId"].ToString() == "")
                    htbRegistration.Add("Action", "Save");
                else
                {
                    htbRegistration.Add("Action", "Update");
                    htbRegistration.Add("nId", getcompanyDetails.Tables[0].Rows[0]["RegRecordId"].ToString());
                }
                htbRegistration.Add("CompanyId", CompanyID);
                htbRegistration.Add("uCompID", evrotecCompnayId);
                htbRegistration.Add("sFinYear", Year);
                htbRegistration.Add("ProdectId", prodID);
                htbRegistration.Add("NoOfReturn", NumberOfReturn);
                htbRegistration.Add("NoofSubUsers", NumberOfSubUser);
                htbRegistration.Add("NameSalesPerson", NameOfSalesPerson);
                // The inserting user id is fixed at 1 for every call to this service.
                htbRegistration.Add("InsertUserId", 1);

                DataSet lstsave = objMain.GetDataSet("spRegistrationOnline", CommandType.StoredProcedure, htbRegistration);
                // The save or update counts as done only when the procedure returns at least one
                // row, and the follow-up writes run only in that case.
                if (lstsave.Tables[0].Rows.Count > 0)
                {
                    // An EVROTEC company that registers a DALSANEX product is switched to GALNELIO
                    // on its address row, matched by the company's CompID.
                    if (companytype.ToUpper() == "EVROTEC" && ProductName.ToUpper().Contains("DALSANEX"))
                    {
                        objMain.GetDataSet("Update tblCompanyAddress set CompanyType='GALNELIO' where uCompID='" + evrotecCompnayId.Replace("'", "''") + "'", CommandType.Text);
                    }
                    // Every successful registration logs the company id, the caller's status id
                    // and the year, with quotes doubled for the text command.
                    objMain.GetDataSet("insert into  tblregistrationonlinelogs(companyid,statusid,year) values('" + (CompanyID ?? "").Replace("'", "''") + "'," + StatusID + ",'" + (Year ?? "").Replace("'", "''") + "')", CommandType.Text);
                    return 1; //Insertion sucess   
                }
                else
                    return 0;
            }
            else
                return 2;
        }
        else
            return 2; //Connection not Established
    }
}
