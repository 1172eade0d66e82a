// Stand-in for the maker's online SaaS registration web service proxy IMSDalsanexIntegrationWebService
// (web references IMSSaasIntegrationService and com.eldato.www), whose service cannot be reached. It
// registers nothing: every registration call answers 0 (not registered) and no user is known.
namespace IMSSaasIntegrationService
{
    public class IMSDalsanexIntegrationWebService
    {
        public int CreateNewCompany(string companyName, string address, string area, string cityId, string pin, string stdCode, string phone,
            string email, string mobile, string firstName, string middleName, string lastName, string password, string companyId)
        {
            return 0;
        }

        public int UpdateEmailIdandMobileNoForMultipleCompany(long companyUserId, string email, string mobile, string password, long personId, string companyId)
        {
            return 0;
        }

        public int RegisterProduct(string companyId) { return 0; }

        // The service's XML answer with no user in it.
        public string GetUserDetails(string email, string mobile) { return "<NewDataSet />"; }
    }
}

namespace com.eldato.www
{
    public class IMSDalsanexIntegrationWebService : IMSSaasIntegrationService.IMSDalsanexIntegrationWebService
    {
    }
}
