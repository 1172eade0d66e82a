/*
 * Reads one fixed XBRL instance file with a forward-only XmlTextReader and flattens it into a text
 * dump shown in OutputTextBlock. Each top-level element is dispatched by its prefixed name.
 * Contexts become their id followed by their children's local names and text. Units are passed
 * over silently. Elements with an id are written as id, contextRef, unitRef, decimals and local
 * name, then their text. Elements without an id are wrapped in tuple markers, with one further
 * nesting level marked. The two table builders at the end only define column schemas.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Xml;
public partial class Forms_frmTagErrorList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Declared outside the using block, but only used inside it, which disposes it and closes
        // the file even when a read throws.
        XmlTextReader textReader;

        string filename = "C:\\Users\\devuser\\Desktop\\BS_2011_STD_U12345UU1234UUU123455.xml";
        string strResult = "";
        using (textReader = new XmlTextReader(filename))
        {
            // With no resolver, external resources such as DTDs and referenced entities are not
            // fetched while the file is read.
            textReader.XmlResolver = null;
            strResult = "";
            // Each outer Read moves one node forward. The inner loops below consume whole
            // elements, so when control returns here the reader sits on that element's end tag and
            // this Read steps past it.
            while (textReader.Read())
            {
                switch (textReader.NodeType)
                {
                    case XmlNodeType.Element:
                        // Names are compared after upper-casing the prefixed name, so the prefix
                        // must literally be xbrli or link. Root, schemaRef, entity and identifier
                        // start tags produce no output here, but their text can still reach the
                        // Text case below.
                        if (textReader.Name.ToUpper() != "XBRLI:XBRL" && textReader.Name.ToUpper() != "LINK:SCHEMAREF" && textReader.Name.ToUpper() != "XBRLI:ENTITY" && textReader.Name.ToUpper() != "XBRLI:IDENTIFIER")
                        {
                            if (textReader.Name.ToUpper() == "XBRLI:CONTEXT")
                            {
                                // A context without an id is not consumed here, so the outer loop
                                // then handles its children like any other top-level elements.
                                string strContextId = textReader["id"];
                                if (strContextId != null)
                                {
                                    strResult += "\n";
                                    strResult += strContextId + " : ";
                                    // Steps off the context start tag so the loop below starts at
                                    // its first child.
                                    textReader.Read();
                                    // Tracks whether the most recent child start tag is one whose
                                    // text is wanted. It is set false by entity and identifier, so
                                    // the identifier's text is dropped. Later kept elements such
                                    // as period set it true again.
                                    bool blnIsTagName = false;
                                    // Runs until the matching context end tag, consuming the whole
                                    // context. For example, a context C1 holding entity,
                                    // identifier and a period with an instant child yields "C1 :
                                    // period : instant : " followed by the instant's text.
                                    while (!(textReader.Name.ToUpper() == "XBRLI:CONTEXT" && textReader.NodeType == XmlNodeType.EndElement))
                                    {
                                        switch (textReader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                if (textReader.Name.ToUpper() != "XBRLI:ENTITY" && textReader.Name.ToUpper() != "XBRLI:IDENTIFIER")
                                                {
                                                    // Removing the prefix and colon leaves the local
                                                    // name. For an unprefixed name the prefix is empty,
                                                    // so the call removes nothing.
                                                    strResult += textReader.Name.Replace(textReader.Prefix + ":", "") + " : ";
                                                    blnIsTagName = true;
                                                }
                                                else
                                                {
                                                    blnIsTagName = false;
                                                }
                                                break;
                                            case XmlNodeType.Text:
                                                if (blnIsTagName)
                                                    strResult += textReader.Value;
                                                break;
                                        }
                                        textReader.Read();
                                    }
                                }
                            }
                            else if (textReader.Name.ToUpper() == "XBRLI:UNIT")
                            {
                                // A unit with an id is skipped by reading up to its end tag
                                // without writing anything. A unit without an id is left to the
                                // outer loop.
                                string strUnitId = textReader["id"];
                                if (strUnitId != null)
                                {
                                    while (!(textReader.Name.ToUpper() == "XBRLI:UNIT" && textReader.NodeType == XmlNodeType.EndElement))
                                    {
                                        textReader.Read();
                                    }
                                }
                            }
                            else
                            {
                                // Every fact or tuple starts on a new line. Tuples add a second
                                // line break below, so a blank line precedes their start marker.
                                strResult += "\n";
                                // The variable holds the element's own id attribute. Having an id
                                // is the only test that separates a fact from a tuple here.
                                string strUnitId = textReader["id"];
                                if (strUnitId != null)
                                {
                                    // Missing attributes are left out rather than written as
                                    // blanks. For example, an element id F1 with contextRef C1,
                                    // unitRef U1, decimals 0, name Revenue and text 500 gives "F1
                                    // : C1 : U1 : 0 : Revenue : 500".
                                    strResult += strUnitId + " : ";

                                    string strContextRef = textReader["contextRef"];
                                    if (strContextRef != null)
                                    {
                                        strResult += strContextRef + " : ";
                                    }

                                    string strUnitRef = textReader["unitRef"];
                                    if (strUnitRef != null)
                                    {
                                        strResult += strUnitRef + " : ";
                                    }


                                    string strDecimals = textReader["decimals"];
                                    if (strDecimals != null)
                                    {
                                        strResult += strDecimals + " : ";
                                    }

                                    strResult += textReader.Name.Replace(textReader.Prefix + ":", "") + " : ";

                                    string strName = textReader.Name.ToUpper();
                                    // Must be read while still on the start tag, since after Read
                                    // it would describe the next node. A self-closing element has
                                    // no end tag, so the scan below is skipped for it.
                                    bool blnIsEmpty = textReader.IsEmptyElement;
                                    if (!blnIsEmpty)
                                        textReader.Read();
                                    // Collects only text nodes up to the element's end tag,
                                    // matched by upper-cased prefixed name. Any child element
                                    // names are not written.
                                    while (!blnIsEmpty && !(textReader.Name.ToUpper() == strName && textReader.NodeType == XmlNodeType.EndElement))
                                    {
                                        if (textReader.NodeType == XmlNodeType.Text)
                                        {
                                            strResult += textReader.Value;
                                        }
                                        textReader.Read();
                                    }
                                }
                                else
                                {
                                    // An element with no id is treated as a tuple whose children
                                    // are written between start and end markers.
                                    strResult += "\n";
                                    strResult += " Tuple Start ";

                                    string strName = textReader.Name.ToUpper();
                                    bool blnIsEmpty = textReader.IsEmptyElement;
                                    if (!blnIsEmpty)
                                        textReader.Read();

                                    // Scans the tuple's children until its own end tag. Children
                                    // with an id get the same header as top-level facts, and their
                                    // text arrives through the Text case.
                                    while (!blnIsEmpty && !(textReader.Name.ToUpper() == strName && textReader.NodeType == XmlNodeType.EndElement))
                                    {
                                        switch (textReader.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                strResult += "\n";
                                                // Reuses the same variable for the child's id,
                                                // overwriting the tuple's null value.
                                                strUnitId = textReader["id"];
                                                if (strUnitId != null)
                                                {
                                                    strResult += strUnitId + " : ";

                                                    string strContextRef = textReader["contextRef"];
                                                    if (strContextRef != null)
                                                    {
                                                        strResult += strContextRef + " : ";
                                                    }

                                                    string strUnitRef = textReader["unitRef"];
                                                    if (strUnitRef != null)
                                                    {
                                                        strResult += strUnitRef + " : ";
                                                    }
                                                    string strDecimals = textReader["decimals"];
                                                    if (strDecimals != null)
                                                    {
                                                        strResult += strDecimals + " : ";
                                                    }

                                                    strResult += textReader.Name.Replace(textReader.Prefix + ":", "") + " : ";
                                                }
                                                else
                                                {
                                                    // A child without an id is handled as a nested tuple
                                                    // with its own markers. Inside it, only one more
                                                    // level is distinguished.
                                                    strResult += "\n";
                                                    strResult += " Nested Tuple Start ";
                                                    string strName1 = textReader.Name.ToUpper();
                                                    bool blnIsEmpty1 = textReader.IsEmptyElement;
                                                    if (!blnIsEmpty1)
                                                        textReader.Read();
                                                    // Stops at the nested tuple's own end tag. The Read
                                                    // after the outer switch then moves past that end
                                                    // tag.
                                                    while (!blnIsEmpty1 && !(textReader.Name.ToUpper() == strName1 && textReader.NodeType == XmlNodeType.EndElement))
                                                    {
                                                        switch (textReader.NodeType)
                                                        {
                                                            case XmlNodeType.Element:
                                                                strResult += "\n";
                                                                strUnitId = textReader["id"];
                                                                if (strUnitId != null)
                                                                {
                                                                    strResult += strUnitId + " : ";

                                                                    string strContextRef = textReader["contextRef"];
                                                                    if (strContextRef != null)
                                                                    {
                                                                        strResult += strContextRef + " : ";
                                                                    }

                                                                    string strUnitRef = textReader["unitRef"];
                                                                    if (strUnitRef != null)
                                                                    {
                                                                        strResult += strUnitRef + " : ";
                                                                    }

                                                                    string strDecimals = textReader["decimals"];
                                                                    if (strDecimals != null)
                                                                    {
                                                                        strResult += strDecimals + " : ";
                                                                    }

                                                                    strResult += textReader.Name.Replace(textReader.Prefix + ":", "") + " : ";
                                                                }
                                                                else
                                                                {
                                                                    // Deeper elements without an id write only their
                                                                    // local name, with no further tuple markers, so all
                                                                    // lower levels are flattened into this one.
                                                                    strResult += textReader.Name.Replace(textReader.Prefix + ":", "") + " : ";
                                                                }
                                                                break;
                                                            case XmlNodeType.Text:
                                                                strResult += textReader.Value;
                                                                break;
                                                        }
                                                        textReader.Read();

                                                    }
                                                    strResult += "\n";
                                                    strResult += " Nested Tuple End ";
                                                }
                                                break;
                                            case XmlNodeType.Text:
                                                strResult += textReader.Value;
                                                break;
                                        }
                                        // Advances within the tuple. When the loop ends, the
                                        // reader is on the tuple's end tag and the outer loop's
                                        // Read steps past it.
                                        textReader.Read();

                                    }
                                    strResult += "\n";
                                    strResult += " Tuple End ";
                                }
                            }
                        }
                        break;
                    // Text reaching the top level comes from elements this loop does not consume,
                    // such as the children of a context with no id.
                    case XmlNodeType.Text:
                        strResult += textReader.Value;
                        break;
                }
            }
        }
        // The display is set once, after the whole file has been read.
        OutputTextBlock.Text = strResult;

    }

    /// <summary>
    /// Builds an empty table with five columns, one row per tag name, financial year and value,
    /// keyed by session id and date.
    /// </summary>
    private DataTable PeriodDataTable()
    {
        DataTable resTable = new DataTable();
        resTable.Columns.Add("SessionID", typeof(string));
        resTable.Columns.Add("TblDate", typeof(DateTime));
        resTable.Columns.Add("TAGName", typeof(string));
        resTable.Columns.Add("FinYear", typeof(string));
        resTable.Columns.Add("Value", typeof(string));
        return resTable;
    }

    /// <summary>
    /// Builds an empty table that extends the period schema with the tag id, tag type, unit and
    /// decimals columns, nine columns in all.
    /// </summary>
    private DataTable DataTable()
    {
        DataTable resTable = new DataTable();
        resTable.Columns.Add("SessionID", typeof(string));
        resTable.Columns.Add("TblDate", typeof(DateTime));
        resTable.Columns.Add("TAGID", typeof(string));
        resTable.Columns.Add("TAGType", typeof(string));
        resTable.Columns.Add("TAGName", typeof(string));
        resTable.Columns.Add("FinYear", typeof(string));
        resTable.Columns.Add("Value", typeof(string));
        resTable.Columns.Add("Unit", typeof(string));
        resTable.Columns.Add("Decimals", typeof(string));
        return resTable;
    }
}
