/*
 * Carries every value of a sign-up in one object: the company and its address as in
 * clsCPfrmNewCompany, phone, mobile and mail, and the first user's login as in clsCPfrmNewUser.
 * Unlike clsCPfrmNewUser, the user type is a string here, as is the company type, while Title is a
 * short.
 */
namespace BLayer
{
    public class clsCPfrmSignUp
    {
        public string sCompanyId { get; set; }

        public string sCompanyName { get; set; }

        public string sBuildingNo { get; set; }

        public string sBuildingName { get; set; }

        public string sOfficeNo { get; set; }

        public string sArea { get; set; }

        public string sPIN { get; set; }

        public short nCityID { get; set; }

        public short nStateID { get; set; }

        public short nCountryID { get; set; }

        public string CountryCode { get; set; }

        public string STDCode { get; set; }

        public string sPhone { get; set; }

        public string sMobile { get; set; }

        public string sEmail { get; set; }

        public short Title { get; set; }

        public string sUserFirstName { get; set; }

        public string sUserLastName { get; set; }

        public string sLoginId { get; set; }

        public string sPassword { get; set; }

        public short nScrQestionId { get; set; }

        public string sScrAnswer { get; set; }

        public string UserType { get; set; }

        public string CompanyType { get; set; }

        public string FID { get; set; }

        public string MID { get; set; }
    }
}
