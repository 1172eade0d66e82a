/*
 * Runs create, read, update and delete operations for taxonomies, their features, their plans, the
 * feature-to-plan assignments and the plan-to-company assignments through one LINQ to SQL data
 * context held per instance. Form objects are mapped to and from table rows by clsProFunObj in
 * each direction. Inserts and updates submit at once and return a fixed message. All deletes go
 * through DeleteRow, which turns a missing row or a constraint conflict into a message. List
 * queries return deferred queries that run against the same context only when enumerated.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace BLayer
{
    /// <summary>
    /// One instance holds one context for its whole life, so rows read by one call stay tracked and
    /// pending changes left by one call are sent by the next SubmitChanges.
    /// </summary>
    public class clsFrmTaxonomyMaster
    {
        /// <summary>
        /// Shared by every method here, so no method opens its own connection or change set.
        /// </summary>
        DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
        /// <summary>
        /// Copies form values onto table rows (SetProp...) and table rows back into form objects
        /// (GetProp...).
        /// </summary>
        clsPropertiesFunction clsProFunObj = new clsPropertiesFunction();

        /// <summary>
        /// The form values are mapped onto a new row, which is queued for insertion and written by
        /// SubmitChanges. A database error is not caught and reaches the caller.
        /// </summary>
        public string InsertTaxonomy(ClsCpFrmTaxonomayMaster CPTM)
        {
            DCDC.tblTaxonomyMasters.InsertOnSubmit(clsProFunObj.SetPropTaxonomyMst(CPTM, new DbLayer.tblTaxonomyMaster()));
            DCDC.SubmitChanges();
            return "Save Successfully";
        }
        /// <summary>
        /// Same insert steps as InsertTaxonomy, applied to the feature table.
        /// </summary>
        public string InsertTaxonomyFeature(ClsCpFrmFeatureMst CPTM)
        {
            DCDC.tblTaxonomyFeatureMasters.InsertOnSubmit(clsProFunObj.SetPropTaxonomyFeature(CPTM, new DbLayer.tblTaxonomyFeatureMaster()));
            DCDC.SubmitChanges();
            return "Save Successfully";
        }
        /// <summary>
        /// Same insert steps as InsertTaxonomy, applied to the plan table.
        /// </summary>
        public string InsertTaxonomyPlan(ClsCpFrmPlanMst CPTM)
        {
            DCDC.tblTaxonomyPlanMasters.InsertOnSubmit(clsProFunObj.SetPropTaxonomyPlan(CPTM, new DbLayer.tblTaxonomyPlanMaster()));
            DCDC.SubmitChanges();
            return "Save Successfully";
        }
        /// <summary>
        /// Inserts one row linking a feature to a plan.
        /// </summary>
        public string InsertTaxonomyAssignFeature(ClsCpFrmAssignFeature CPTM)
        {
            DCDC.tblTaxonomyPlanDetailMasters.InsertOnSubmit(clsProFunObj.SetPropTaxonomyAssignFeature(CPTM, new DbLayer.tblTaxonomyPlanDetailMaster()));
            DCDC.SubmitChanges();
            return "Save Successfully";
        }
        /// <summary>
        /// Inserts one row linking a plan to a company.
        /// </summary>
        public string InsertTaxonomyAssignCompany(ClsCpFrmAssignCompany CPTM)
        {
            DCDC.tblTaxonomyPlantoCompanies.InsertOnSubmit(clsProFunObj.SetPropTaxonomyAssignComany(CPTM, new DbLayer.tblTaxonomyPlantoCompany()));
            DCDC.SubmitChanges();
            return "Save Successfully";
        }

        /// <summary>
        /// The row is loaded into DCDC and the form values are written onto it, so SubmitChanges
        /// sends an UPDATE for the changed columns only.
        /// </summary>
        public string UpdateTaxonomy(int nTaxonomyID, ClsCpFrmTaxonomayMaster CPTM)
        {
            // SingleOrDefault gives null when no row has this id and throws if more than one does.
            // No null check follows, so a null row goes to the mapper as is.
            DbLayer.tblTaxonomyMaster CO = (from e in DCDC.tblTaxonomyMasters
                                            where e.nTaxonomyID == nTaxonomyID
                                            select e).SingleOrDefault();
            CO = clsProFunObj.SetPropTaxonomyMst(CPTM, CO);
            DCDC.SubmitChanges();
            return "Information Update Successfully";
        }

        /// <summary>
        /// Same load, map and submit steps as UpdateTaxonomy, applied to a feature row looked up by
        /// nFeaturesID.
        /// </summary>
        public string UpdateTaxonomyFeature(int nFeatureID, ClsCpFrmFeatureMst CPTM)
        {
            DbLayer.tblTaxonomyFeatureMaster CO = (from e in DCDC.tblTaxonomyFeatureMasters
                                                   where e.nFeaturesID == nFeatureID
                                                   select e).SingleOrDefault();
            CO = clsProFunObj.SetPropTaxonomyFeature(CPTM, CO);
            DCDC.SubmitChanges();
            return "Information Update Successfully";
        }

        /// <summary>
        /// Same load, map and submit steps, applied to a plan row looked up by nPlanID.
        /// </summary>
        public string UpdateTaxonomyPlan(int nPlanID, ClsCpFrmPlanMst CPTM)
        {
            DbLayer.tblTaxonomyPlanMaster CO = (from e in DCDC.tblTaxonomyPlanMasters
                                                where e.nPlanID == nPlanID
                                                select e).SingleOrDefault();
            CO = clsProFunObj.SetPropTaxonomyPlan(CPTM, CO);
            DCDC.SubmitChanges();
            return "Information Update Successfully";
        }

        /// <summary>
        /// Same steps, applied to a feature-to-plan row looked up by nId.
        /// </summary>
        public string UpdateTaxonomyAssignFeature(int nId, ClsCpFrmAssignFeature CPTM)
        {
            DbLayer.tblTaxonomyPlanDetailMaster CO = (from e in DCDC.tblTaxonomyPlanDetailMasters
                                                      where e.nId == nId
                                                      select e).SingleOrDefault();
            CO = clsProFunObj.SetPropTaxonomyAssignFeature(CPTM, CO);
            DCDC.SubmitChanges();
            return "Information Update Successfully";
        }
        /// <summary>
        /// Same steps, applied to a plan-to-company row looked up by nId.
        /// </summary>
        public string UpdateTaxonomyAssignCompany(int nId, ClsCpFrmAssignCompany CPTM)
        {
            DbLayer.tblTaxonomyPlantoCompany CO = (from e in DCDC.tblTaxonomyPlantoCompanies
                                                   where e.nId == nId
                                                   select e).SingleOrDefault();
            CO = clsProFunObj.SetPropTaxonomyAssignComany(CPTM, CO);
            DCDC.SubmitChanges();
            return "Information Update Successfully";
        }

        /// <summary>
        /// Looks up the row by id and leaves the not-found case and the delete itself to DeleteRow.
        /// </summary>
        public string DeleteTaxonomy(int nTaxonomyID, ClsCpFrmTaxonomayMaster CPTM)
        {
            var TM = (from e in DCDC.tblTaxonomyMasters
                      where e.nTaxonomyID == Convert.ToInt32(nTaxonomyID)
                      select e).SingleOrDefault();
            return DeleteRow(DCDC.tblTaxonomyMasters, TM);
        }
        public string DeleteTaxonomyFeature(int nFeaturesID, ClsCpFrmFeatureMst CPTM)
        {
            var TM = (from e in DCDC.tblTaxonomyFeatureMasters
                      where e.nFeaturesID == Convert.ToInt32(nFeaturesID)
                      select e).SingleOrDefault();
            return DeleteRow(DCDC.tblTaxonomyFeatureMasters, TM);
        }
        public string DeleteTaxonomyPlan(int nPlanID, ClsCpFrmPlanMst CPTM)
        {
            var TM = (from e in DCDC.tblTaxonomyPlanMasters
                      where e.nPlanID == Convert.ToInt32(nPlanID)
                      select e).SingleOrDefault();
            return DeleteRow(DCDC.tblTaxonomyPlanMasters, TM);
        }
        public string DeleteTaxonomyAssignFeature(int nId, ClsCpFrmAssignFeature CPTM)
        {
            var TM = (from e in DCDC.tblTaxonomyPlanDetailMasters
                      where e.nId == Convert.ToInt32(nId)
                      select e).SingleOrDefault();
            return DeleteRow(DCDC.tblTaxonomyPlanDetailMasters, TM);
        }
        public string DeleteTaxonomyAssignCompany(int nId, ClsCpFrmAssignCompany CPTM)
        {
            var TM = (from e in DCDC.tblTaxonomyPlantoCompanies
                      where e.nId == Convert.ToInt32(nId)
                      select e).SingleOrDefault();
            return DeleteRow(DCDC.tblTaxonomyPlantoCompanies, TM);
        }
        /// <summary>
        /// TM is deleted from table. A null TM (no row matched the id) gives a not-found result.
        /// </summary>
        private string DeleteRow<T>(System.Data.Linq.Table<T> table, T TM) where T : class
        {
            // A null row is reported without touching DCDC, so nothing is queued.
            if (TM == null)
                return "Record not found.";
            try
            {
                table.DeleteOnSubmit(TM);
                // On failure the delete stays queued in DCDC's change set. Without the undo in the
                // catch, every later SubmitChanges on this instance would try it again.
                DCDC.SubmitChanges();
            }
            catch (Exception ex)
            {
                // The pending delete is taken back out of DCDC. Only a constraint conflict is
                // reported to the caller as "in use elsewhere"; any other failure is rethrown.
                table.InsertOnSubmit(TM);
                SqlException sqlEx = ex as SqlException;
                // SQL Server error 547 is a constraint violation, such as a foreign key still
                // referenced by another table's row.
                if (sqlEx == null || sqlEx.Number != 547)
                    throw;
                return "Can not delete, because its use in other relation.";
            }
            return "Information Delete Successfully";
        }


        /// <summary>
        /// The lookup result goes straight to the mapper. When no row matches, it gets null.
        /// </summary>
        public ClsCpFrmTaxonomayMaster GetTaxonomyByID(int nTaxonomyID)
        {
            return clsProFunObj.GetPropTaxonomyMst((from e in DCDC.tblTaxonomyMasters
                                                    where e.nTaxonomyID == nTaxonomyID
                                                    select e).SingleOrDefault());
        }

        public ClsCpFrmFeatureMst GetTaxonomyFeatureByID(int nFeaturesID)
        {
            return clsProFunObj.GetPropTaxonomyFeature((from e in DCDC.tblTaxonomyFeatureMasters
                                                        where e.nFeaturesID == nFeaturesID
                                                        select e).SingleOrDefault());
        }

        public ClsCpFrmPlanMst GetTaxonomyPlanByID(int nPlanID)
        {
            return clsProFunObj.GetPropTaxonomyPlan((from e in DCDC.tblTaxonomyPlanMasters
                                                     where e.nPlanID == nPlanID
                                                     select e).SingleOrDefault());
        }

        public ClsCpFrmAssignFeature GetTaxonomyAssignFeatureByID(int nId)
        {
            return clsProFunObj.GetPropTaxonomyAssignFeature((from e in DCDC.tblTaxonomyPlanDetailMasters
                                                              where e.nId == nId
                                                              select e).SingleOrDefault());
        }

        public ClsCpFrmAssignCompany GetTaxonomyAssignCompanyByID(int nId)
        {
            return clsProFunObj.GetPropTaxonomyAssignCompany((from e in DCDC.tblTaxonomyPlantoCompanies
                                                              where e.nId == nId
                                                              select e).SingleOrDefault());
        }
        /// <summary>
        /// Finds the plan assignment of one company by its uCompID. SingleOrDefault throws if the
        /// company has more than one assignment row.
        /// </summary>
        public ClsCpFrmAssignCompany GetTaxonomyAssignCompanyByCompanyID(Guid CompanyID)
        {
            return clsProFunObj.GetPropTaxonomyAssignCompany((from e in DCDC.tblTaxonomyPlantoCompanies
                                                              where e.uCompID == CompanyID
                                                              select e).SingleOrDefault());
        }
        /// <summary>
        /// Leaves out the row whose id is nID. Called with the id of a record being edited, it
        /// returns another row for the same company, if one exists. For example, with rows 3 and 7
        /// for one company and nID 3, it returns row 7.
        /// </summary>
        public ClsCpFrmAssignCompany GetTaxonomyAssignCompanyByCompanyID(Guid CompanyID, int nID)
        {
            return clsProFunObj.GetPropTaxonomyAssignCompany((from e in DCDC.tblTaxonomyPlantoCompanies
                                                              where e.uCompID == CompanyID && e.nId != nID
                                                              select e).SingleOrDefault());
        }


        /// <summary>
        /// Returns an unexecuted query of an anonymous type typed as object. The SQL runs when the
        /// caller enumerates it, for example through data binding, and it needs DCDC still usable
        /// at that time.
        /// </summary>
        public object GetTaxonomy()
        {
            return from Taxonomy in DCDC.tblTaxonomyMasters
                   select new
                   {
                       Taxonomy.nTaxonomyID,
                       Taxonomy.sTaxonomyShortName,
                       Taxonomy.sTaxonomyFullName
                   };
        }

        /// <summary>
        /// Lists id and full name of the features that belong to one taxonomy. An unknown id gives
        /// an empty result, not an error.
        /// </summary>
        public object GetTaxonomyFeature(int nTaxonomyID)
        {
            return from Taxonomy in DCDC.tblTaxonomyFeatureMasters
                   where Taxonomy.nTaxonomyID == nTaxonomyID
                   select new
                   {
                       Taxonomy.nFeaturesID,
                       Taxonomy.sFeaturesFullName
                   };
        }
        /// <summary>
        /// Lists id and full name of the plans that belong to one taxonomy, deferred in the same
        /// way as GetTaxonomy.
        /// </summary>
        public object GetTaxonomyPlan(int nTaxonomyID)
        {
            return from Taxonomy in DCDC.tblTaxonomyPlanMasters
                   where Taxonomy.nTaxonomyID == nTaxonomyID
                   select new
                   {
                       Taxonomy.nPlanID,
                       Taxonomy.sPlanFullName
                   };
        }
    }
}
