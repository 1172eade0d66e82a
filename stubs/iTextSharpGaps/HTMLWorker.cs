// Stands in for iTextSharp 5's iTextSharp.text.html.simpleparser.HTMLWorker, which iTextSharp.LGPLv2.Core
// names HtmlWorker. The parsing is the package's.
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;

namespace iTextSharp.text.html.simpleparser
{
    public static class HTMLWorker
    {
        public static List<IElement> ParseToList(TextReader reader, StyleSheet style)
        {
            return HtmlWorker.ParseToList(reader, style);
        }
    }
}
