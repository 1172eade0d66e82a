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
        /// the form btnDisplay_Click splits; with bSelectOne "Select One" comes first, so that picking any sheet posts back.</summary>
        public static void GetListofSheetsAndCharts(string strFileName, bool bSelectOne, DropDownList ddl)
        {
            ddl.Items.Clear();
            if (bSelectOne) ddl.Items.Add(new ListItem("Select One"));
            string sExt = Path.GetExtension(strFileName).ToLowerInvariant();
            if (sExt == ".xlsx" || sExt == ".xlsm")
            {
                using (var package = new ExcelPackage(new FileInfo(strFileName)))
                    foreach (ExcelWorksheet ws in package.Workbook.Worksheets)
                        ddl.Items.Add(new ListItem(ws.Name + (ws is ExcelChartsheet ? "*Chart" : "*WorkSheet"), ws.Index.ToString()));
                return;
            }
            using (var stream = File.OpenRead(strFileName))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                int n = 1;
                do ddl.Items.Add(new ListItem(reader.Name + "*WorkSheet", (n++).ToString()));
                while (reader.NextResult());
            }
        }
    }
}
