using System.Web;

namespace BLayer
{
    /// <summary>
    /// Summary description for Cleint
    /// </summary>
    public class Cleint
    {

        /// <summary>
        /// Holds an allow flag for the group given by nGroupId.
        /// </summary>
        public bool bAllow { get; set; }
        public int nGroupId { get; set; }

    }
}
