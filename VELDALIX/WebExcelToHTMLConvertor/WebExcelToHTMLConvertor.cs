using System.IO;
using System.Web.UI.WebControls;
using ExcelDataReader;
using OfficeOpenXml;

namespace WebExcelToHTMLConvertor
{
    /// <summary>The workbook side of the data-entry pages' Excel preview: the sheets and charts a user can show as HTML.</summary>
    public static class ExcelToHTML
    {
        /// <summary>Lists the workbook's worksheets and chart sheets in the drop-down as "Name*WorkSheet" and "Name*Chart",
        /// the form btnDisplay_Click splits: the first is selected (the caller then shows it), or with bSelectFirst false
        /// "Select One" comes first.</summary>
        public static void GetListofSheetsAndCharts(string strFileName, bool bSelectFirst, DropDownList ddl)
        {
            ddl.Items.Clear();
            if (!bSelectFirst) ddl.Items.Add(new ListItem("Select One"));
            string sExt = Path.GetExtension(strFileName).ToLowerInvariant();
            if (sExt == ".xlsx" || sExt == ".xlsm")
            {
                using (var package = new ExcelPackage(new FileInfo(strFileName)))
                    foreach (ExcelWorksheet ws in package.Workbook.Worksheets)
                        ddl.Items.Add(new ListItem(ws.Name + (ws is ExcelChartsheet ? "*Chart" : "*WorkSheet")));
                return;
            }
            using (var stream = File.OpenRead(strFileName))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do ddl.Items.Add(new ListItem(reader.Name + "*WorkSheet"));
                while (reader.NextResult());
            }
        }
    }
}
