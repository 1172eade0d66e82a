/*
 * Property holder with no logic. It repeats every property of ClsCpGeneralInformation and adds
 * registration, listing, registrar, cloud or electronic books, and server location fields. It does
 * not derive from that class, so a copy between the two must go field by field.
 */
namespace BLayer
{
    /// <summary>General information of a return of the 2014-15 taxonomy (form 400100) as an XBRL import reads it; a value not set stays null.</summary>
    public class ClsCpGeneralInformation1415
    {
        public System.Guid uCompID { get; set; }
        /// <summary>
        /// nClientId, nIsConsolidate and uInsertBy are plain ints, so a value that is not set reads
        /// 0.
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
        /// These dates are nullable, so a date that was not read stays null.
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
        public string Totalnumberofproductorservicecategory { get; set; }
        /// <summary>
        /// From here on, the properties have no match in ClsCpGeneralInformation.
        /// </summary>
        public System.DateTime? RegistrationDate { get; set; }
        public string CategoryOrSubcategoryOfCompany { get; set; }
        /// <summary>
        /// Yes or no answers are held as text, as read, and not as bool.
        /// </summary>
        public string WhetherCompanyIsListedCompany { get; set; }
        public string DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced { get; set; }
        public string NameOfRegistrarAndTransferAgent { get; set; }
        public string AddressAndContactDetailsOfRegistrarAndTransferAgent { get; set; }
        public string WhetherBooksOfAccountAndOtherBooksAndPapersAreMaintainedOnCloud { get; set; }
        public string WhetherCompanyIsMaintainingBooksOfAccountAndOtherRelevantBooksAndPapersInElectronicForm { get; set; }
        public string CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        public string NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        public string NameOfStateUnionTerritoryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        /// <summary>
        /// The pin code is text, so any leading zeros are kept.
        /// </summary>
        public string PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        public string NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        public string ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        public string NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        /// <summary>
        /// Phone and address details are free text here, with no format checked.
        /// </summary>
        public string PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData { get; set; }
        public string NameOfTheServiceProvider { get; set; }
        public string InternetProtocolAddressOfServiceProvider { get; set; }
        public string LocationOfTheServiceProvider { get; set; }
        public string AddressAsProvidedByTheServiceProvider { get; set; }
    }
}
