/*
 * Reads and writes client company detail rows through one LINQ to SQL context that is created with
 * the object and used by every method. Insert and update first run a duplicate check on client,
 * company name, CIN number and country. If that passes, they copy the plain values onto an entity
 * with getPropClientDetail and call SubmitChanges. Outcomes come back as status strings, and only
 * UpdateClientDetail turns an exception into its returned message.
 */
namespace BLayer
{
    using System;
    using System.Linq;

    public class clsfrmClientDetail
    {
        /// <summary>
        /// Every query and SubmitChanges goes through this one context, so an entity fetched here
        /// stays tracked and later property changes on it are written by the next SubmitChanges.
        /// </summary>
        private DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();

        public string DeleteClientDetail(int nClientDetailId)
        {
            // Lookup by primary key; DeleteOnSubmit only marks the row, and SubmitChanges then
            // issues the delete.
            DbLayer.tblClientDetail detail = (from e in this.DCDC.tblClientDetails
                                              where e.nId == Convert.ToInt32(nClientDetailId)
                                              select e).SingleOrDefault<DbLayer.tblClientDetail>();
            this.DCDC.tblClientDetails.DeleteOnSubmit(detail);
            this.DCDC.SubmitChanges();
            return "Delete";
        }

        public object GetCompanyDetailList(int ClientId)
        {
            // This is an inner join, so a detail row whose nCountryCode has no matching nCountryId
            // is left out. The query is returned unexecuted and runs against the shared context
            // when the caller enumerates it.
            var query = from tbl in this.DCDC.tblClientDetails
                        join tbl1 in this.DCDC.tblTxCountryMasters on tbl.nCountryCode equals tbl1.nCountryId
                        where tbl.nClientId == ClientId
                        select new { tbl.nId, tbl.nClientId, tbl.sCompName, tbl.sCinNumber, tbl.nCountryCode, tbl1.sCountryName, tbl.nPId };
            return query;
        }

        public bool IsExist(int nClientId, string sCompanyName, string sCINNumber, int nCountryCode)
        {
            // Matches only when all four values are equal; a row that differs in any one field,
            // such as the country, does not count as existing.
            var query = from e in this.DCDC.tblClientDetails
                        where (e.nClientId == nClientId) && (e.sCompName == sCompanyName) && (e.sCinNumber == sCINNumber) && (e.nCountryCode == nCountryCode)
                        select e into tbl
                        select tbl;
            return (query.Count<DbLayer.tblClientDetail>() > 0);
        }

        public bool IsExistUpdate(int nClientId, string sCompanyName, string sCINNumber, int nCountryCode, int nClientDetailId)
        {
            // Excluding the row's own nId means re-saving row 7 with its unchanged values finds no
            // other match and is not reported as a duplicate.
            var query = from e in this.DCDC.tblClientDetails
                        where (((e.nClientId == nClientId) && (e.sCompName == sCompanyName) && (e.sCinNumber == sCINNumber) && (e.nCountryCode == nCountryCode)) && (e.nId != nClientDetailId))
                        select e into tbl
                        select tbl;
            return (query.Count<DbLayer.tblClientDetail>() > 0);
        }

        public string InsertClientDetail(clsCPfrmClientDetail CPCD)
        {
            if (!this.IsExist(CPCD.nClientId, CPCD.sCompName, CPCD.sCinNumber, CPCD.nCountryCode))
            {
                DbLayer.tblClientDetail entity = this.getPropClientDetail(CPCD, new DbLayer.tblClientDetail());
                this.DCDC.tblClientDetails.InsertOnSubmit(entity);
                this.DCDC.SubmitChanges();
                return "Save";
            }
            return "Already exist!";
        }

        /// <summary>
        /// Copies every field except nId onto the given entity, so an updated row keeps its key;
        /// the same entity instance is returned.
        /// </summary>
        public DbLayer.tblClientDetail getPropClientDetail(clsCPfrmClientDetail clsCD, DbLayer.tblClientDetail tbCD)
        {
            tbCD.nClientId = clsCD.nClientId;
            tbCD.sCompName = clsCD.sCompName;
            tbCD.sCinNumber = clsCD.sCinNumber;
            tbCD.nCountryCode = clsCD.nCountryCode;
            tbCD.nPId = clsCD.nPId;
            return tbCD;
        }

        public clsCPfrmClientDetail setPropClientDetail(DbLayer.tblClientDetail tbCD)
        {
            clsCPfrmClientDetail ecpfrmClientDetail = new clsCPfrmClientDetail();
            ecpfrmClientDetail.nClientId = tbCD.nClientId;
            ecpfrmClientDetail.sCompName = tbCD.sCompName;
            // Both values pass through a 16-bit conversion, so numbers outside -32768 to 32767
            // throw OverflowException.
            ecpfrmClientDetail.nCountryCode = Convert.ToInt16(tbCD.nCountryCode);
            ecpfrmClientDetail.sCinNumber = tbCD.sCinNumber;
            ecpfrmClientDetail.nPId = Convert.ToInt16(tbCD.nPId);
            return ecpfrmClientDetail;
        }

        public string UpdateClientDetail(int nClientDetailId, clsCPfrmClientDetail CPCD)
        {
            string result;
            try
            {
                // If no row has this id, clientDetail is null, getPropClientDetail throws, and the
                // catch returns that exception's message instead of a status.
                DbLayer.tblClientDetail clientDetail = (from e in this.DCDC.tblClientDetails
                                                 where e.nId == nClientDetailId
                                                 select e).SingleOrDefault<DbLayer.tblClientDetail>();
                if (this.IsExistUpdate(CPCD.nClientId, CPCD.sCompName, CPCD.sCinNumber, CPCD.nCountryCode, nClientDetailId))
                {
                    return "Already exist!";
                }
                // The entity is tracked by the shared context, so setting its properties is enough
                // for SubmitChanges to write the update.
                clientDetail = this.getPropClientDetail(CPCD, clientDetail);
                this.DCDC.SubmitChanges();
                result = "Update";
            }
            catch (Exception exception)
            {
                result = exception.Message;
            }
            return result;
        }
    }
}
