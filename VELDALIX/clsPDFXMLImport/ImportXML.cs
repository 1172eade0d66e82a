/*
 * Fills the XFA form of a PDF template with data from an XML file and writes the result to a new
 * PDF, exposed to COM through XmlImport.
 */
namespace clsPDFXMLImport
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class importXML : XmlImport
    {
        [System.Runtime.InteropServices.ComVisible(true)]
        public void importXMLtoPDF(string sPDFName, string sXMLName, string sTemplateLoc)
        {
            iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(sTemplateLoc);
            // The final true opens the stamper in append mode, adding changes as an incremental
            // update after the template's original bytes.
            iTextSharp.text.pdf.PdfStamper pdfStamper = new iTextSharp.text.pdf.PdfStamper(pdfReader, new System.IO.FileStream(sPDFName, System.IO.FileMode.Create, System.IO.FileAccess.Write), pdfReader.PdfVersion, true);
            iTextSharp.text.pdf.AcroFields form = pdfStamper.AcroFields;
            iTextSharp.text.pdf.XfaForm xfa = form.Xfa;
            xfa.FillXfaForm(sXMLName);
            pdfStamper.Close();
        }
    }

}
