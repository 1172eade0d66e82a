/*
 * Property holder with no logic. The first five properties place the record by company, client,
 * year, consolidation and inserting user, and the rest carry the report's values.
 */
namespace BLayer
{
    /// <summary>General information of a return (form 610000 of the 2011 taxonomy, 400100 of 2011-14) as an XBRL import reads it; a value not set stays null.</summary>
    public class ClsCpGeneralInformation
    {
        public System.Guid uCompID { get; set; }
        /// <summary>
        /// The int keys are not nullable, so one that is not set reads 0, not null.
        /// </summary>
        public int nClientId { get; set; }
        public string sFinYear { get; set; }
        public int nIsConsolidate { get; set; }
        public int uInsertBy { get; set; }
        public string NameOfCompany { get; set; }
        public string CorporateIdentityNumber { get; set; }
        public string PermanentAccountNumberOfEntity { get; set; }
        public string AddressOfRegisteredOfficeOfCompany { get; set; }
        public string TypeOfIndustry { get; set; }
        public string PeriodCoveredByFinancialStatements { get; set; }
        /// <summary>
        /// The dates are nullable, so a missing date stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime? DateOfBoardMeetingWhenFinalAccountsWereApproved { get; set; }
        public System.DateTime? DateOfStartOfReportingPeriod { get; set; }
        public System.DateTime? DateOfEndOfReportingPeriod { get; set; }
        public string ContentOfReport { get; set; }
        public string DescriptionOfPresentationCurrency { get; set; }
        public string LevelOfRoundingUsedInFinancialStatements { get; set; }
        public string TypeOfBalanceSheet { get; set; }
        public string TypeOfIncomeStatement { get; set; }
        public string TypeOfCashFlowStatement { get; set; }
        public string SRNOfForm66 { get; set; }
        public System.DateTime? DateFromWhichRegisterOfMembersRemainedClosed { get; set; }
        public System.DateTime? DateTillWhichRegisterOfMembersRemainedClosed { get; set; }
        public string Descriptionofprincipalproductorservicescategory { get; set; }
        /// <summary>
        /// The total count is kept as text, so it is not checked or converted as a number here.
        /// </summary>
        public string Totalnumberofproductorservicecategory { get; set; }
    }
}
