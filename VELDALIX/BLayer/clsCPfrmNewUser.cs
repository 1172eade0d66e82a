/*
 * Carries a new user's login, names, password and secret answer as strings; the secret question
 * and user type are short numeric ids.
 */
namespace BLayer
{
    public class clsCPfrmNewUser
    {
        public string sCompanyId { get; set; }

        public string sLoginId { get; set; }

        public string sUserFirstName { get; set; }

        public string sUserLastName { get; set; }

        public string sPassword { get; set; }

        public short nScrQestionId { get; set; }

        public string sScrAnswer { get; set; }

        public short nUserTypeId { get; set; }
    }
}
