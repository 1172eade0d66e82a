/*
 * Plain property holder with no logic for a plan's id, full name, taxonomy and status.
 */
namespace BLayer
{
    public class ClsCpFrmPlanMst
    {
        public int nPlanID { get; set; }

        public string sPlanFullName { get; set; }

        public int nTaxonomyID { get; set; }

        public int nStatus { get; set; }
    }
}
