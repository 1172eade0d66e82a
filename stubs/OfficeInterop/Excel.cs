// Stand-in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly, COM automation of EXCEL.EXE):
// the members the pages call to publish a sheet or chart of an uploaded workbook as HTML. The workbook is read with
// EPPlus; opening other formats, and the HTML, are LibreOffice's (LibreOffice.cs).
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

    public class Application
    {
        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }
        // the window of EXCEL.EXE; none here (0)
        public int Hwnd { get; set; }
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
        readonly string file;
        ExcelPackage package;

        internal Workbook(string file) { this.file = file; }

        public PublishObjects PublishObjects => new PublishObjects(this);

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
}
