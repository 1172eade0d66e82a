// Stand-in for Microsoft.Office.Interop.Word (the Word primary interop assembly, COM automation of WINWORD.EXE):
// the members the pages call to save an uploaded Word document as HTML. The conversion is LibreOffice's (LibreOffice.cs).
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel { wdAlertsAll = -1, wdAlertsMessageBox = -2, wdAlertsNone = 0 }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0, wdFormatText = 2, wdFormatRTF = 6, wdFormatHTML = 8, wdFormatFilteredHTML = 10,
        wdFormatXMLDocument = 12, wdFormatDocumentDefault = 16, wdFormatPDF = 17, wdFormatOpenDocumentText = 23
    }

    public class ApplicationClass
    {
        public WdAlertLevel DisplayAlerts { get; set; } = WdAlertLevel.wdAlertsAll;
        public Documents Documents { get; } = new Documents();

        /// <summary>
        /// Does nothing and ignores its arguments, whereas Word's Quit ends the application and
        /// saves open documents as SaveChanges asks.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Documents
    {
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new Document(LibreOffice.Existing(FileName));
        }
    }

    public interface _Document
    {
        void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode);
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class Document : _Document
    {
        // the LibreOffice export filter of each format Word saves in
        static readonly Dictionary<WdSaveFormat, string> Filters = new Dictionary<WdSaveFormat, string> {
            { WdSaveFormat.wdFormatDocument, "doc" }, { WdSaveFormat.wdFormatText, "txt" }, { WdSaveFormat.wdFormatRTF, "rtf" },
            { WdSaveFormat.wdFormatHTML, "html" }, { WdSaveFormat.wdFormatFilteredHTML, "html" }, { WdSaveFormat.wdFormatXMLDocument, "docx" },
            { WdSaveFormat.wdFormatDocumentDefault, "docx" }, { WdSaveFormat.wdFormatPDF, "pdf" }, { WdSaveFormat.wdFormatOpenDocumentText, "odt" } };

        readonly string file;

        internal Document(string file) { this.file = file; }

        /// <summary>
        /// Only FileName and FileFormat are used; password, encoding, line-ending and the other
        /// options that Word would apply to the saved file are ignored.
        /// </summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            WdSaveFormat format = FileFormat == null || FileFormat is System.Reflection.Missing ? WdSaveFormat.wdFormatDocumentDefault : (WdSaveFormat)Convert.ToInt32(FileFormat);
            if (!Filters.ContainsKey(format)) throw new ArgumentException("Word cannot save in the format " + format + ".", "FileFormat");
            LibreOffice.Convert(file, LibreOffice.Path(FileName), Filters[format]);
        }

        /// <summary>
        /// Does nothing, whereas Word's Close closes the document and may save it first.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }
}
