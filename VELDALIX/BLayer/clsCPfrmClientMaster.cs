/*
 * Carries one client master record. clsFrmClientMaster fills it from a row in
 * GetClientListByClientId, where null columns become 0, an empty string or DateTime.MinValue, and
 * its getParam sends the fields to spClientMaster; dInsertDate is read there but getParam does not
 * send it.
 */
namespace BLayer
{
    public class clsCPfrmClientMaster
    {
        public System.Guid uCompID { get; set; }

        public string sClientCode { get; set; }

        public string sCIN { get; set; }

        public string sCompanyName { get; set; }

        public string sAddress1 { get; set; }

        public string sAddress2 { get; set; }

        public short nCountryId { get; set; }

        public short nStateId { get; set; }

        public string sCityName { get; set; }

        public short nDistrictId { get; set; }

        public string sPinCode { get; set; }

        public string sEmailId { get; set; }

        public string sPermanentAccountNo { get; set; }

        public int nTaxonomyId { get; set; }

        public int nCompanyType { get; set; }

        public int uInsertBy { get; set; }

        public System.DateTime dInsertDate { get; set; }

        public int nStatus { get; set; }

        public short nTypeofCompany { get; set; }

        public short nHavingShareCapital { get; set; }

        public short nClassofCompany { get; set; }

        public System.DateTime dDateofIncorporation { get; set; }

        public int nPropercase { get; set; }
    }
}
