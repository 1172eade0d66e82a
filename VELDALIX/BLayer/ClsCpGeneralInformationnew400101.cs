/*
 * Holds one category's values as plain settable properties, with no checks of its own; the ITC
 * codes and the descriptions are kept as strings.
 */
namespace BLayer
{
    /// <summary>A product or service category of the return (form 400101 of the 2014-15 taxonomy) as an XBRL import reads it.</summary>
    public class ClsCpGeneralInformationnew400101
    {
        public System.Guid uCompID { get; set; }
        public int nClientId { get; set; }
        public string sFinYear { get; set; }
        public int nIsConsolidate { get; set; }
        public int uInsertBy { get; set; }
        public string ProductOrServiceCategoryITC4DigitCode { get; set; }
        public string DescriptionOfProductOrServiceCategory { get; set; }
        /// <summary>
        /// Null means no turnover was read for the category, which differs from a turnover of zero;
        /// both quantity and the other turnover follow the same rule.
        /// </summary>
        public decimal? TurnoverOfProductOrServiceCategory { get; set; }
        public string HighestTurnoverContributingProductOrServiceITC8DigitCode { get; set; }
        public string DescriptionOfProductOrService { get; set; }
        public string UnitOfMeasurementOfHighestContributingProductOrService { get; set; }
        public decimal? TurnoverOfHighestContributingProductOrService { get; set; }
        public decimal? QuantityOfHighestContributingProductOrServiceInUom { get; set; }
    }
}
