// Stand-in for the maker's licence library WinReg (ClsMain), which is not available. It never licenses:
// no licence is stored, every key is invalid, and the online account/key calls answer with an ERROR table.
using System;
using System.Data;

namespace WinReg
{
    public class ClsMain
    {
        public ClsMain(string passPhrase) { }

        // This machine's id, as the licence screens show it.
        public string GetSystemID() { return Environment.MachineName.ToUpperInvariant(); }

        // No licence is installed on this machine.
        public string GetLicense(string productName) { return ""; }

        // The key is refused: the first '|' field is not TRUE.
        public string CheckKey(string key, string systemId, string productName) { return "FALSE|Invalid license key"; }

        // Nothing is stored: GetLicense keeps answering that no licence is installed.
        public void SaveLicense(string key, string productName) { }

        public DataSet Authentication(string userId, string password, string productName) { return Refusal(); }
        public DataSet Authentication(string userId, string password, string productName, string option) { return Refusal(); }
        public DataSet GenerateKey(string systemId, string licenseNo, string token) { return Refusal(); }

        // No one-time password is sent.
        public void SendOTP(string otp, string token) { }

        static DataSet Refusal()
        {
            DataTable t = new DataTable("ERROR");
            t.Columns.Add("Code");
            t.Columns.Add("Message");
            t.Rows.Add("0", "Registration refused: the licence service is not available.");
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }
    }
}
