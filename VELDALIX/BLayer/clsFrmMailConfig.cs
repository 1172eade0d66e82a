/*
 * Adds, edits, lists, reads and deletes mail configuration rows through one LINQ to SQL data
 * context that lives as long as this object. Writes map a clsCpFrmMailConfig onto a tblMailConfig
 * entity through clsPropertiesFunction, then call SubmitChanges to persist them.
 */
using System;
using System.Linq;
using DbLayer;

namespace BLayer
{
    public class clsFrmMailConfig
    {
        DbLayer.DataClasses1DataContext DCDC = new DataClasses1DataContext();
        clsPropertiesFunction clsProFunObj = new clsPropertiesFunction();

        public string InsertMailConfig(clsCpFrmMailConfig CPCM)
        {

            DCDC.tblMailConfigs.InsertOnSubmit(clsProFunObj.getPropMailConfig(CPCM, new tblMailConfig()));
            DCDC.SubmitChanges();

            return "Save Successfully";

        }

        public string UpdateMailConfig(int nid,clsCpFrmMailConfig CPCM)
        {
            // SingleOrDefault throws if more than one row shares this nId.
            DbLayer.tblMailConfig DBB = (from e in DCDC.tblMailConfigs
                                         where e.nId == nid
                                         select e).SingleOrDefault();

            // Changes are saved only if they land on the entity this context is tracking.
            DBB = clsProFunObj.getPropMailConfig(CPCM, DBB);
                DCDC.SubmitChanges(); 

            return "Information Update Successfully";

        }

        public object GetMailConfigbyCompany(Guid CompanyId)
        {
            return from C in DCDC.tblMailConfigs where C.uCompID == CompanyId  select new { C.nId, C.sDispalyName, C.sEmailAddress, C.sUserName, C.uCompID,DisplayNameEmailid = C.sDispalyName + " [" + C.sEmailAddress + " ]" };

        }

        public clsCpFrmMailConfig GetmailConfigByNid(int nID)
        {
            return clsProFunObj.getPropMailConfig((from e in DCDC.tblMailConfigs where e.nId == nID select e).SingleOrDefault());
        }

        public void Delete(int nID)
        {
            DbLayer.tblMailConfig DBB = (from e in DCDC.tblMailConfigs
                                         where e.nId == Convert.ToInt32(nID)
                                         select e).SingleOrDefault();
            DCDC.tblMailConfigs.DeleteOnSubmit(DBB);
            DCDC.SubmitChanges();
        }


    }

}
