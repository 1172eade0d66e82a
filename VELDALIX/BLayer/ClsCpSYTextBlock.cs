/*
 * Carries one text block value keyed by company, client, year, consolidation flag, form and
 * numeric tag id, which SaveSYTextBlock passes on field by field.
 */
namespace BLayer
{
    public class ClsCpSYTextBlock
    {
        public System.Guid uCompID { get; set; }

        public short nClientId { get; set; }

        public string sFinYear { get; set; }

        public string FormID { get; set; }

        public short uInsertBy { get; set; }

        public short nIsConsolidate { get; set; }

        public int TagID { get; set; }

        public string TagValue { get; set; }
    }
}
