// Stand-in for the maker's online registration web service proxy NLPWebService.NewNLPReg (a web reference),
// whose service cannot be reached. It refuses registration: no key is known, no licence is issued, no e-mail
// address is verified, and every request that would register, update or send something is refused with
// the WebException the proxy throws when the service turns a call down.
using System;
using System.Data;
using System.Net;

namespace NLPWebService
{
    public class NewNLPReg
    {
        static WebException Refused()
        {
            return new WebException("The registration service refused the request.", WebExceptionStatus.ProtocolError);
        }

        // No licence key is issued.
        public string LicenseKey(string keyId, string systemId) { return ""; }

        // No key id is known for the licence key: one empty table.
        public DataSet GetKeyID(string licenseKey) { return OneEmptyTable(); }

        public DataSet GetCustomerDetails(long keyId) { return OneEmptyTable(); }

        // 0: the address is not verified.
        public int GetEmailverificationstatus(Guid verificationId) { return 0; }

        public long DuplicateCheckEmail(long keyId, string email) { return 0; }
        public long DuplicateCheckMobile(long keyId, string mobile) { return 0; }

        public void InsertData(long keyId, string systemId, string email, string mobile, int isEmailVerified, int isMobileVerified, Guid verificationId) { throw Refused(); }
        public void UpdateEmail(string verificationId) { throw Refused(); }
        public void UpdateMobileNo(long keyId, string mobile) { throw Refused(); }
        public void SendEmail(string from, string to, string subject, string body) { throw Refused(); }
        public void SendSMS(string message, string mobile) { throw Refused(); }
        public void SendSMS(string message, string mobile, string templateId) { throw Refused(); }

        static DataSet OneEmptyTable()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable());
            return ds;
        }
    }
}
