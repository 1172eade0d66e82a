/*
 * Plain property holder with no logic, linking a company Guid to a taxonomy and plan with a
 * status.
 */
namespace BLayer
{
    public class ClsCpFrmAssignCompany
    {
        public int nId { get; set; }

        public int nTaxonomyID { get; set; }

        public int nPlanID { get; set; }

        public int nStatus { get; set; }

        public System.Guid uCompID { get; set; }
    }
}
