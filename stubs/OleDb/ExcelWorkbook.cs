// Stands in for the Jet 4.0 / ACE 12.0 Excel drivers behind System.Data.OleDb (see OleDbConnection.cs): reads the
// workbook named by the connection string through ExcelDataReader, lists its sheets and names for
// GetSchema("Tables"), and answers `SELECT * | col, ... FROM [Sheet$] | [Sheet$A1:Z100] | [Name] [WHERE ...]` as the
// drivers do: HDR (header row, default Yes) and IMEX (1: mixed columns as text) from Extended Properties, the used
// range of the sheet, column names from the header row (F1, F2, ... where there is none; '.' becomes '#'; at most 64
// characters), each column's type guessed from its first 8 rows (a cell of another type reads as NULL unless IMEX=1
// made the column text), the WHERE clause evaluated on the rows by DataTable.Select.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ExcelDataReader;

namespace System.Data.OleDb
{
    internal sealed class ExcelWorkbook
    {
        private enum Kind { None, Number, Date, Bool, Text }

        private sealed class Area
        {
            public string Sheet;
            public int Row0, Col0, Row1, Col1;
        }

        private readonly Dictionary<string, List<object[]>> sheets = new Dictionary<string, List<object[]>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Area> names = new Dictionary<string, Area>(StringComparer.OrdinalIgnoreCase);
        private bool hdr = true, imex;

        internal static ExcelWorkbook Open(string connectionString)
        {
            var builder = new OleDbConnectionStringBuilder { ConnectionString = connectionString };
            string provider = builder.Provider;
            if (!provider.StartsWith("Microsoft.Jet.OLEDB.4.0", StringComparison.OrdinalIgnoreCase) && !provider.StartsWith("Microsoft.ACE.OLEDB.12.0", StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("The '" + provider + "' provider is not registered on the local machine.");
            var book = new ExcelWorkbook();
            if (builder.TryGetValue("Extended Properties", out object props))
            {
                foreach (string part in props.ToString().Split(';'))
                {
                    string[] kv = part.Split(new[] { '=' }, 2);
                    if (kv.Length < 2) continue;
                    if (kv[0].Trim().Equals("HDR", StringComparison.OrdinalIgnoreCase)) book.hdr = !kv[1].Trim().Equals("No", StringComparison.OrdinalIgnoreCase);
                    if (kv[0].Trim().Equals("IMEX", StringComparison.OrdinalIgnoreCase)) book.imex = kv[1].Trim() == "1";
                }
            }
            string path = builder.DataSource;
            using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var reader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration { LeaveOpen = true }))
                {
                    do
                    {
                        var rows = new List<object[]>();
                        while (reader.Read())
                        {
                            var values = new object[reader.FieldCount];
                            for (int i = 0; i < values.Length; i++) values[i] = reader.GetValue(i);
                            rows.Add(values);
                        }
                        book.sheets[reader.Name] = rows;
                    } while (reader.NextResult());
                }
                stream.Position = 0;
                if (stream.ReadByte() == 'P' && stream.ReadByte() == 'K') book.ReadDefinedNames(stream);
            }
            return book;
        }

        // The workbook-level names of an .xlsx (xl/workbook.xml) that refer to one area of a sheet; an .xls's names
        // are not read (a name without '$' then falls back to the sheet of that name, see Resolve).
        private void ReadDefinedNames(Stream stream)
        {
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                ZipArchiveEntry entry = zip.GetEntry("xl/workbook.xml");
                if (entry == null) return;
                XDocument doc;
                using (Stream s = entry.Open()) doc = XDocument.Load(s);
                foreach (XElement name in doc.Descendants().Where(e => e.Name.LocalName == "definedName" && e.Attribute("localSheetId") == null))
                {
                    Match m = Regex.Match(name.Value, @"^(?:'((?:[^']|'')+)'|([^!]+))!\$?([A-Z]+)\$?(\d+)(?::\$?([A-Z]+)\$?(\d+))?$");
                    string key = (string)name.Attribute("name");
                    if (!m.Success || key.StartsWith("_xlnm.")) continue;
                    names[key] = new Area
                    {
                        Sheet = m.Groups[1].Success ? m.Groups[1].Value.Replace("''", "'") : m.Groups[2].Value,
                        Col0 = Column(m.Groups[3].Value), Row0 = int.Parse(m.Groups[4].Value) - 1,
                        Col1 = Column(m.Groups[5].Success ? m.Groups[5].Value : m.Groups[3].Value),
                        Row1 = int.Parse(m.Groups[6].Success ? m.Groups[6].Value : m.Groups[4].Value) - 1
                    };
                }
            }
        }

        // GetSchema("Tables"): each sheet as 'Name$' (quoted when it holds other than letters, digits and '_') and
        // each name, in name order, as the drivers list them.
        internal DataTable Tables()
        {
            var table = new DataTable("Tables");
            foreach (string column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" }) table.Columns.Add(column, typeof(string));
            var list = sheets.Keys.Select(s => Regex.IsMatch(s, @"^\w+$") ? s + "$" : "'" + s.Replace("'", "''") + "$'").Concat(names.Keys).ToList();
            list.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string name in list) table.Rows.Add(null, null, name, "TABLE");
            return table;
        }

        internal DataTable Select(string commandText)
        {
            // Only SELECT, FROM and an optional WHERE are parsed. ORDER BY, GROUP BY, JOIN, UNION
            // or TOP, which the Jet and ACE drivers accept, end here in this syntax error or in an
            // unknown-column error further on.
            Match m = Regex.Match(commandText, @"^\s*SELECT\s+(?<cols>.+?)\s+FROM\s+(?<from>\[[^\]]+\]|[^\s\[\]]+)(?:\s+WHERE\s+(?<where>.+?))?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) throw new InvalidOperationException("Syntax error in query: " + commandText);
            DataTable table = Resolve(m.Groups["from"].Value.Trim('[', ']'));
            if (m.Groups["where"].Success)
            {
                DataTable rows = table.Clone();
                // The WHERE text is evaluated as a DataColumn expression rather than as Jet SQL.
                // Jet functions the expression syntax lacks, such as UCase or Mid, and ?
                // parameters raise errors here that the drivers would not.
                foreach (DataRow row in table.Select(m.Groups["where"].Value)) rows.ImportRow(row);
                table = rows;
            }
            string columns = m.Groups["cols"].Value.Trim();
            if (columns != "*")
                table = new DataView(table).ToTable(false, columns.Split(',').Select(c => c.Trim().Trim('[', ']')).ToArray());
            return table;
        }

        // [Sheet$] is the sheet's used range, [Sheet$A1:Z100] that range of it, [Name] the workbook's name, or, where
        // the workbook has no such name, the sheet of that name (a table made through the driver is both).
        private DataTable Resolve(string name)
        {
            if (name.Length > 1 && name[0] == '\'' && name[name.Length - 1] == '\'') name = name.Substring(1, name.Length - 2).Replace("''", "'");
            int dollar = name.LastIndexOf('$');
            string sheet = dollar >= 0 ? name.Substring(0, dollar) : name;
            Area area = null;
            if (dollar >= 0 && dollar < name.Length - 1)
            {
                Match m = Regex.Match(name.Substring(dollar + 1), @"^([A-Z]+)(\d*)(?::([A-Z]+)(\d*))?$", RegexOptions.IgnoreCase);
                if (!m.Success) throw new InvalidOperationException("'" + name + "' is not a valid name.");
                area = new Area
                {
                    Sheet = sheet, Col0 = Column(m.Groups[1].Value), Row0 = m.Groups[2].Value.Length > 0 ? int.Parse(m.Groups[2].Value) - 1 : 0,
                    Col1 = Column(m.Groups[3].Success ? m.Groups[3].Value : m.Groups[1].Value),
                    Row1 = !m.Groups[3].Success ? (m.Groups[2].Value.Length > 0 ? int.Parse(m.Groups[2].Value) - 1 : int.MaxValue)
                         : m.Groups[4].Value.Length > 0 ? int.Parse(m.Groups[4].Value) - 1 : int.MaxValue
                };
            }
            else if (dollar < 0 && names.TryGetValue(name, out area))
            {
                sheet = area.Sheet;
            }
            if (!sheets.TryGetValue(sheet, out List<object[]> rows))
                throw new InvalidOperationException("The Microsoft Jet database engine could not find the object '" + name + "'. Make sure the object exists and that you spell its name and the path name correctly.");
            int last = rows.FindLastIndex(r => r.Any(v => Of(v) != Kind.None));
            if (area != null) return Build(rows, area.Row0, Math.Min(area.Row1, last), area.Col0, area.Col1);
            if (last < 0) return Build(rows, 0, -1, 0, 0);
            int first = rows.FindIndex(r => r.Any(v => Of(v) != Kind.None));
            var used = Enumerable.Range(0, rows.Max(r => r.Length)).Where(c => rows.Any(r => c < r.Length && Of(r[c]) != Kind.None)).ToList();
            return Build(rows, first, last, used.First(), used.Last());
        }

        private DataTable Build(List<object[]> rows, int row0, int row1, int col0, int col1)
        {
            var table = new DataTable();
            int first = hdr ? row0 + 1 : row0;
            var kinds = new List<Kind>();
            for (int c = col0; c <= col1; c++)
            {
                object head = hdr ? Cell(rows, row0, c) : null;
                string name = Of(head) == Kind.None ? "" : Text(head).Replace('.', '#');
                if (name.Length > 64) name = name.Substring(0, 64);
                if (name.Length == 0 || table.Columns.Contains(name)) name = "F" + (c - col0 + 1);
                kinds.Add(Guess(rows, first, Math.Min(row1, first + 7), c));
                Kind kind = kinds[kinds.Count - 1];
                table.Columns.Add(name, kind == Kind.Number ? typeof(double) : kind == Kind.Date ? typeof(DateTime) : kind == Kind.Bool ? typeof(bool) : typeof(string));
            }
            for (int r = first; r <= row1; r++)
            {
                var values = new object[kinds.Count];
                for (int c = col0; c <= col1; c++) values[c - col0] = Fit(Cell(rows, r, c), kinds[c - col0]);
                table.Rows.Add(values);
            }
            return table;
        }

        // The majority type of the column's first rows (a tie goes to the number); text when IMEX=1 and they are mixed.
        private Kind Guess(List<object[]> rows, int row0, int row1, int col)
        {
            var counts = new Dictionary<Kind, int>();
            for (int r = row0; r <= row1; r++)
            {
                Kind k = Of(Cell(rows, r, col));
                if (k != Kind.None) counts[k] = counts.TryGetValue(k, out int n) ? n + 1 : 1;
            }
            if (counts.Count == 0) return Kind.Text;
            if (counts.Count > 1 && imex) return Kind.Text;
            return counts.OrderByDescending(p => p.Value).ThenBy(p => p.Key).First().Key;
        }

        private object Fit(object value, Kind kind)
        {
            Kind k = Of(value);
            if (k == Kind.None) return DBNull.Value;
            if (k == kind)
                return k == Kind.Number ? Convert.ToDouble(value, CultureInfo.InvariantCulture)
                     : value is TimeSpan ? new DateTime(1899, 12, 30).Add((TimeSpan)value) : value;
            return kind == Kind.Text && imex ? Text(value) : (object)DBNull.Value;
        }

        private static Kind Of(object value)
        {
            if (value == null || value is DBNull || (value is string s && s.Length == 0)) return Kind.None;
            if (value is bool) return Kind.Bool;
            if (value is DateTime || value is TimeSpan) return Kind.Date;
            if (value is double || value is float || value is decimal || value is int || value is long || value is short) return Kind.Number;
            return Kind.Text;
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object Cell(List<object[]> rows, int row, int col)
        {
            return row >= 0 && row < rows.Count && col < rows[row].Length ? rows[row][col] : null;
        }

        private static int Column(string letters)
        {
            int n = 0;
            foreach (char ch in letters.ToUpperInvariant()) n = n * 26 + (ch - 'A' + 1);
            return n - 1;
        }
    }
}
