/*
 * Carries a new company's id, name and address parts as strings, with city, state and country held
 * as short numeric ids.
 */
namespace BLayer
{
    public class clsCPfrmNewCompany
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
    }
}
