/*
 * Carries one mail server setting under the column names clsCommonfunction.SendEmail reads from
 * tblMailConfig; nSSLEnable is an int, and SendEmail treats 1 as on.
 */
namespace BLayer
{
    public class clsCpFrmMailConfig
    {
        public int nId { get; set; }

        public System.Guid uCompID { get; set; }

        public string sDispalyName { get; set; }

        public string sEmailAddress { get; set; }

        public string sMailServer { get; set; }

        public int nOutPort { get; set; }

        public string sUserName { get; set; }

        public string sPassword { get; set; }

        public int nSSLEnable { get; set; }
    }
}
