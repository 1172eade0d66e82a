// Stand-in for the MSCaptcha control (assembly MSCaptcha), which no package here serves. Only what the enquiry
// page's markup and code use: the control draws a code of CaptchaLength characters into a PNG shown inline, and
// ValidateCaptcha accepts it once, case-insensitively, between CaptchaMinTimeout and CaptchaMaxTimeout seconds
// after it was drawn. The code is derived from a one-time nonce and the appSettings key CaptchaKey.
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MSCaptcha
{
    /// <summary>
    /// Only the nested warp enum exists here: CaptchaControl stores CaptchaFontWarping but never
    /// reads it, so Render draws the code as plain, unwarped bold text whatever the factor, unlike
    /// MSCaptcha, which distorts the characters more as the factor rises.
    /// </summary>
    public class CaptchaImage
    {
        public enum FontWarpFactor { None, Low, Medium, High, Extreme }
    }

    public class CaptchaControl : WebControl
    {
        const string Chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        static readonly string RandomKey = Guid.NewGuid().ToString("N");

        public int CaptchaLength { get; set; } = 5;
        public int CaptchaHeight { get; set; } = 50;
        public int CaptchaWidth { get; set; } = 180;
        public int CaptchaMinTimeout { get; set; } = 3;
        public int CaptchaMaxTimeout { get; set; } = 90;
        public CaptchaImage.FontWarpFactor CaptchaFontWarping { get; set; }
        public bool UserValidated { get; private set; }

        string SessionKey => "MSCaptcha_" + UniqueID;

        static string Code(string nonce, int length)
        {
            byte[] h = new HMACSHA256(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["CaptchaKey"] ?? RandomKey)).ComputeHash(Encoding.UTF8.GetBytes(nonce));
            var sb = new StringBuilder();
            for (int i = 0; i < length; i++) sb.Append(Chars[h[i] % Chars.Length]);
            return sb.ToString();
        }

        public void ValidateCaptcha(string text)
        {
            string[] issued = (Page.Session[SessionKey] as string ?? "").Split('|');
            Page.Session.Remove(SessionKey);
            UserValidated = false;
            if (issued.Length == 2)
            {
                double age = (DateTime.UtcNow - new DateTime(long.Parse(issued[1]))).TotalSeconds;
                UserValidated = age >= CaptchaMinTimeout && age <= CaptchaMaxTimeout
                    && string.Equals(text, Code(issued[0], CaptchaLength), StringComparison.OrdinalIgnoreCase);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string nonce = Guid.NewGuid().ToString("N");
            Page.Session[SessionKey] = nonce + "|" + DateTime.UtcNow.Ticks;
            string png;
            using (var bmp = new Bitmap(CaptchaWidth, CaptchaHeight))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, CaptchaHeight / 2f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var ms = new MemoryStream())
            {
                g.Clear(BackColor.IsEmpty ? Color.White : BackColor);
                g.DrawString(Code(nonce, CaptchaLength), font, Brushes.Black, 4, CaptchaHeight / 5f);
                bmp.Save(ms, ImageFormat.Png);
                png = Convert.ToBase64String(ms.ToArray());
            }
            writer.Write("<img id=\"" + ClientID + "\" data-nonce=\"" + nonce + "\" alt=\"verification code\" width=\"" + CaptchaWidth + "\" height=\"" + CaptchaHeight + "\" src=\"data:image/png;base64," + png + "\" />");
        }
    }
}
