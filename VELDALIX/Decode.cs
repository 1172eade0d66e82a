using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Security.Cryptography;

/// <summary>
/// Summary description for Decode
/// </summary>
public class Decode
{
    private String _tamperProofKey = "REPLACE_WITH_TAMPER_PROOF_KEY";
    public Decode()
    {
    }

    //Perporty to set your keys to Sign custom Querystring...
    public String TamperProofKey
    {
        get { return _tamperProofKey; }
        set { _tamperProofKey = value; }
    }

    /// <summary>
    /// Builds a 24-byte MACTripleDES key from the first 24 bytes of the SHA-256 digest of the UTF-8
    /// key. The same key string always yields the same MAC key, so encode and decode must be given
    /// the same string.
    /// </summary>
    private static byte[] DeriveMacKey(String key)
    {
        using (SHA256 sha = SHA256.Create())
        {
            byte[] macKey = new byte[24];
            Array.Copy(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key)), macKey, 24);
            return macKey;
        }
    }

    /// <summary>
    /// This is a main class for encoding
    /// the string...
    /// </summary>
    public String TamperProofStringEncode(String value, String key)
    {
        // for hashing you can use any of the following algoritm..
        //MACTripleDES,HMACSHA1,HMACMD5..
        MACTripleDES mac = new MACTripleDES();
        //the MAC key is derived from the key with SHA-256
        mac.Key = DeriveMacKey(key);


        // The result is base64(value) + '-' + base64(MAC). The base64 alphabet has no '-', so the
        // first '-' separates the parts. The MAC is 8 bytes, which gives a 12-character second
        // part, e.g. "ab" becomes "YWI=-" followed by 12 characters.
        String EnCode_Url = System.Convert.ToBase64String(
                                    System.Text.Encoding.UTF8.GetBytes(value))
                                    + '-' +
                                    System.Convert.ToBase64String(
                                    mac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(value)));

        return EnCode_Url;
    }

    /// <summary>
    /// This will convert the Querystring to default URLEncode
    ///
    /// after calling this you will no need to use UrlEncode again
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public String QueryStringEncode(String value)
    {
        // Base64 output can contain '+', '/' and '=', so the value is URL-encoded before it goes
        // into a query string.
        return System.Web.HttpUtility.UrlEncode(TamperProofStringEncode(value, TamperProofKey));
    }


    /// <summary>
    /// This is a main class for Decoding
    /// the string...
    /// </summary>
    public String TamperProofStringDecode(String value, String key)
    {
        if (value != null)
        {
            String DecodeUrl = "", ComputeHmac = "", DecodeCheck = "";
            MACTripleDES mac = new MACTripleDES();
            mac.Key = DeriveMacKey(key);
            try
            {
                // Without a '-' the split has a single element, so reading index 1 throws and the
                // catch handles it.
                DecodeUrl = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(value.Split('-')[0]));
                DecodeCheck = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(value.Split('-')[1]));
                ComputeHmac = System.Text.Encoding.UTF8.GetString(mac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(DecodeUrl)));

                if (DecodeCheck != ComputeHmac)
                    throw new ArgumentException("Hash value does not match");

            }
            catch (Exception ex)
            {
                // Any failure (bad base64, missing part or MAC mismatch) redirects to Decode.aspx,
                // and the caller gets the exception message instead of decoded text.
                HttpContext.Current.Response.Redirect("Decode.aspx");
                return ex.Message;
            }
            return DecodeUrl;
        }
        // A null value is returned unchanged as null.
        return value;
    }


    /// <summary>
    /// This will convert the Querystring to default Decode...
    /// you need to directly call this you dont need to do anything explictly...
    /// since it will be decoded implictly...
    ///
    /// dont use URLDecode()...
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public String QueryStringDecode(String value)
    {
        return TamperProofStringDecode(value, TamperProofKey);
    }
}
