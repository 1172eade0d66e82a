using System;
using System.Configuration;
using System.Data;
using System.Net;

namespace BLayer
{
    /// <summary>
    /// Sends notices to a user: mail through the mail server saved on the mail configuration page
    /// (tblMailConfig), SMS through the gateway named in appSettings SMSGatewayURL.
    /// </summary>
    public class clsCommonfunction
    {
        clsDBOperation objMain = new clsDBOperation();

        public void SendEmail(string sSubject, string sBody, string sMailTo)
        {
            DataTable dt = objMain.GetDataTable("SELECT TOP 1 sMailServer, sUserName, sPassword, sEmailAddress, nOutPort, nSSLEnable, sDispalyName FROM tblMailConfig");
            if (dt.Rows.Count == 0 || string.IsNullOrEmpty(sMailTo))
            {
                return;
            }
            DataRow dr = dt.Rows[0];
            objMain.SendEmail(sSubject, sBody, sMailTo, dr["sEmailAddress"].ToString(), "", "", dr["sMailServer"].ToString(), dr["sUserName"].ToString(), dr["sPassword"].ToString(),
                Convert.ToInt32(dr["nOutPort"]), Convert.ToString(dr["nSSLEnable"]) == "1" || Convert.ToString(dr["nSSLEnable"]).ToLower() == "true", dr["sDispalyName"].ToString());
        }

        public void SendSMS(string sMobile, string sMessage)
        {
            SendSMS(sMobile, sMessage, "");
        }

        /// <summary>A gateway that cannot be reached leaves the message unsent.</summary>
        public void SendSMS(string sMobile, string sMessage, string sSender)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.QueryString.Add("mobile", sMobile);
                    wc.QueryString.Add("message", sMessage);
                    wc.QueryString.Add("sender", sSender);
                    wc.DownloadString(ConfigurationManager.AppSettings["SMSGatewayURL"]);
                }
            }
            catch
            {
            }
        }
    }
}
