/*
 * Carries a permission group's company id, name and description as strings.
 */
namespace BLayer
{
    public class clsCPfrmGroupPermission
    {
        public string sCompanyId { get; set; }

        public string sGroupName { get; set; }

        public string sGroupDesc { get; set; }
    }
}
