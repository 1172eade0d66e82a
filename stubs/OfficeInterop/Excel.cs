// Stand-in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly, COM automation of EXCEL.EXE):
// the members the pages call to publish a sheet or chart of an uploaded workbook as HTML, and to fill cells of a
// template and save it. Cells are read and written with EPPlus; opening other formats and saving in them, and the HTML,
// are LibreOffice's (LibreOffice.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSourceType
    {
        xlSourceWorkbook = 0, xlSourceSheet = 1, xlSourcePrintArea = 2, xlSourceAutoFilter = 3, xlSourceRange = 4, xlSourceChart = 5,
        xlSourcePivotTable = 6, xlSourceQuery = 7
    }

    public enum XlFileFormat
    {
        xlCSV = 6, xlHtml = 44, xlOpenXMLWorkbook = 51, xlWorkbookDefault = 51, xlExcel8 = 56, xlOpenDocumentSpreadsheet = 60,
        xlWorkbookNormal = -4143
    }

    public class Application
    {
        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        public Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format,
            [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin,
            [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify, [Optional] object Converter,
            [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad)
        {
            return new Workbook(LibreOffice.Existing(Filename));
        }
    }

    public class Workbook
    {
        // the LibreOffice export filter of each format Excel saves in
        static readonly Dictionary<XlFileFormat, string> Filters = new Dictionary<XlFileFormat, string> {
            { XlFileFormat.xlCSV, "csv" }, { XlFileFormat.xlHtml, "html" }, { XlFileFormat.xlOpenXMLWorkbook, "xlsx" },
            { XlFileFormat.xlExcel8, "xls" }, { XlFileFormat.xlWorkbookNormal, "xls" }, { XlFileFormat.xlOpenDocumentSpreadsheet, "ods" } };

        readonly string file;
        ExcelPackage package;

        internal Workbook(string file) { this.file = file; }

        public PublishObjects PublishObjects => new PublishObjects(this);
        public Sheets Sheets => new Sheets(this, null);
        public Sheets Worksheets => new Sheets(this, false);
        public Sheets Charts => new Sheets(this, true);

        // the workbook's sheets, read with EPPlus (from an .xlsx copy LibreOffice makes when the file is in another format)
        internal ExcelPackage Package
        {
            get
            {
                if (package != null) return package;
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (ext == ".xlsx" || ext == ".xlsm") return package = new ExcelPackage(new MemoryStream(File.ReadAllBytes(file)));
                string xlsx = Temp("book.xlsx");
                try { LibreOffice.Convert(file, xlsx, "xlsx"); return package = new ExcelPackage(new MemoryStream(File.ReadAllBytes(xlsx))); }
                finally { Delete(xlsx); }
            }
        }

        // the workbook as it stands, as .xlsx bytes (EPPlus closes a package it saves: it is read again from them)
        byte[] Bytes()
        {
            byte[] bytes = Package.GetAsByteArray();
            package = new ExcelPackage(new MemoryStream(bytes));
            return bytes;
        }

        // a file of that name in a folder of its own (LibreOffice names the pictures of an HTML page after the file it converts)
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "OfficeInterop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        static void Delete(string temp) { Directory.Delete(Path.GetDirectoryName(temp), true); }

        // Saves the workbook as it stands (with the cells written) in the format asked, or the one of the file name's extension.
        public void SaveAs([Optional] object Filename, [Optional] object FileFormat)
        {
            string target = LibreOffice.Path(Filename);
            string filter = FileFormat == null || FileFormat is System.Reflection.Missing ? Path.GetExtension(target).TrimStart('.').ToLowerInvariant()
                : Filters.TryGetValue((XlFileFormat)Convert.ToInt32(FileFormat), out string f) ? f : throw new ArgumentException("Excel cannot save in the format " + FileFormat + ".", "FileFormat");
            string xlsx = Temp(Path.GetFileNameWithoutExtension(target) + ".xlsx");
            try
            {
                File.WriteAllBytes(xlsx, Bytes());
                if (filter == "xlsx") File.Copy(xlsx, target, true);
                else LibreOffice.Convert(xlsx, target, filter);
            }
            finally { Delete(xlsx); }
        }

        internal void Publish(string sheet, string target)
        {
            string xlsx = Temp(Path.GetFileNameWithoutExtension(target) + ".xlsx");
            try
            {
                using (var copy = new ExcelPackage(new MemoryStream(Bytes())))
                {
                    if (sheet != null)
                    {
                        ExcelWorksheet shown = copy.Workbook.Worksheets[sheet] ?? throw new ArgumentException("The sheet " + sheet + " is not in the workbook.", "Sheet");
                        foreach (ExcelWorksheet ws in copy.Workbook.Worksheets)
                            if (ws != shown) ws.Hidden = eWorkSheetHidden.Hidden;   // LibreOffice leaves hidden sheets out of the HTML
                        copy.Workbook.View.ActiveTab = shown.Index - 1;
                    }
                    copy.SaveAs(new FileInfo(xlsx));
                }
                LibreOffice.Convert(xlsx, target, "html");
            }
            finally { Delete(xlsx); }
        }

        public void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook)
        {
            if (SaveChanges is bool save && save) SaveAs(Filename is string ? Filename : file);
            package?.Dispose();
            package = null;
        }
    }

    public class PublishObjects
    {
        readonly Workbook book;

        internal PublishObjects(Workbook book) { this.book = book; }

        public PublishObject Add(XlSourceType SourceType, string Filename, [Optional] object Sheet, [Optional] object Source,
            [Optional] object HtmlType, [Optional] object DivID, [Optional] object Title)
        {
            if (SourceType != XlSourceType.xlSourceSheet && SourceType != XlSourceType.xlSourceChart && SourceType != XlSourceType.xlSourceWorkbook)
                throw new NotSupportedException("Publishing " + SourceType + " is not supported.");
            return new PublishObject(book, SourceType == XlSourceType.xlSourceWorkbook ? null : Convert.ToString(Sheet), LibreOffice.Path(Filename));
        }
    }

    public class PublishObject
    {
        readonly Workbook book;
        readonly string sheet, file;

        internal PublishObject(Workbook book, string sheet, string file) { this.book = book; this.sheet = sheet; this.file = file; }

        public void Publish([Optional] object Create) { book.Publish(sheet, file); }
    }

    public class Sheets : System.Collections.IEnumerable
    {
        readonly Workbook book;
        readonly bool? charts;   // null: every sheet; true: the chart sheets; false: the worksheets

        internal Sheets(Workbook book, bool? charts) { this.book = book; this.charts = charts; }

        // foreach: a Worksheet or a Chart for each sheet
        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (ExcelWorksheet ws in book.Package.Workbook.Worksheets)
                if (charts == null || (ws is ExcelChartsheet) == charts) yield return ws is ExcelChartsheet ? (object)new Chart(ws.Name) : new Worksheet(ws);
        }

        // Index: the sheet's number (from 1) or its name
        public object get_Item(object Index)
        {
            ExcelWorksheet ws = Index is string name ? book.Package.Workbook.Worksheets[name] : book.Package.Workbook.Worksheets[Convert.ToInt32(Index)];
            return new Worksheet(ws ?? throw new ArgumentException("The workbook has no sheet " + Index + ".", "Index"));
        }
    }

    public class Worksheet
    {
        internal Worksheet(ExcelWorksheet sheet) { Cells = new Range(sheet, sheet.Cells); Name = sheet.Name; }

        public Range Cells { get; }
        public string Name { get; }
    }

    public class Chart
    {
        internal Chart(string name) { Name = name; }

        public string Name { get; }
    }

    public class Range
    {
        readonly ExcelWorksheet sheet;
        readonly ExcelRange cells;

        internal Range(ExcelWorksheet sheet, ExcelRange cells) { this.sheet = sheet; this.cells = cells; }

        public object this[object RowIndex, object ColumnIndex] => new Range(sheet, sheet.Cells[Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)]);

        public object Value2
        {
            get { return cells.Value; }
            set { cells.Value = value; }
        }
    }
}
