using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using DbLayer;

/// <summary>
/// Director master (tblDirectorMaster) of the client company and year, through one
/// DataClasses1DataContext so that a record read here can be changed and saved back.
/// </summary>
public class BLLDirectorMaster
{
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    clsDBOperation objMain = new clsDBOperation();

    public tblDirectorMaster SelectMaster(int nId)
    {
        return DCDC.tblDirectorMasters.SingleOrDefault(e => e.nId == nId);
    }

    /// <summary>The director picked in a form's director list (its value is the master nId).</summary>
    public tblDirectorMaster GetDirectorFromMemberShip(int nId)
    {
        return SelectMaster(nId);
    }

    public tblDirectorMaster DirectorMasterRecordId(string sDIN, int nClientId, string sFinYear)
    {
        return DCDC.tblDirectorMasters.FirstOrDefault(e => e.DIN == sDIN && e.nClientId == nClientId && e.sFinYear == sFinYear);
    }

    /// <summary>
    /// A new record (nId 0) is added; a record read here has its changes saved. The detail page
    /// passes its Action as it came in the query string (encoded), so the action text is not relied on.
    /// </summary>
    public void Save(tblDirectorMaster Director, string sAction)
    {
        if (Director.nId == 0)
        {
            DCDC.tblDirectorMasters.InsertOnSubmit(Director);
        }
        DCDC.SubmitChanges();
    }

    /// <summary>
    /// True when the DIN is already in the current client's master for the year, in a record
    /// other than the one the detail page is editing (its query string ID).
    /// </summary>
    public bool IsExistDIN(string sDIN, string sFinYear)
    {
        int nClientId = Convert.ToInt32(HttpContext.Current.Session["ClientId"]);
        string sId = HttpContext.Current.Request.QueryString["ID"];
        int nEditId = sId == null ? 0 : Convert.ToInt32(new Decode().QueryStringDecode(sId));
        return DCDC.tblDirectorMasters.Any(e => e.DIN == sDIN && e.nClientId == nClientId && e.sFinYear == sFinYear && e.nId != nEditId);
    }

    public bool CheckExist(string sDIN, string sFinYear)
    {
        return IsExistDIN(sDIN, sFinYear);
    }

    public void DeleteDirector(int nId)
    {
        tblDirectorMaster Director = SelectMaster(nId);
        if (Director != null)
        {
            DCDC.tblDirectorMasters.DeleteOnSubmit(Director);
            DCDC.SubmitChanges();
        }
    }

    public List<tblDirectorMaster> FillDirectorMaster(int nClientId, string sFinYear)
    {
        return DCDC.tblDirectorMasters.Where(e => e.nClientId == nClientId && e.sFinYear == sFinYear).OrderBy(e => e.DirectorFirstName).ToList();
    }

    /// <summary>
    /// Copies director nId (from another client or year) into the current client and year.
    /// Returns 1 when copied, 0 when that DIN is already there.
    /// </summary>
    public int ImportDir(string sId, string sSourceClientId, string sSourceFinYear)
    {
        tblDirectorMaster Source = SelectMaster(Convert.ToInt32(sId));
        string sFinYear = HttpContext.Current.Session["FinYear"].ToString();
        if (Source == null || IsExistDIN(Source.DIN, sFinYear))
        {
            return 0;
        }
        tblDirectorMaster Director = new tblDirectorMaster();
        Director.uCompID = new Guid(HttpContext.Current.Session["CompID"].ToString());
        Director.nClientId = Convert.ToInt32(HttpContext.Current.Session["ClientId"]);
        Director.sFinYear = sFinYear;
        Director.nUserId = Convert.ToInt32(HttpContext.Current.Session["UserID"]);
        Director.DIN = Source.DIN;
        Director.DirectorFirstName = Source.DirectorFirstName;
        Director.DirectorMiddleName = Source.DirectorMiddleName;
        Director.DirectorLastName = Source.DirectorLastName;
        Director.DOB = Source.DOB;
        Director.Qualification = Source.Qualification;
        Director.Designation = Source.Designation;
        Director.PAN = Source.PAN;
        Save(Director, "Insert");
        return 1;
    }

    /// <summary>The form 640000 row named by the query string RecordId.</summary>
    public IEnumerable<FillDirector> GetDirector640000()
    {
        System.Collections.Hashtable hst = new System.Collections.Hashtable();
        hst.Add("nId", Convert.ToInt32(HttpContext.Current.Request.QueryString["RecordId"]));
        DataTable dt = objMain.GetDataTable("SELECT nMasterId, DateOfSigningOfBalanceSheetByDirector FROM tblMCA640000_DetailsofDirectorsSigningBalanceSheet WHERE nId = @nId", CommandType.Text, hst);
        List<FillDirector> Rows = new List<FillDirector>();
        foreach (DataRow dr in dt.Rows)
        {
            FillDirector Fill = new FillDirector();
            Fill.nMasterId = Convert.ToInt32(dr["nMasterId"]);
            Fill.DateOfSigningBoardReport = dr["DateOfSigningOfBalanceSheetByDirector"] == DBNull.Value ? new DateTime(1900, 1, 1) : Convert.ToDateTime(dr["DateOfSigningOfBalanceSheetByDirector"]);
            Rows.Add(Fill);
        }
        return Rows;
    }
}
