using System;
using System.Linq;

namespace BLayer
{
    public class cls400100
    {
        DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();

        /// <summary>
        /// The company's form 400100 row for the year. An empty row is returned when none is saved, so
        /// its fields read as not filled.
        /// </summary>
        public DbLayer.tblSY400100 getRecord(Guid uCompID, int nClientId, string sFinYear)
        {
            return DCDC.ExecuteQuery<DbLayer.tblSY400100>("SELECT * FROM dbo.tblSY400100 WHERE uCompID = {0} AND nClientId = {1} AND sFinYear = {2}", uCompID, nClientId, sFinYear).FirstOrDefault() ?? new DbLayer.tblSY400100();
        }

        /// <summary>Saves the general information of a return of the 2011-14 taxonomy (form 400100).</summary>
        public void SaveGeneralInformation(ClsCpGeneralInformation cp)
        {
            clsFormRecord.Save("tblSY400100", cp);
        }

        /// <summary>Adds a product or service category record (form 400101); returns its nId (the footnotes' nPid).</summary>
        public int SaveGeneralInformation400101New(ClsCpGeneralInformation400101 cp)
        {
            return clsFormRecord.Insert("tblSY400101", cp);
        }
    }
}
