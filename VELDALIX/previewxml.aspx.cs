/*
 * Reads App_Data\ITBookStore.xml and writes each element into Label1 as one HTML line, indented by
 * depth with dashes and showing its text content and any ID attribute.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;

namespace ASP
{
    public partial class previewxml_aspx : System.Web.UI.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        {

            string sPath = Request.PhysicalApplicationPath
                   + @"App_Data\ITBookStore.xml";

            try
            {

                using (XmlReader reader = XmlReader.Create(sPath))
                {
                    bool bSkipRead = false;
                    // ReadString can leave the reader on a child's start tag, so the flag skips
                    // the next Read to keep that child from being passed over.
                    while (bSkipRead || reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            string sSpace = "";
                            // Adds three dashes per level; for example, an element at depth 2 gets
                            // "------".
                            for (int i = 1; i <= reader.Depth; i++)
                            {
                                sSpace = sSpace + "---";
                            }

                            string sFullXML = "";
                            // ReadString reads the element's text content and moves the reader
                            // forward, so the name and ID are taken from the start tag first.
                            string sName = reader.Name;
                            string sID = reader.GetAttribute("ID");
                            int iDepth = reader.Depth;
                            sFullXML = reader.ReadString().ToString() + "::";
                            // This is true only when ReadString stopped on a start tag nested
                            // deeper than the element just read.
                            bSkipRead = reader.NodeType == XmlNodeType.Element && reader.Depth > iDepth;

                            if (sID != null)
                            {
                                sFullXML = sFullXML + "Book ID: " + sID + "<br />";
                            }

                            // Each line shows the dashes, the element name, then the text, the
                            // separator and any book ID inside << >>.
                            sSpace = sSpace + " " + sName + " << " + sFullXML + ">>" + "<br />";
                            Label1.Text += sSpace;
                        }
                    }

                }




            }
            catch (Exception ex)
            {
                // Replaces any lines already written, so only the error message is shown.
                Label1.Text = "An Error Occured: " + ex.Message;
            }
        }
    }
}
