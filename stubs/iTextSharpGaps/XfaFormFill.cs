// Stands in for iTextSharp 5's XfaForm.FillXfaForm(string), which iTextSharp.LGPLv2.Core's XfaForm lacks:
// the XML data file replaces the form's data in the XFA datasets and the form is marked changed, so the
// package's PdfStamper writes the XFA back on Close. An extension method in the global namespace, so that
// callers in any namespace (some import iTextSharp.text.pdf, some name it in full) find it.
using System.Xml;
using iTextSharp.text.pdf;

public static class XfaFormFill
{
    public static void FillXfaForm(this XfaForm xfa, string file)
    {
        XmlDocument data = new XmlDocument();
        data.Load(file);
        XmlNode datasets = xfa.DatasetsNode;
        XmlNode dataNode = null;
        foreach (XmlNode n in datasets.ChildNodes)
            if (n.NodeType == XmlNodeType.Element && n.LocalName == "data") { dataNode = n; break; }
        if (dataNode == null)
            dataNode = datasets.AppendChild(datasets.OwnerDocument.CreateElement("xfa:data", XfaForm.XFA_DATA_SCHEMA));
        XmlNode imported = datasets.OwnerDocument.ImportNode(data.DocumentElement, true);
        XmlNode first = null;
        foreach (XmlNode n in dataNode.ChildNodes)
            if (n.NodeType == XmlNodeType.Element) { first = n; break; }
        if (first == null) dataNode.AppendChild(imported);
        else dataNode.ReplaceChild(imported, first);
        xfa.Changed = true;
    }
}
