/*
 * Fetches director and company prefill records from a SOAP service whose base address is read from
 * the MCAPortalURL app setting, for use by COM clients. CreateWebRequest serves GetDINDetail,
 * GetCINDetail and GetCompanyDetail, while CreateWebRequestNew serves the two methods ending in
 * New, each on its own service path. Every lookup builds a fresh request, writes a SOAP envelope
 * carrying the escaped id, then reads the whole reply. GetDINDetail and GetCompanyDetail copy
 * reply columns into private fields that callers read back through the properties once the call
 * returns; the other three return the raw reply text. Fields start as empty strings and keep their
 * values until a later lookup overwrites them.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using System.Data;
using System.Xml.XPath;
using System.Web;

namespace PDFXMLImport
{
    /// <summary>
    /// Summary description for PrefillDetail.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class PrefillDetail
    {
        /// <summary>
        /// Set by GetDINDetail from the reply's strName column and exposed as DIRName.
        /// </summary>
        private string _DIRName = string.Empty;
        private string _strAddress = string.Empty;
        private string _strFathName = string.Empty;
        private string _strName = string.Empty;
        /// <summary>
        /// Set by GetDINDetail from the reply's dob column; kept as text, not parsed as a date.
        /// </summary>
        private string _dob = string.Empty;
        private string _status = string.Empty;
        private string _strDateofApproval = string.Empty;
        private string _IStatus = string.Empty;

        public string DIRName
        {
            get { return _DIRName; }
            set { _DIRName = value; }
        }
        public string strAddress
        {
            get { return _strAddress; }
            set { _strAddress = value; }
        }

        public string strFathName
        {
            get { return _strFathName; }
            set { _strFathName = value; }
        }


        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string dob
        {
            get { return _dob; }
            set { _dob = value; }
        }

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string strDateofApproval
        {
            get { return _strDateofApproval; }
            set { _strDateofApproval = value; }
        }

        public string Istatus
        {

            get { return _IStatus; }
            set { _IStatus = value; }

        }
        /// <summary>
        /// Set by GetCompanyDetail, which assigns _CompanyAddress first and this field second, both
        /// from the same reply row.
        /// </summary>
        private string _CompanyName = string.Empty;

        public string CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }

        private string _CompanyAddress = string.Empty;
        public string CompanyAddress
        {
            get { return _CompanyAddress; }
            set { _CompanyAddress = value; }
        }
        /// <summary>
        /// All of the fields below are set by GetDINDetail in one pass over a single reply row;
        /// nothing clears them first, so a lookup that fails partway leaves newer values next to
        /// older ones.
        /// </summary>
        private string _strAddress1 = string.Empty;
        private string _strAddress2 = string.Empty;
        private string _strAddress3 = string.Empty;
        private string _strstateCode = string.Empty;
        private string _strCityCode = string.Empty;
        private string _strCntryCode = string.Empty;
        private string _strPINCode = string.Empty;

        private string _strEduQ = string.Empty;
        private string _strPAN = string.Empty;
        private string _strEmail = string.Empty;
        private string _strNationality = string.Empty;
        private string _strDirGender = string.Empty;
        private string _strFirstName = string.Empty;
        private string _strMiddleName = string.Empty;
        private string _strLastName = string.Empty;

        public string strAddress1
        {
            get { return _strAddress1; }
            set { _strAddress1 = value; }
        }

        public string strAddress2
        {
            get { return _strAddress2; }
            set { _strAddress2 = value; }
        }

        public string strAddress3
        {
            get { return _strAddress3; }
            set { _strAddress3 = value; }
        }
        public string strCityCode
        {

            get { return _strCityCode; }
            set { _strCityCode = value; }

        }
        public string strStateCode
        {

            get { return _strstateCode; }
            set { _strstateCode = value; }

        }
        public string strCntryCode
        {

            get { return _strCntryCode; }
            set { _strCntryCode = value; }
        }

        public string strPINCode
        {

            get { return _strPINCode; }
            set { _strPINCode = value; }
        }
        public string strEduQ
        {

            get { return _strEduQ; }
            set { _strEduQ = value; }
        }
        public string strPAN
        {

            get { return _strPAN; }
            set { _strPAN = value; }
        }
        public string strEmail
        {

            get { return _strEmail; }
            set { _strEmail = value; }
        }
        public string strNationality
        {

            get { return _strNationality; }
            set { _strNationality = value; }
        }

        public string strDirGender
        {

            get { return _strDirGender; }
            set { _strDirGender = value; }

        }
        public string strFirstName
        {

            get { return _strFirstName; }
            set { _strFirstName = value; }

        }
        public string strMiddleName
        {

            get { return _strMiddleName; }
            set { _strMiddleName = value; }

        }
        public string strLastName
        {

            get { return _strLastName; }
            set { _strLastName = value; }

        }

        /// <summary>
        /// Looks up the director record for din and stores it in the fields; it returns nothing, so
        /// callers read the properties afterwards. Network errors and HTTP error statuses surface
        /// as a WebException from GetResponse, and a reply shaped differently from what the reads
        /// below expect throws as well.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void GetDINDetail(string din)
        {
            DataSet ds = new DataSet();
            HttpWebRequest request = CreateWebRequest();
            string soapEnvelopeXml = string.Empty;

            // SecurityElement.Escape replaces &, <, >, quotes and apostrophes with entities, so an
            // id containing them stays text inside strDIN instead of breaking the envelope markup.
            soapEnvelopeXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
            "<soap:Body>"+
                "<impl:getDIN3Details xmlns:impl=\"http://prefill.eforms.userinterface.mydca.dca21.com\">"+
            "<impl:strDIN>" + System.Security.SecurityElement.Escape(din) + "</impl:strDIN>"+
            "</impl:getDIN3Details>"+
            "</soap:Body>"+
            "</soap:Envelope>";

            XmlDocument soapEnvelopeXmlDocument = new XmlDocument();
            // Parsing the envelope before opening the request stream means malformed markup throws
            // before anything is sent.
            soapEnvelopeXmlDocument.LoadXml(soapEnvelopeXml);
            // The body must be written and its stream closed before GetResponse is called; the
            // using block does the closing.
            using (Stream stream = request.GetRequestStream())
            {
                soapEnvelopeXmlDocument.Save(stream);
            }

            // GetResponse sends the request and blocks for the reply; disposing it at the end of
            // this block releases the connection.
            using (WebResponse response = request.GetResponse())
            {
                using (StreamReader rd = new StreamReader(response.GetResponseStream()))
                {
                    string soapResult = rd.ReadToEnd();
                    XmlTextReader txtReader = new XmlTextReader(new StringReader(soapResult));
                    // Clearing XmlResolver stops the reader from fetching external DTDs or
                    // entities named in the reply.
                    txtReader.XmlResolver = null;
                    // ReadXml infers tables from the envelope's nested elements; the reads below
                    // rely on the record landing in the fourth inferred table (index 3) and take
                    // only its first row, so a reply with fewer tables or no rows throws.
                    ds.ReadXml(txtReader);
                    // Convert.ToString turns a DBNull cell into an empty string, but a column name
                    // missing from the table throws ArgumentException, leaving the fields already
                    // assigned above it updated.
                    _DIRName = Convert.ToString(ds.Tables[3].Rows[0]["strName"]);
                    
                    _strFathName = Convert.ToString(ds.Tables[3].Rows[0]["strFathName"]);
                    _strAddress1 = Convert.ToString(ds.Tables[3].Rows[0]["strAddress_Line1"]);
                    _strAddress2 = Convert.ToString(ds.Tables[3].Rows[0]["strAddress_Line2"]);
                    _strAddress3 = Convert.ToString(ds.Tables[3].Rows[0]["strAddress_Line3"]);
                    _strCityCode = Convert.ToString(ds.Tables[3].Rows[0]["strCity_Code"]);
                    _strstateCode = Convert.ToString(ds.Tables[3].Rows[0]["strState_Code"]);
                    _strCntryCode = Convert.ToString(ds.Tables[3].Rows[0]["strCntry_Code"]);
                    _strPINCode = Convert.ToString(ds.Tables[3].Rows[0]["strPINCode"]);

                    _strEduQ = Convert.ToString(ds.Tables[3].Rows[0]["strEduQ"]);
                    _strPAN = Convert.ToString(ds.Tables[3].Rows[0]["strPAN"]);
                    _strEmail = Convert.ToString(ds.Tables[3].Rows[0]["strEmail"]);
                    _strNationality = Convert.ToString(ds.Tables[3].Rows[0]["strNationality"]);
                    _strDirGender = Convert.ToString(ds.Tables[3].Rows[0]["strDirGender"]);
                    _strFirstName = Convert.ToString(ds.Tables[3].Rows[0]["strFirstName"]);
                    _strMiddleName = Convert.ToString(ds.Tables[3].Rows[0]["strMiddleName"]);
                    _strLastName = Convert.ToString(ds.Tables[3].Rows[0]["strLastName"]);
                    // dob is the last field set, so it changes only when every earlier column was
                    // present.
                    _dob = Convert.ToString(ds.Tables[3].Rows[0]["dob"]);
                }
            }
        }

        /// <summary>
        /// Sends the company id to the financial-parameters operation and returns the reply text
        /// unchanged. The reply is also parsed into a DataSet first, so one that isn't well-formed
        /// XML throws rather than being returned.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public string GetCINDetail(string cin)
        {
            DataSet ds = new DataSet();
            HttpWebRequest request = CreateWebRequest();
            string soapEnvelopeXml = string.Empty;
            soapEnvelopeXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
            "<soap:Body>" +
                "<impl:getCmpnyFinancialParameters xmlns:impl=\"http://prefill.eforms.userinterface.mydca.dca21.com\">"+
            "<impl:strCmpnyId>" + System.Security.SecurityElement.Escape(cin) + "</impl:strCmpnyId>"+
            "</impl:getCmpnyFinancialParameters>"+
            "</soap:Body>"+
            "</soap:Envelope>";

            XmlDocument soapEnvelopeXmlDocument = new XmlDocument();
            soapEnvelopeXmlDocument.LoadXml(soapEnvelopeXml);
            using (Stream stream = request.GetRequestStream())
            {
                soapEnvelopeXmlDocument.Save(stream);
            }

            using (WebResponse response = request.GetResponse())
            {
                using (StreamReader rd = new StreamReader(response.GetResponseStream()))
                {
                    string soapResult = rd.ReadToEnd();
                    XmlTextReader txtReader = new XmlTextReader(new StringReader(soapResult));
                    txtReader.XmlResolver = null;
                    ds.ReadXml(txtReader);
                    // Returning from inside both using blocks still disposes the reader and the
                    // response on the way out.
                    return soapResult;

                }
            }
        }

        /// <summary>
        /// Looks up a company by cin and stores its name and address for CompanyName and
        /// CompanyAddress; it throws the same way GetDINDetail does on network, status or
        /// reply-shape failures.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void GetCompanyDetail(string cin)
        {
            DataSet ds = new DataSet();
            DataTable dt;
            HttpWebRequest request = CreateWebRequest();
            string soapEnvelopeXml = string.Empty;
            soapEnvelopeXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
            "<soap:Body>" +
            "<impl:getCompanyDetailsForCIN xmlns:impl=\"http://prefill.eforms.userinterface.mydca.dca21.com\">"+
            "<impl:strCIN>" + System.Security.SecurityElement.Escape(cin) + "</impl:strCIN>"	+
            "</impl:getCompanyDetailsForCIN>"+
            "</soap:Body>"	+
            "</soap:Envelope>";

            XmlDocument soapEnvelopeXmlDocument = new XmlDocument();
            soapEnvelopeXmlDocument.LoadXml(soapEnvelopeXml);
            using (Stream stream = request.GetRequestStream())
            {
                soapEnvelopeXmlDocument.Save(stream);
            }

            using (WebResponse response = request.GetResponse())
            {
                using (StreamReader rd = new StreamReader(response.GetResponseStream()))
                {
                    string soapResult = rd.ReadToEnd();
                    XmlTextReader txtReader = new XmlTextReader(new StringReader(soapResult));
                    txtReader.XmlResolver = null;
                    ds.ReadXml(txtReader);
                    // dt and ds.Tables[3] refer to the same table, so both columns come from the
                    // first row of the fourth inferred table.
                    dt = ds.Tables[3];
                    _CompanyAddress = Convert.ToString(dt.Rows[0]["strCompanyAddress"]);
                    _CompanyName = Convert.ToString(ds.Tables[3].Rows[0]["strCompanyName"]);

                }
            }
        }


        /// <summary>
        /// Builds a POST request to the PrefillService path under the MCAPortalURL setting; if the
        /// setting is missing, AppSettings returns null and the TrimEnd call throws. TrimEnd drops
        /// trailing slashes, so a base of "host/" gives "host/DCAPortalWeb/services/PrefillService"
        /// rather than a doubled slash. A request object serves one exchange only, so every lookup
        /// calls this anew.
        /// </summary>
        public HttpWebRequest CreateWebRequest()
        {
            HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["MCAPortalURL"].TrimEnd('/') + "/DCAPortalWeb/services/PrefillService");
            webRequest.Headers.Add("SOAPAction", "\"");
            webRequest.ContentType = "text/xml; charset=utf-8";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            return webRequest;
        }

        /// <summary>
        /// Like CreateWebRequest but for the NCAPrefillService path, with a 30000 ms (30 second)
        /// Timeout bounding GetRequestStream and GetResponse, and KeepAlive so the connection may
        /// be reused by later calls.
        /// </summary>
        public HttpWebRequest CreateWebRequestNew()
        {
            HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["MCAPortalURL"].TrimEnd('/') + "/FOServicesWeb/NCAPrefillService");
            webRequest.ContentType = "text/xml; charset=utf-8";
            webRequest.Method = "POST";
            webRequest.Headers.Add("SOAPAction", "");
            webRequest.Timeout = 30000;
            webRequest.KeepAlive = true;

            return webRequest;
        }

        /// <summary>
        /// Sends the din with fixed callID, formID and sid values and returns the raw reply text.
        /// Any failure while building, sending or reading is caught, so the caller gets an empty
        /// string; only failures in CreateWebRequestNew, which runs before the try, reach the
        /// caller.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public string GetDINDetailNew(string din)
        {
            string strresult = string.Empty;
            HttpWebRequest request = CreateWebRequestNew();
            XmlDocument soapEnvelopeXmlDocument = new XmlDocument();

            try
            {
                soapEnvelopeXmlDocument.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"

                             + "<soap:Body>"

                             + "<tns:getNCAPrefillDetails xmlns:tns=\"http://ncaprifill.org/wsdl\">"

                             + "<NCAPrefillProcessorDTO>"

                             + "<callID>DIN</callID>"

                             + "<din>" + System.Security.SecurityElement.Escape(din) + "</din>"

                             + "<formID>ZI29</formID>"

                             + "<sid>NCA</sid>"

                             + "</NCAPrefillProcessorDTO>"

                             + "</tns:getNCAPrefillDetails>"

                             + "</soap:Body>"

                             + "</soap:Envelope>");

                using (Stream stream = request.GetRequestStream())
                {
                    soapEnvelopeXmlDocument.Save(stream);
                }

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader rd = new StreamReader(response.GetResponseStream()))
                    {
                        // ReadToEnd buffers the whole reply before the reader and response are
                        // disposed.
                        strresult = rd.ReadToEnd();
                    }
                }
            }
            catch
            {

            }

            // strresult is still empty here unless ReadToEnd completed.
            return strresult;
        }

        /// <summary>
        /// Same exchange as GetDINDetailNew but keyed by cin with callID CIN; type picks the formID
        /// that is sent.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public string GetCINDetailNew(string cin, int type)
        {
            string strresult = string.Empty;
            HttpWebRequest request = CreateWebRequestNew();
            XmlDocument soapEnvelopeXmlDocument = new XmlDocument();

            try
            {

                string strform = "ZS07";
                // Only type 2 selects ZM07; every other value, including 0 and negatives, keeps
                // ZS07.
                if (type == 2)
                    strform = "ZM07";
                soapEnvelopeXmlDocument.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"

                              + "<soap:Body>"

                              + "<tns:getNCAPrefillDetails xmlns:tns=\"http://ncaprifill.org/wsdl\">"

                              + "<NCAPrefillProcessorDTO>"

                              + "<callID>CIN</callID>"

                              + "<cin>" + System.Security.SecurityElement.Escape(cin) + "</cin>"

                              + "<formID>" + strform + "</formID>"

                              + "<sid>NCA</sid>"

                              + "</NCAPrefillProcessorDTO>"

                              + "</tns:getNCAPrefillDetails>"

                              + "</soap:Body>"

                              + "</soap:Envelope>");

                using (Stream stream = request.GetRequestStream())
                {
                    soapEnvelopeXmlDocument.Save(stream);
                }

                using (WebResponse response = request.GetResponse())
                {
                    using (StreamReader rd = new StreamReader(response.GetResponseStream()))
                    {
                        strresult = rd.ReadToEnd();
                    }
                }
            }
            catch
            {

            }

            // Empty on any caught failure, otherwise the full reply as text.
            return strresult;
        }
    }
}
