// Stands in for System.Data.OleDb (OleDbConnectionStringBuilder, OleDbConnection, OleDbDataAdapter) with the
// Microsoft.Jet.OLEDB.4.0 and Microsoft.ACE.OLEDB.12.0 Excel providers, which Mono does not have. Compiled as
// source into the site's assembly, so these types take the place of the framework's for its callers (CS0436).
// Only the members the program calls; the workbook is read through ExcelDataReader (ExcelWorkbook.cs). A System.Data.OleDb
// type or member not written here would bind to Mono's, which throws: the built assembly refers to no OleDb type of System.Data.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Provider
        {
            get { return TryGetValue("Provider", out object v) ? v.ToString() : ""; }
            set { this["Provider"] = value; }
        }

        public string DataSource
        {
            get { return TryGetValue("Data Source", out object v) ? v.ToString() : ""; }
            set { this["Data Source"] = value; }
        }
    }

    public sealed class OleDbConnection
    {
        internal readonly string connectionString;
        internal ExcelWorkbook workbook;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            if (workbook != null) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            workbook = ExcelWorkbook.Open(connectionString);
        }

        public void Close()
        {
            workbook = null;
        }

        public DataTable GetSchema(string collectionName)
        {
            if (workbook == null) throw new InvalidOperationException("Invalid operation. The connection is closed.");
            if (!string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
            return workbook.Tables();
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection selectConnection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            this.selectConnection = selectConnection;
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new OleDbConnection(selectConnectionString))
        {
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        // As the provider's adapter does: a closed connection is opened for the read and closed again; the rows
        // are added to the data set's table of that name (made when missing), accepted.
        public int Fill(DataSet dataSet, string srcTable)
        {
            ExcelWorkbook book = selectConnection.workbook ?? ExcelWorkbook.Open(selectConnection.connectionString);
            DataTable table = book.Select(selectCommandText);
            table.TableName = srcTable;
            table.AcceptChanges();
            dataSet.Merge(table);
            return table.Rows.Count;
        }
    }
}
