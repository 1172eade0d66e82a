/*
 * Plain property holder with no logic, tying a feature to a plan by id, name and value.
 */
namespace BLayer
{
    public class ClsCpFrmAssignFeature
    {
        public int nId { get; set; }

        public int nFeaturesID { get; set; }

        public int nPlanID { get; set; }

        public string sPlanName { get; set; }

        public string sPlanValue { get; set; }
    }
}
