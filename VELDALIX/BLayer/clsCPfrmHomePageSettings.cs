/*
 * Carries a company's home page name, logo and description, all as strings.
 */
namespace BLayer
{
    public class clsCPfrmHomePageSettings
    {
        public string sCompanyId { get; set; }

        public string sCompnayName { get; set; }

        public string sCompanyLogo { get; set; }

        public string sCompanyDesc { get; set; }
    }
}
