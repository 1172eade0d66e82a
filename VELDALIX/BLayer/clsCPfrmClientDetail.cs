/*
 * Plain values for one client company row, copied to and from the database entity by
 * clsfrmClientDetail.
 */
namespace BLayer
{
    public class clsCPfrmClientDetail
    {
        public int nId { get; set; }

        public int nClientId { get; set; }

        public int nCountryCode { get; set; }

        public string sCinNumber { get; set; }

        public string sCompName { get; set; }

        public int nPId { get; set; }
    }
}
