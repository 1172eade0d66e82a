using System;
using System.Collections;
using System.Data;

/// <summary>
/// Helpers of the SY (C&amp;I) taxonomy data-entry pages.
/// </summary>
public class clsSYeGalveVia
{
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// True when the form has elements that take a previous-year value (ApplyYear 'b' both years,
    /// or 'p' previous year) in the SY form details of either taxonomy.
    /// </summary>
    public bool BothYearApply(string sFormNumber)
    {
        Hashtable hst = new Hashtable();
        hst.Add("FormNameID", sFormNumber);
        object count = objMain.ExecuteScalar("SELECT COUNT(*) FROM (SELECT FormNameID, ApplyYear FROM tblSYFormDetail UNION ALL "
            + "SELECT FormNameID, ApplyYear FROM tblSYFormDetail1415) d WHERE FormNameID = @FormNameID AND ApplyYear IN ('b', 'p')", CommandType.Text, hst);
        return Convert.ToInt32(count) > 0;
    }
}
