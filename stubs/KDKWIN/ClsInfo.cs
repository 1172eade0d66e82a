// Stand-in for the maker's COM licence component KDKWIN (interop assembly Interop.KDKWIN: ClsInfo and its
// coclass ClsInfoClass), which is not available. Every key is refused.
using System;
using System.Runtime.InteropServices;

namespace KDKWIN
{
    [ComImport, Guid("6C0B2F3E-2D5A-4B7E-9C1F-3A8D5E7F9B21"), CoClass(typeof(ClsInfoClass))]
    public interface ClsInfo
    {
        string GetSystemID();
        string CheckKey(string key, string systemId, ref string productName);
    }

    public class ClsInfoClass : ClsInfo
    {
        // This machine's id, as the licence screens show it.
        public string GetSystemID() { return Environment.MachineName.ToUpperInvariant(); }

        // The key is refused: the first '|' field is not TRUE.
        public string CheckKey(string key, string systemId, ref string productName) { return "FALSE|Invalid license key"; }
    }
}
