// Stand-in for the maker's CD-key web service proxy CDKey.CDKWebService (a web reference), whose service
// cannot be reached. It knows no CD key and issues none.
namespace CDKey
{
    public class CDKWebService
    {
        // The service's answer for a firm it has no CD-key record of.
        public string CheckForXbrl(string firmId) { return "false*null*null*false"; }

        // No key is generated: the answer is an error text, not a key (keys start with "KDK").
        public string GenerateKey(string cdKey, string systemId, string companyName, string userName, string field5, string field6,
            long mobile, string email, long stdCode, long phone, string area, string address, long cityId, string ipAddress)
        {
            return "Registration refused: the CD-key service is not available.";
        }
    }
}
