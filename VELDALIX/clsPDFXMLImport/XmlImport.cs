namespace clsPDFXMLImport
{
	/// <summary>
	/// This is our interface that we will expose to the world.
	/// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public interface XmlImport
        {
        //this is the single function that we want to expose to the world
        void importXMLtoPDF(string sPDFName, string sXMLName, string sTemplateLoc);

    }
}
