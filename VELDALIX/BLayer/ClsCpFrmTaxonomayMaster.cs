/*
 * Plain property holder with no logic for a taxonomy's id, short and full names, and status.
 */
namespace BLayer
{
    public class ClsCpFrmTaxonomayMaster
    {
        public int nTaxonomyID { get; set; }

        public string sTaxonomyShortName { get; set; }

        public string sTaxonomyFullName { get; set; }

        public int nStatus { get; set; }
    }
}
