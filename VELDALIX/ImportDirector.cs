/*
 * Looks up the director records for the client in the query string and the user in session,
 * returning each one's id, DIN and joined full name.
 */
using System;
using System.Linq;
using System.Web;
using DbLayer;
public class ImportDirector
{
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    public object FillDirectorMaster()
    {
        var DirectorList = from C in DCDC.tblDirectorMasters
                           where C.nClientId == Convert.ToInt32(HttpContext.Current.Request.QueryString["ClientId"]) && C.nUserId == Convert.ToInt32(HttpContext.Current.Session["UserId"])
                           select new { C.nId , C.DIN , Name = C.DirectorFirstName + " " + (C.DirectorMiddleName == null ? " " : C.DirectorMiddleName) + " " + C.DirectorLastName };
        // The query is returned unrun, so the database is read only when the result is enumerated.
        return DirectorList;
    }        
   
}
