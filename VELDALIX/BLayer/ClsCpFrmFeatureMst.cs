/*
 * Plain property holder with no logic for a feature's id, full name, taxonomy and status.
 */
namespace BLayer
{
    public class ClsCpFrmFeatureMst
    {
        public int nFeaturesID { get; set; }

        public string sFeaturesFullName { get; set; }

        public int nTaxonomyID { get; set; }

        public int nStatus { get; set; }
    }
}
