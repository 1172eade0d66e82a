/*
 * Wraps one SqlConnection per instance, whose connection string comes from the
 * XBRLConnectionString configuration entry, and routes every query, execute and list-binding
 * method through CreateDbCommand and AttachParameters. As a result, all commands share that
 * connection, an unlimited timeout and "@"-prefixed named parameters. SqlBulkCopy methods load
 * DataTables into named tables, and the mapping variant renames chosen source columns for specific
 * destination tables. A second group fetches company master details from a remote web page and
 * parses its HTML table rows, by position or by label, into one pipe-delimited string. The rest
 * sends SMTP mail, streams files to the current HTTP response, purges aged files under
 * ~/attachments and does small calculations.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Configuration;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Common;
using System.Collections;
using System.Threading;
using System.Net.Mime;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Web.Configuration;
using Newtonsoft.Json;

public class clsDBOperation
{
    /// <summary>
    /// Factory for the SqlClient provider, set in the constructor; every command, parameter and
    /// data adapter in this class is created through it, so it must be set before any query method
    /// runs.
    /// </summary>
    private DbProviderFactory provider;
    /// <summary>
    /// The single connection shared by every method of this instance; it is protected so derived
    /// classes can use OpenConnection and CloseConnection on it. Because GetDataReader leaves it
    /// open for the reader, any later call that closes it also closes that reader.
    /// </summary>
    protected SqlConnection ConnStr = new SqlConnection();
    /// <summary>
    /// Holds the price found by the last successful lookup in GetMinimumCharges and keeps it
    /// between calls on the same instance; it starts at 0.
    /// </summary>
    private decimal MinimumCharges = 0;
    public clsDBOperation()
    {
        // The factory must exist before CreateDbCommand, AttachParameters or CreateDataAdapter are
        // called, so it is resolved first.
        provider = DbProviderFactories.GetFactory("System.Data.SqlClient");
        // Connection state is tested throughout this class by comparing the enum's name text,
        // "Open" or "Closed", rather than the enum value.
        if (ConnStr.State.ToString() == "Open")
        {
            ConnStr.Close();
        }
        try
        {            
            // When the configuration entry is missing, the indexer yields null and ToString throws
            // a NullReferenceException, which is a SystemException and so lands in the catch
            // below; the connection string then stays unset and any later Open fails.
            ConnStr.ConnectionString = ConfigurationManager.ConnectionStrings["XBRLConnectionString"].ToString();
        }            
        catch (SystemException exp)
        {
            // Writing the message needs an active HTTP request, since HttpContext.Current is read
            // directly.
            HttpContext.Current.Response.Write(exp.Message);
        }
    }
    /// <summary>
    /// Opens only from the Closed state; Open, Connecting or Broken connections are left as they
    /// are, so calling this twice in a row is harmless.
    /// </summary>
    protected void OpenConnection()
    {
        // Checking first avoids the InvalidOperationException that Open raises on a connection
        // that is already open.
        if (ConnStr.State.ToString() == "Closed")
        {
            ConnStr.Open();
        }
    }

    /// <summary>
    /// Closes only when the state is Open, so it can be called after a method that may or may not
    /// have opened the connection.
    /// </summary>
    protected void CloseConnection()
    {
        if (ConnStr.State.ToString() == "Open")
        {
            ConnStr.Close();
        }
    }

    private void AttachParameters(DbCommand command, Hashtable hstParameters)
    {
        try
        {
            IEnumerator kenums = hstParameters.Keys.GetEnumerator();
            while (kenums.MoveNext())
            {
                DbParameter sqlParam = provider.CreateParameter();
                // The prefix is always added, so a key that already starts with "@" would end up
                // with two.
                sqlParam.ParameterName = "@" + kenums.Current;
                sqlParam.Value = hstParameters[kenums.Current];
                command.Parameters.Add(sqlParam);
            }
        }
        catch (Exception ex)
        {
            // On any error the loop stops, the message and source are written to the response, and
            // the command keeps whichever parameters were added before the failure.
            HttpContext.Current.Response.Write("Error : " + ex.Message + " </br> Source : " + ex.Source);
        }
    }

    /// <summary>
    /// Builds a command bound to the shared connection without opening it; opening is left to the
    /// caller or to the data adapter.
    /// </summary>
    private DbCommand CreateDbCommand(string commandText, CommandType commandType)
    {
        DbCommand command = provider.CreateCommand();
        try
        {
            // A timeout of 0 means ADO.NET waits without limit for the command to finish.
            command.CommandTimeout = 0;
            command.Connection = ConnStr;
            command.CommandText = commandText;
            command.CommandType = commandType;
        }
        catch
        {

        }
        return command;
    }

    #region Select Opertaion
    /// <summary>
    /// This will return a Dataset that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <param name="tableName">Name of the table need to be included in dataset</param>
    /// <returns></returns>
    public DataSet GetDataSet(string commandText, CommandType commandType, Hashtable hstParameters, string tableName)
    {
        // Parameters are attached only when the table is non-null and non-empty; otherwise the
        // command runs with none.
        DbCommand command = CreateDbCommand(commandText, commandType);
        command.CommandTimeout = 0;
        if (hstParameters != null)
        {
            if (hstParameters.Count > 0)
            {
                AttachParameters(command, hstParameters);
            }
        }

        DataSet data = new DataSet();
        DbDataAdapter adapter = provider.CreateDataAdapter();
        // DbDataAdapter.Fill opens the connection when it is closed and closes it again
        // afterwards, so this method needs no explicit open or close; if the connection is already
        // open, Fill leaves it open.
        adapter.SelectCommand = command;
        // With no table name, Fill uses the default names Table, Table1 and so on for each result
        // set; with a name, the first result set gets that name.
        if (tableName != "" && tableName != null)
        {
            adapter.Fill(data, tableName);
        }
        else
        {
            adapter.Fill(data);
        }

        return data;
    }
    /// <summary>
    /// This will return a Dataset that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <returns></returns>
    public DataSet GetDataSet(string commandText, CommandType commandType, Hashtable hstParameters)
    {
        // Each shorter overload below forwards to the four-argument version, filling omitted parts
        // with CommandType.Text and null.
        return GetDataSet(commandText, commandType, hstParameters, null);
    }
    /// <summary>
    /// This will return a Dataset that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="tableName">Name of the table need to be included in dataset</param>
    /// <returns></returns>
    public DataSet GetDataSet(string commandText, CommandType commandType, string tableName)
    {
        return GetDataSet(commandText, commandType, null, tableName);
    }
    /// <summary>
    /// This will return a Dataset that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <returns></returns>
    public DataSet GetDataSet(string commandText, CommandType commandType)
    {
        return GetDataSet(commandText, commandType, null, null);
    }
    /// <summary>
    /// This will return a Dataset that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="tableName">Name of the table need to be included in dataset</param>
    /// <returns></returns>
    public DataSet GetDataSet(string commandText, string tableName)
    {
        return GetDataSet(commandText, CommandType.Text, null, tableName);
    }
    /// <summary>
    /// This will return a Dataset that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <returns></returns>
    public DataSet GetDataSet(string commandText)
    {
        return GetDataSet(commandText, CommandType.Text, null, null);
    }
    /// <summary>
    /// This will return a DataTable that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <returns></returns>
    public DataTable GetDataTable(string commandText, CommandType commandType, Hashtable hstParameters)
    {
        // Same path as GetDataSet, but Fill into a DataTable keeps only the first result set the
        // command returns.
        DbCommand command = CreateDbCommand(commandText, commandType);
        command.CommandTimeout = 0;
        if (hstParameters != null)
        {
            if (hstParameters.Count > 0)
            {
                AttachParameters(command, hstParameters);
            }
        }

        DataTable data = new DataTable();
        DbDataAdapter adapter = provider.CreateDataAdapter();
        adapter.SelectCommand = command;
        // Fill opens and closes the shared connection itself when it is closed, as in GetDataSet.
        adapter.Fill(data);

        return data;
    }
    /// <summary>
    /// This will return a DataTable that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <returns></returns>
    public DataTable GetDataTable(string commandText, CommandType commandType)
    {
        // Forwards with no parameters; the three-argument version treats null as none.
        return GetDataTable(commandText, commandType, null);
    }
    /// <summary>
    /// This will return a DataTable that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <returns></returns>
    public DataTable GetDataTable(string commandText)
    {
        return GetDataTable(commandText, CommandType.Text, null);
    }
    /// <summary>
    /// This will return a DataReader that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <returns></returns>
    public DbDataReader GetDataReader(string commandText, CommandType commandType, Hashtable hstParameters)
    {
        DbCommand command = CreateDbCommand(commandText, commandType);
        // These three assignments repeat what CreateDbCommand already set, so they change nothing.
        command.Connection = ConnStr;
        command.CommandText = commandText;
        command.CommandType = commandType;
        if (hstParameters != null)
        {
            // Unlike the other methods, parameters are attached whenever the table is non-null; an
            // empty table simply adds none.
            AttachParameters(command, hstParameters);
        }

        // Closing and reopening ensures the reader starts on a freshly opened connection; any
        // reader previously returned by this instance is closed with it.
        CloseConnection();
        OpenConnection();

        // The default command behaviour is used, so closing the reader does not close the
        // connection; it stays open until CloseConnection or another method of this instance
        // closes it.
        DbDataReader drTemp = command.ExecuteReader();

        return (drTemp);
    }
    /// <summary>
    /// This will return a DataReader that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <returns></returns>
    public DbDataReader GetDataReader(string commandText, CommandType commandType)
    {
        return GetDataReader(commandText, commandType, null);
    }
    /// <summary>
    /// This will return a DataReader that contains any result of SQL type queries
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <returns></returns>
    public DbDataReader GetDataReader(string commandText)
    {
        return GetDataReader(commandText, CommandType.Text, null);
    }
    #endregion
    #region Execute Operation
    /// <summary>
    /// This method will return the number of rows affected
    /// </summary>
    /// <param name="commandText">Non Query Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <returns></returns>
    public int ExecuteNonQuery(string commandText, CommandType commandType, Hashtable hstParameters)
    {
        // Opens the shared connection, runs the statement and closes it, returning the count
        // reported by the server. With SET NOCOUNT ON in a stored procedure, SqlClient reports -1.
        DbCommand command = CreateDbCommand(commandText, commandType);
        command.Connection = ConnStr;
        command.CommandText = commandText;
        command.CommandType = commandType;
        if (hstParameters != null)
        {
            if (hstParameters.Count > 0)
            {
                AttachParameters(command, hstParameters);
            }
        }
        int rowAffected = 0;
        // OpenConnection does nothing if the connection is already open, for example after
        // GetDataReader, and the close that follows then closes it anyway.
        OpenConnection();
        // If this throws, the close below is skipped and the connection stays open; the next
        // OpenConnection then sees Open and reuses it.
        rowAffected = command.ExecuteNonQuery();
        CloseConnection();
        return rowAffected;
    }
    /// <summary>
    /// This method will return the number of rows affected
    /// </summary>
    /// <param name="commandText">Non Query Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <returns></returns>
    public int ExecuteNonQuery(string commandText, CommandType commandType)
    {
        return ExecuteNonQuery(commandText, commandType, null);
    }
    /// <summary>
    /// This method will return the number of rows affected
    /// </summary>
    /// <param name="commandText">Non Query Statement</param>
    /// <returns></returns>
    public int ExecuteNonQuery(string commandText)
    {
        return ExecuteNonQuery(commandText, CommandType.Text, null);
    }
    /// <summary>
    /// This will return the first cell in the table it just for pulling value
    /// </summary>
    /// <param name="commandText">Query</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <returns></returns>
    public object ExecuteScalar(string commandText, CommandType commandType, Hashtable hstParameters)
    {
        // Returns the first column of the first row; the result is null when no row comes back and
        // DBNull.Value when that cell is NULL, so callers must handle both before converting.
        DbCommand command = CreateDbCommand(commandText, commandType);
        command.Connection = ConnStr;
        command.CommandText = commandText;
        command.CommandType = commandType;
        // The timeout is set again here, although CreateDbCommand already set it to 0.
        command.CommandTimeout = 0;
        if (hstParameters != null)
        {
            if (hstParameters.Count > 0)
            {
                AttachParameters(command, hstParameters);
            }
        }
        object rVal = null;
        OpenConnection();
        // Like ExecuteNonQuery, a failure here leaves the connection open because the close is
        // skipped.
        rVal = command.ExecuteScalar();
        CloseConnection();
        return rVal;
    }
    /// <summary>
    /// This will return the first cell in the table it just for pulling value
    /// </summary>
    /// <param name="commandText">Query</param>
    /// <param name="commandType">Type of Command</param>
    /// <returns></returns>
    public object ExecuteScalar(string commandText, CommandType commandType)
    {
        return ExecuteScalar(commandText, commandType, null);
    }
    /// <summary>
    /// This will return the first cell in the table it just for pulling value
    /// </summary>
    /// <param name="commandText">Query</param>
    /// <returns></returns>
    public object ExecuteScalar(string commandText)
    {
        return ExecuteScalar(commandText, CommandType.Text, null);
    }
    #endregion
    #region Data Bind

    /// <summary>
    ///  This will fill teh data into the Radiobuttonlist
    /// </summary>    
    /// <param name="RBL">RadioButton listing control</param>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="hstParameters">Parameters</param>
    /// <param name="strFieldText">Field Name Display</param>
    /// <param name="strFieldValue">Field Name Value</param>
    /// <returns></returns>
    public RadioButtonList FillRadioButtonListing(RadioButtonList RBL, string commandText, Hashtable hstParameters, string strFieldText, string strFieldValue)
    {
        // Items are cleared before querying, so a failed query leaves the list empty rather than
        // showing stale entries.
        RBL.Items.Clear();
        // Always a text command; this method has no CommandType argument.
        DbCommand command = CreateDbCommand(commandText, CommandType.Text);
        command.Connection = ConnStr;
        command.CommandText = commandText;
        command.CommandType = CommandType.Text;
        if (hstParameters != null)
        {
            if (hstParameters.Count > 0)
            {
                AttachParameters(command, hstParameters);
            }
        }

        DataSet data = new DataSet();
        try
        {
            DbDataAdapter adapter = provider.CreateDataAdapter();
            adapter.SelectCommand = command;
            // Fill opens and closes the connection on its own, so no explicit Open is needed here.
            adapter.Fill(data);
            RBL.DataSource = data;
            RBL.DataTextField = strFieldText;
            RBL.DataValueField = strFieldValue;
            // The first table of the DataSet is used as the binding source, with the given column
            // names for display text and value.
            RBL.DataBind();
            // Pre-selects the first item. When the query returns no rows, Items[0] throws; the
            // empty catch swallows it and the list remains empty.
            RBL.Items[0].Selected = true;
        }
        catch (Exception ex)
        {
        }
        // Disposing the DataSet after DataBind is fine, because binding has already copied the
        // rows into list items.
        data.Dispose();
        return RBL;
    }
    public RadioButtonList FillRadioButtonList(RadioButtonList RBL, string commandText, string strFieldText, string strFieldValue)
    {
        // Parameterless shortcut; note this name ends in List while the full version ends in
        // Listing.
        return FillRadioButtonListing(RBL, commandText, null, strFieldText, strFieldValue);
    }
    /// <summary>
    /// This will fill the data into the Dropdownlist
    /// </summary>
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <param name="strFieldText">Field Name Display</param>
    /// <param name="strFieldValue">Field Name Value</param>
    /// <returns></returns>
    public DropDownList FillDropDownList(DropDownList DDL, string commandText, CommandType commandType, Hashtable hstParameters, string strFieldText, string strFieldValue)
    {
        // Forwards with IsDefault set to true, so the "Select One" placeholder is added.
        return FillDropDownList(DDL, commandText, commandType, hstParameters, strFieldText, strFieldValue, true);
    }

    /// <summary>
    /// This will fill the data into the Dropdownlist
    /// Using Default Parameter ("[Select One]")
    /// </summary>        
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <param name="strFieldText">Field Name Display</param>
    /// <param name="strFieldValue">Field Name Value</param>
    /// <returns></returns>
    public DropDownList FillDropDownList(DropDownList DDL, string commandText, CommandType commandType, Hashtable hstParameters, string strFieldText, string strFieldValue, bool IsDefault)
    {
        // Clearing first means a query error leaves an empty list instead of the previous items.
        DDL.Items.Clear();
        DbCommand command = CreateDbCommand(commandText, commandType);
        command.Connection = ConnStr;
        command.CommandText = commandText;
        command.CommandType = commandType;
        if (hstParameters != null)
        {
            if (hstParameters.Count > 0)
            {
                AttachParameters(command, hstParameters);
            }
        }

        DataSet data = new DataSet();
        try
        {
            DbDataAdapter adapter = provider.CreateDataAdapter();
            adapter.SelectCommand = command;
            adapter.Fill(data);
            DDL.DataSource = data;
            DDL.DataTextField = strFieldText;
            DDL.DataValueField = strFieldValue;
            DDL.DataBind();
            // The placeholder is inserted after DataBind, since binding rebuilds the item list and
            // would remove an item added earlier. Its value "0" is what a page sees when nothing
            // real is chosen.
            if (IsDefault)
                DDL.Items.Insert(0, new ListItem("Select One", "0"));
        }
        catch (Exception ex)
        {
        }        
        data.Dispose();
        return DDL;
    }

    /// <summary>
    /// This will fill the data into the Dropdownlist
    /// Using Default Parameter ("[Select One]")
    /// Without Parameters
    /// </summary>        
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>        
    /// <param name="strFieldText">Field Name Display</param>
    /// <param name="strFieldValue">Field Name Value</param>
    /// <returns></returns>
    public DropDownList FillDropDownList(DropDownList DDL, string commandText, CommandType commandType, string strFieldText, string strFieldValue, bool IsDefatul)
    {
        // Forwards without parameters while keeping the caller's choice about the placeholder.
        return FillDropDownList(DDL, commandText, commandType, null, strFieldText, strFieldValue, IsDefatul);
    }

    public DropDownList FillDropDownList(DropDownList DDL, string commandText, CommandType commandType, string strFieldText, string strFieldValue)
    {
        // Forwards to the six-argument overload, which adds the placeholder.
        return FillDropDownList(DDL, commandText, commandType, null, strFieldText, strFieldValue);
    }

    public DropDownList FillDropDownList(DropDownList DDL, string commandText, string strFieldText, string strFieldValue, bool IsDefatul)
    {
        // Text-command shortcut that lets the caller turn the placeholder off.
        return FillDropDownList(DDL, commandText, CommandType.Text, null, strFieldText, strFieldValue, IsDefatul);
    }

    public DropDownList FillDropDownList(DropDownList DDL, string commandText, string strFieldText, string strFieldValue)
    {
        // Text command, no parameters, placeholder on.
        return FillDropDownList(DDL, commandText, CommandType.Text, null, strFieldText, strFieldValue, true);
    }
    /// <summary>
    /// This will Fill the data into the ListBox
    /// </summary>    
    /// <param name="commandText">SQL Statement</param>
    /// <param name="commandType">Type of Command</param>
    /// <param name="hstParameters">Parameters</param>
    /// <param name="strFieldText">Field Name Display</param>
    /// <param name="strFieldValue">Field Name Value</param>
    /// <returns></returns>
    public ListBox FillListBox(ListBox LBX, string commandText, CommandType commandType, Hashtable hstParameters, string strFieldText, string strFieldValue)
    {
        // Same query-and-bind path as FillDropDownList, with no placeholder item.
        LBX.Items.Clear();
        DbCommand command = CreateDbCommand(commandText, commandType);
        command.Connection = ConnStr;
        command.CommandText = commandText;
        command.CommandType = commandType;
        if (hstParameters != null)
        {
            if (hstParameters.Count > 0)
            {
                AttachParameters(command, hstParameters);
            }
        }

        DataSet data = new DataSet();
        try
        {
            DbDataAdapter adapter = provider.CreateDataAdapter();
            adapter.SelectCommand = command;
            adapter.Fill(data);
            LBX.DataSource = data;
            LBX.DataTextField = strFieldText;
            LBX.DataValueField = strFieldValue;
            LBX.DataBind();
            // A special case for the control whose ID is lbReason2. When the command returns no
            // result set at all, the list is unbound and hidden. A result set with zero rows still
            // creates a table, so that case keeps the list visible but empty.
            if (LBX.ID == "lbReason2")
            {
                if (data.Tables.Count <= 0)
                {
                    LBX.DataSource = null;
                    LBX.DataBind();
                    LBX.Visible = false;
                }
            }
        }
        catch (Exception ex)
        {
        }
        // Any error during fill or bind is swallowed, and the ListBox is returned in whatever
        // state it reached.
        data.Dispose();
        return LBX;
    }

    public ListBox FillListBox(ListBox LBX, string commandText, CommandType commandType, string strFieldText, string strFieldValue)
    {
        // Forwards with no parameters.
        return FillListBox(LBX, commandText, commandType, null, strFieldText, strFieldValue);
    }

    public ListBox FillListBox(ListBox LBX, string commandText, string strFieldText, string strFieldValue)
    {
        // Text-command, parameterless shortcut.
        return FillListBox(LBX, commandText, CommandType.Text, null, strFieldText, strFieldValue);
    }
    #endregion

    public bool BulkEnterData(DataTable Dt, string tblName)
    {
        // No column mappings are added, so SqlBulkCopy matches source columns to destination
        // columns by position; the DataTable's column order must match the table's.
        SqlBulkCopy objBulk = new SqlBulkCopy(ConnStr);
        objBulk.DestinationTableName = tblName;
        // Opens only when closed; an already open connection is reused and then closed below.
        if (ConnStr.State == ConnectionState.Closed)
            ConnStr.Open();
        // Errors are not caught here; they propagate to the caller and leave the connection open.
        // The method returns true only after a completed write.
        objBulk.WriteToServer(Dt);
        ConnStr.Close();
        return true;
    }

    /// <summary>
    /// Loads parsed tag rows through explicit name mappings, so the DataTable's column order does
    /// not matter, only its column names. Any error, including a missing source column, makes it
    /// return false instead of throwing.
    /// </summary>
    public bool XMLImportBulkData(DataTable Dt, string tblName)
    {
        try
        {

            // A new bulk copy object is built for each call and bound to the shared connection.
            SqlBulkCopy objBulk = new SqlBulkCopy(ConnStr);
            objBulk.DestinationTableName = tblName;

            //Mapping Header Columns
            objBulk.ColumnMappings.Add(Dt.Columns["uCompId"].ToString(), "uCompId");
            // Each mapping reads a source column by name; Dt.Columns[...] returns null for an
            // absent name, so ToString throws and the catch returns false. Renamed pairs include
            // Value to TagValue and AxisName, AxisName1 to Axis1, Member1.
            objBulk.ColumnMappings.Add(Dt.Columns["nClientId"].ToString(), "nClientId");
            objBulk.ColumnMappings.Add(Dt.Columns["finYear"].ToString(), "finYear");
            objBulk.ColumnMappings.Add(Dt.Columns["TagName"].ToString(), "TagName");
            objBulk.ColumnMappings.Add(Dt.Columns["Value"].ToString(), "TagValue");
            objBulk.ColumnMappings.Add(Dt.Columns["ReportType"].ToString(), "ReportType");
            objBulk.ColumnMappings.Add(Dt.Columns["TagId"].ToString(), "TagId");
            objBulk.ColumnMappings.Add(Dt.Columns["ContextRef"].ToString(), "ContextRef");
            objBulk.ColumnMappings.Add(Dt.Columns["AxisName"].ToString(), "Axis1");
            objBulk.ColumnMappings.Add(Dt.Columns["AxisName1"].ToString(), "Member1");
            objBulk.ColumnMappings.Add(Dt.Columns["AxisName2"].ToString(), "Axis2");
            objBulk.ColumnMappings.Add(Dt.Columns["AxisName3"].ToString(), "Member2");
            objBulk.ColumnMappings.Add(Dt.Columns["AxisName4"].ToString(), "Axis3");
            objBulk.ColumnMappings.Add(Dt.Columns["AxisName5"].ToString(), "Member3");

            // An open connection is closed first so that the Open below cannot throw for an
            // already open connection.
            if (ConnStr.State.ToString() == "Open")
            {
                ConnStr.Close();
            }
            ConnStr.Open();
            objBulk.WriteToServer(Dt);
            // On error this close is skipped, and the connection stays open after the method
            // returns false.
            ConnStr.Close();
        }
        catch (Exception ex)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Copies a DataTable into tblName by source-to-destination column name. The columns sFinYear
    /// and validate (any case) are skipped, sFinYear1 is written into sFinYear, and a fixed set of
    /// shortened source names are mapped to longer destination names, but only for the listed
    /// destination tables.
    /// </summary>
    public bool BulkEnterDataMapping(DataTable Dt, string tblName)
    {
        SqlBulkCopy objBulk = new SqlBulkCopy(ConnStr);
        objBulk.DestinationTableName = tblName;
        string colString = "", colaString = "";
        foreach (DataColumn col in Dt.Columns)
        {
            // Column names are compared in lower case, so SFINYEAR and sFinYear are both skipped.
            if (col.ColumnName.ToLower() != "sfinyear" && col.ColumnName.ToLower() != "validate")
            {
                if (col.ColumnName.ToLower() == "sfinyear1")
                {
                    // The mapping names the source column as the literal sFinYear1, not as the
                    // DataTable's own spelling of that name.
                    objBulk.ColumnMappings.Add("sFinYear1", "sFinYear");
                    colString = colString + ",sFinYear";
                    colaString = colaString + "," + "sFinYear1";
                }
                else if (col.ColumnName.ToLower() == "amountofissueallottedforcontractswithoutpaymentreceivedincashdur" && tblName.ToLower() == "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "AmountOfIssueAllottedForContractsWithoutPaymentReceivedInCashDuringPeriod");
                    colString = colString + ",AmountOfIssueAllottedForContractsWithoutPaymentReceivedInCashDuringPeriod";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "reasonforfollowingdifferenttreatmentforreservesfromprescribedin" && tblName.ToLower() == "tblMCA400700_DetailsOfAmalgamation".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "ReasonForFollowingDifferentTreatmentForReservesFromPrescribedInStatementOfAmalgamatingCompany");
                    colString = colString + ",ReasonForFollowingDifferentTreatmentForReservesFromPrescribedInStatementOfAmalgamatingCompany";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "DeviationInAccountingTreatmentOfReservesFollowedAsPrescribedInSt".ToLower() && tblName.ToLower() == "tblMCA400700_DetailsOfAmalgamation".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "DeviationInAccountingTreatmentOfReservesFollowedAsPrescribedInStatute");
                    colString = colString + ",DeviationInAccountingTreatmentOfReservesFollowedAsPrescribedInSt";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "DetailsOfProportionsOfItemsForWhichDifferentAccountingPoliciesFo".ToLower() && tblName.ToLower() == "tblMCA401600_DetailsOfInvestmentsInJointVentures".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "DetailsOfProportionsOfItemsForWhichDifferentAccountingPoliciesFollowedByJointVenture");
                    colString = colString + ",DetailsOfProportionsOfItemsForWhichDifferentAccountingPoliciesFo";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "ContingentLiabilitiesIncurredByVenturerInRelationToInterestsInJo".ToLower() && tblName.ToLower() == "tblMCA401600_DetailsOfInvestmentsInJointVentures".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "ContingentLiabilitiesIncurredByVenturerInRelationToInterestsInJointVentures");
                    colString = colString + ",ContingentLiabilitiesIncurredByVenturerInRelationToInterestsInJo";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "ContingentLiabilitiesForWhichrVenturersAreLiableForLiabilitiesOf".ToLower() && tblName.ToLower() == "tblMCA401600_DetailsOfInvestmentsInJointVentures".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "ContingentLiabilitiesForWhichrVenturersAreLiableForLiabilitiesOfOtherVenturers");
                    colString = colString + ",ContingentLiabilitiesForWhichrVenturersAreLiableForLiabilitiesOf";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "WhetherFinancialYearofSubsidiaryCoincidesWithFinancialYearofHold".ToLower() && tblName.ToLower() == "tblMCA401300_DetailsOfSubsidiaries".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "WhetherFinancialYearofSubsidiaryCoincidesWithFinancialYearofHoldingCompany");
                    colString = colString + ",WhetherFinancialYearofSubsidiaryCoincidesWithFinancialYearofHold";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "AggregateAmountOfProfitLossOfSubsidiaryForPreviousYearsSinceItBe".ToLower() && tblName.ToLower() == "tblMCA401300_DetailsOfSubsidiaries".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "AggregateAmountOfProfitLossOfSubsidiaryForPreviousYearsSinceItBecameSubsidiary");
                    colString = colString + ",AggregateAmountOfProfitLossOfSubsidiaryForPreviousYearsSinceItBe";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "AggregateAmountOfSubsidiaryNotAccountedForPreviousYearsSinceItBe".ToLower() && tblName.ToLower() == "tblMCA401300_DetailsOfSubsidiaries".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "AggregateAmountOfSubsidiaryNotAccountedForPreviousYearsSinceItBecameSubsidiary");
                    colString = colString + ",AggregateAmountOfSubsidiaryNotAccountedForPreviousYearsSinceItBe";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "AggregateAmountOfSubsidiaryAccountedForPreviousYearsSinceItBecam".ToLower() && tblName.ToLower() == "tblMCA401300_DetailsOfSubsidiaries".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "AggregateAmountOfSubsidiaryAccountedForPreviousYearsSinceItBecameSubsidiary");
                    colString = colString + ",AggregateAmountOfSubsidiaryAccountedForPreviousYearsSinceItBecam";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "DetailsOfAssetsLiabilitiesOfSubsidiaryIncludedInConsolidatedStat".ToLower() && tblName.ToLower() == "tblMCA401300_DetailsOfSubsidiaries".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "DetailsOfAssetsLiabilitiesOfSubsidiaryIncludedInConsolidatedStatements");
                    colString = colString + ",DetailsOfAssetsLiabilitiesOfSubsidiaryIncludedInConsolidatedStat";
                    colaString = colaString + "," + col.ColumnName;
                }
                else if (col.ColumnName.ToLower() == "NatureOfRelationshipWithSubsidiaryWhereParentHasDirectlyOrIndire".ToLower() && tblName.ToLower() == "tblMCA401300_DetailsOfSubsidiaries".ToLower())
                {
                    objBulk.ColumnMappings.Add(col.ColumnName, "NatureOfRelationshipWithSubsidiaryWhereParentHasDirectlyOrIndirectlyLessThanHalfOfVotingPower");
                    colString = colString + ",NatureOfRelationshipWithSubsidiaryWhereParentHasDirectlyOrIndire";
                    colaString = colaString + "," + col.ColumnName;
                }
                else
                {
                    // Any column not matched above maps to the destination column with the same
                    // name.
                    objBulk.ColumnMappings.Add(col.ColumnName, col.ColumnName);
                    colString = colString + "," + col.ColumnName;
                    colaString = colaString + "," + col.ColumnName;
                }
            }
        }
        // Closing an already open connection first keeps the Open below from throwing.
        if (ConnStr.State.ToString() == "Open")
        {
            ConnStr.Close();
        }
        ConnStr.Open();
        // Exceptions propagate to the caller; the method returns true only after the write
        // finishes.
        objBulk.WriteToServer(Dt);
        ConnStr.Close();
        return true;
    }
    /// <summary>
    /// This will create a datable dynamically
    /// </summary>
    /// <param name="tblName">Name of the datatable</param>
    /// <param name="Parame">Takes value in pairs e.g. "ColumnName",typeof(dataType)</param>
    /// <returns></returns>
    public DataTable CreateDataTable(string tblName, params object[] Parame)
    {
        // Builds a DataTable from name and type-name pairs. An empty or odd-length list returns a
        // table with no name and no columns.
        DataTable Dt = new DataTable();
        if (Parame.Length > 0 && Parame.Length % 2 == 0)
        {
            Dt.TableName = tblName;
            for (int i = 0; i < Parame.Length; i = i + 2)
            {
                // The name is taken from an even index and the type from the next odd index.
                DataColumn col = new DataColumn(Parame[i].ToString());
                // The type text is appended to "System.", so a short name such as "Int32" or
                // "Decimal" becomes System.Int32 or System.Decimal. A typeof value's ToString
                // already carries the System prefix, so passing a Type gives System.System.Int32
                // and GetType returns null for that.
                col.DataType = System.Type.GetType("System." + Parame[i + 1].ToString());
                Dt.Columns.Add(col);
            }
        }
        return Dt;
    }
    /// <summary>
    /// This will add the record into Datatable
    /// </summary>
    /// <param name="Dt">Datatable instance</param>
    /// <param name="Params">Value for each column in datatable</param>
    public void AddRow(DataTable Dt, params object[] Params)
    {
        // A null table is ignored without an error.
        if (Dt == null) return;
        DataRow Dr = Dt.NewRow();
        for (int i = 0; i < Params.Length; i++)
        {
            // Values fill columns by position. More values than columns throws, and fewer leaves
            // the remaining columns at their defaults.
            Dr[i] = Params[i];
        }
        Dt.Rows.Add(Dr);
    }

    /// <summary>
    /// Rounds a non-negative integer to the nearest ten, with 5 rounding up: 44 has remainder 4 and
    /// becomes 40, 45 has remainder 5 and becomes 50, 7 becomes 10. Negative values are returned
    /// unchanged.
    /// </summary>
    public int Round(int Val)
    {
        if (Val < 0)
        {
            return Val;
        }
        // The remainder decides the direction: 5 to 9 goes up to the next multiple of ten, 0 to 4
        // goes down.
        int remVal = Val % 10;
        if (remVal > 4)
        {
            Val = Val + (10 - remVal);
        }
        else
        {
            Val = Val - remVal;
        }
        return Val;
    }

    /// <summary>
    /// Returns the larger of Amount and the minimum price configured for the product. For example,
    /// a stored price of 500 with Amount 320 gives 500, while Amount 800 gives 800.
    /// </summary>
    public decimal GetMinimumCharges(string ProductCode, decimal Amount)
    {
        // Picks one row: the highest IDCMinimumChargesID among rows for this product whose
        // DateFrom, converted to text in style 101, compares at or below today's date in the same
        // text form.
        string query = "Select Top 1  MCD.Price as Price"
                        + " FROM tbPMIDCMinimumChargesDetails MCD "
                        + " Where Convert(Varchar(10),MCD.DateFrom,101) <= Convert(Varchar(10),GETDATE(),101) "
                        + " AND MCD.ProductCode=@ProductCode Order By IDCMinimumChargesID DESC";
        Hashtable hstParameters = new Hashtable();
        hstParameters.Add("ProductCode", ProductCode);
        DataTable dtTemp = GetDataTable(query, CommandType.Text, hstParameters);
        // When no row matches, MinimumCharges keeps its previous value, 0 on a fresh instance or
        // the last price found by this instance, and that value is used in the comparison.
        if (dtTemp.Rows.Count > 0)
        {
            MinimumCharges = Convert.ToDecimal(dtTemp.Rows[0]["Price"]);
        }
        // A tie returns Amount, which is the same value.
        if (MinimumCharges > Amount)
        {
            return MinimumCharges;
        }
        return Amount;
    }

    /// <summary>
    /// Zero counts as non-negative and returns true; only values below zero return false.
    /// </summary>
    public bool CheckNegativeAmount(Int16 Amount)
    {
        if (Amount < 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Looks up a company by CIN through the IEBrowser type, then parses the returned HTML into a
    /// pipe-delimited record. The record holds 22 fields: company name, two address lines, country,
    /// state, city, PIN and email first, then registry fields, and the reformatted raw address
    /// last. Any exception, or HTML without the resultTab1 marker, yields the empty pipe string.
    /// </summary>
    public string GetDetailsOnline1415(string CIN)
    {
        try
        {         
            string url = "http://www.mca.gov.in/mcafoportal/viewCompanyMasterData.do";

            string[] sp = new string[]{};
            // The event starts unsignalled; IEBrowser receives it and is expected to set it, and
            // WaitAll blocks this thread until then, with no timeout.
            AutoResetEvent _event = new AutoResetEvent(false);
            string htmlResult = null;           
            IEBrowser l_IEBrowser = new IEBrowser(_event, url);
            l_IEBrowser.CIN = CIN;
            WaitHandle.WaitAll(new AutoResetEvent[] { _event });
            // After the signal, the loop still spins in 1 ms sleeps until HtmlResult is non-null,
            // so the parse below never sees a null page.
            while (l_IEBrowser == null || l_IEBrowser.HtmlResult == null)
            { Thread.Sleep(1); }
            htmlResult = l_IEBrowser.HtmlResult;
            l_IEBrowser.Dispose();
            // Upper-case cell and row tags are lower-cased, so the splitting and matching below
            // only have to handle lower-case tags.
            htmlResult = htmlResult.Replace("<TD", "<td").Replace("<TR", "<tr").Replace("</TD>", "</td>").Replace("</TR>", "</tr>");
            if (htmlResult.Contains("resultTab1"))
            {
                // HTML parsing
                string[] ab = new string[] { };
                if (htmlResult.Contains("</TR>"))
                {
                    ab = new string[] { "</TR>" };
                }
                else
                {
                    ab = new string[] { "</tr>" };
                }
                // Each element of sp is one table row including its cells, so a fixed row index
                // selects a field: row 1 is the company name, row 11 the address, and so on up to
                // row 16.
                sp = htmlResult.Split(ab, StringSplitOptions.None);
                string CompanyName = GetElement1415(sp, 1);
                string RegistrationNo = GetElement1415(sp, 2);
                string RegOfficeState = GetElement1415(sp, 3);
                string RegOfficeCity = GetElement1415(sp, 4);
                string RegOfficeCountry = GetElement1415(sp, 5);
                string EntityStatus = GetElement1415(sp, 6);
                string DateOfRegistration = GetElement1415(sp, 7);
                string Suspension_Dissolution_DateOfStrikingOff = GetElement1415(sp, 8);
                string ICSI_Membership = GetElement1415(sp, 9);
                string CompanyType = GetElement1415(sp, 10);
                string AddressWC = GetElement1415(sp, 11);
                string AddressAt = string.Empty; 
                string[] adrsp = new string[]{};
                string[] Namearray = new string[] { };
                string Address = string.Empty;
                string EmptyText = string.Empty;
                string City = string.Empty;
                string ShrtState = string.Empty;
                string State = string.Empty;
                string Country = "India";
                string Pin = string.Empty;
                // AddressWithComma splits the raw address into a first line (Address), remaining
                // words (EmptyText), City, the state code (ShrtState) and Pin; Country is always
                // set to India.
                AddressWithComma(ref AddressWC, ref AddressAt, ref adrsp, ref Namearray, ref Address, ref EmptyText, ref City, ref ShrtState, ref Country, ref Pin);
                // Multi-word city names; the address splitter takes only a single word as the
                // city, so this list is used to put the full name back together.
                string[] cyt = new string[] { "ANNDMAN ISLAND", "NICOBAR ISLAND", "B. KOTHAKOTA", "HYDERABAD EAST", "HYDERABAD LOCAL", "HYDERABAD WEST", "SIRPUR KAGAZNAGAR", "YIANG KIAG", "BARPETA ROAD", "NORTH LAKHIMPUR", "AHMEDABAD LOCAL", "CHHOTA UDAIPUR", "GANDHI NAGAR", "KAPAD WANJ", "MALIYA MIYANA", "ADAMPUR MANDI", "FEROJPUR JHIRKA", "DEHRA GOPIPUR", "RAMPUR BUSHAHAR", "MAHESHPUR RAJ", "H.D. KOTE", "K.R. NAGAR", "T. NARSIPUR", "A LOT", "ARJUNI MEROGAON", "BARSHI TAKLI", "CHANDUR RLY.", "DELHI TANDA", "NAVI MUMBAI", "SHRI RAMPUR", "TALEGAON S.JI PANT", "UKHRUL CENTRAL", "UKHRUL SOUTH", "NEW DELHI", "BISAM CUTTACK", "G. UDAYAGIRI", "JAJPUR ROAD", "JAJPUR TOWN", "M. RAMPUR", "PALLA HARA", "PURUNA KATAK", "R. UDAYIGIRI", "T. RAMPUR", "JAL ANDHAR", "SULTANPUR LODHI", "TANDA URMAR", "TARAN TARAN", "ABU ROAD", "BARMER (C )", "BARMER (E )", "BARMER (N )", "BARMER (S )", "BARMER (SW )", "BARMER (W )", "BEGUN (N)", "BEGUN (S)", "BIKANER ( C)", "BIKANER ( E)", "BIKANER ( N)", "BIKANER ( S)", "BIKANER ( W)", "CHOHTAN (N)", "CHOHTAN (S)", "KEKRI (E)", "KEKRI (W)", "KISHANGARH (N)", "KISHANGARH (S)", "NEEM KA THANA", "NOHAR( C)", "NOKHA (E)", "NOKHA (W)", "PACHPADARA (E)", "PACHPADARA (W)", "RAMGANJ MANDI", "SHEO (E)", "SHEO (W)", "SIWANA (E)", "SIWANA (W)", "SUJANGARH(C )", "SUJANGARH(E )", "SUJANGARH(W )", "TIJARA (N)", "TIJARA (S)", "SANKARAN KOIL", "DHARAM NAGAR", "R.K. PUR", "RAMSANEHI GHAT", "SIKANDRA RAO", "KARAN PRAYAG", "DAIMOND HARBOUR", "MAL BAZAR", "RAMPUR HAT" };
                for (int xip = 0; xip < cyt.Length; xip++)
                {
                    // Example: EmptyText "lane new " and City "delhi" join to "lane new delhi",
                    // which contains "new delhi". City becomes "new delhi" and EmptyText becomes
                    // "lane new delhi" minus that, so "lane ". Both parts are already lower case,
                    // which the case-sensitive Replace needs.
                    if ((EmptyText + City).ToLower().Contains(cyt[xip].ToLower()))
                    {
                        EmptyText = EmptyText + City;
                        City = cyt[xip].ToLower();
                        EmptyText = EmptyText.Replace(City, "");
                        // When the raw address has no comma, the whole remainder becomes the first
                        // address line and the second line is emptied.
                        if (!AddressWC.Contains(","))
                        {
                            Address = EmptyText;
                            EmptyText = "";
                        }
                    }
                    
                }
                // If both address lines end up identical, ignoring case, the second is cleared so
                // the text does not appear twice.
                if (Address.ToUpper() == EmptyText.ToUpper())
                {
                    EmptyText = "";
                }

                // The code is mapped to a full state name; an unknown code gives an empty State,
                // which skips the replacement below.
                State = StateCase(State, ShrtState);
                string EmailID = GetElement1415(sp, 12);
                // Only the words "IN" (the country code) and the state code are replaced, not the same letters inside other words.
                AddressWC = System.Text.RegularExpressions.Regex.Replace(AddressWC, @"\bIN\b", "INDIA");
                if (State != string.Empty)
                {
                    // Word boundaries make only the standalone state code be replaced, e.g. "KA"
                    // but not the "KA" inside "KARNATAKA".
                    AddressWC = System.Text.RegularExpressions.Regex.Replace(AddressWC, @"\b" + ShrtState.ToUpper() + @"\b", State.ToUpper());
                }
                string IsListed = GetElement1415(sp, 13);
                string AnnualGeneralData = GetElement1415(sp, 14);
                string BalanceSheetDate = GetElement1415(sp, 15);
                string TaxPayer = GetElement1415(sp, 16);
                // Fields are joined with "|" in a fixed order that callers split by position;
                // "&#39;" is turned back into an apostrophe across the whole string.
                return (CompanyName + "|" + Address + "|" + EmptyText + "|" + Country + "|" + State + "|" + City + "|" + Pin + "|" + EmailID + "|" + RegistrationNo + "|" + RegOfficeState + "|" + RegOfficeCity + "|" + RegOfficeCountry + "|" + EntityStatus + "|" + DateOfRegistration + "|" + Suspension_Dissolution_DateOfStrikingOff + "|" + ICSI_Membership + "|" + CompanyType + "|" + IsListed + "|" + AnnualGeneralData + "|" + BalanceSheetDate + "|" + TaxPayer + "|" + AddressWC).Replace("&#39;","'");
            }
        }
        catch { return "||||||||||||||||||||"; }
        // Reached when the page lacks the resultTab1 marker; the same all-empty record as the
        // catch is returned.
        return "||||||||||||||||||||";
    }

    /// <summary>
    /// Maps a two-letter state code, case-insensitively, to its full name. The incoming State value
    /// is replaced in every branch, and unknown codes return an empty string.
    /// </summary>
    private static string StateCase(string State, string ShortState)
    {
        switch (ShortState.ToUpper())
        {
            case "AN":
                State = "Andaman and Nicobar Islands";
                break;
            case "AP":
                State = "Andhra Pradesh";
                break;
            case "AR":
                State = "Arunachal Pradesh";
                break;
            case "AS":
                State = "Assam";
                break;
            case "BR":
                State = "Bihar";
                break;
            case "CH":
                State = "Chandigarh";
                break;
            case "CT":
                State = "Chhattisgarh";
                break;
            case "DN":
                State = "Dadar Nagar Haveli";
                break;
            case "DD":
                State = "Daman and Diu";
                break;
            case "DL":
                State = "Delhi";
                break;
            case "GA":
                State = "Goa";
                break;
            case "GJ":
                State = "Gujarat";
                break;
            case "HR":
                State = "Haryana";
                break;
            case "HP":
                State = "Himachal Pradesh";
                break;
            case "JK":
                State = "Jammu and Kashmir";
                break;
            case "JH":
                State = "Jharkhand";
                break;
            case "KA":
                State = "Karnataka";
                break;
            case "KL":
                State = "Kerala";
                break;
            case "LD":
                State = "Lakshadweep";
                break;
            case "MP":
                State = "Madhya Pradesh";
                break;
            case "MH":
                State = "Maharashtra";
                break;
            case "MN":
                State = "Manipur";
                break;
            case "ML":
                State = "Meghalaya";
                break;
            case "MZ":
                State = "Mizoram";
                break;
            case "NL":
                State = "Nagaland";
                break;
            case "OR":
                State = "Orissa";
                break;
            case "PY":
                State = "Pondicherry";
                break;
            case "PB":
                State = "Punjab";
                break;
            case "RJ":
                State = "Rajasthan";
                break;
            case "SK":
                State = "Sikkim";
                break;
            case "TN":
                State = "Tamil Nadu";
                break;
            case "TG":
                State = "Telangana";
                break;
            case "TR":
                State = "Tripura";
                break;
            case "UP":
                State = "Uttar Pradesh";
                break;
            case "UR":
                State = "Uttarakhand";
                break;
            case "WB":
                State = "West Bengal";
                break;
            default:
                State = "";
                break;
        }
        return State;
    }

    /// <summary>
    /// Splits a space-separated address whose last four words are city, state code, PIN and one
    /// final word. Words are joined with "@" and split again, so the tail can be indexed from the
    /// end. Fewer than four words makes lengthcount-4 negative; the indexing then throws, and
    /// GetDetailsOnline1415's catch returns its empty record.
    /// </summary>
    private static void AddressWithComma(ref string FullAddress, ref string address, ref string[] addressArray, ref string[] Namearry, ref string Address1, ref string Address2, ref string City, ref string ShortState, ref string Country, ref string PIN)
    {
        if (FullAddress.Contains(","))
        {
            addressArray = FullAddress.Split(',');
            // Everything before the first comma becomes the first address line.
            Address1 = addressArray[0].ToString();
            FullAddress = FullAddress.Replace(",", "");
            Namearry = FullAddress.Split(' ');
            if (Namearry.Length > 2)
            {
                string middleWords = "";
                for (int i = 1; i < Namearry.Length - 1; i++)
                {
                    middleWords = middleWords + Namearry[i].ToString() + "@";
                }
                // The words are joined with "@": middleWords already ends in "@", so the result is
                // w0@w1@...@wn. A run of two spaces yields an empty word, which shifts the
                // positions read from the end.
                address = Namearry[0].ToString() + "@" + middleWords.Trim() + Namearry[Namearry.Length - 1].ToString();
            }
            else
            {
                // With one or two words, only the first word is kept, followed by two empty slots.
                address = Namearry[0].ToString() + "@@";
            }
            addressArray = address.Split('@');
            int lengthcount = addressArray.Length;
            // The bracketed term is always zero, so count is lengthcount-5, the index of the last
            // word before the city.
            int count = lengthcount - 5 + (lengthcount - lengthcount);
            // Worked example: "7 Park Lane, Townville KA 560001 IN" gives seven words and count 2.
            // Address2 becomes "lane ", City "townville", ShortState "KA" and PIN "560001", while
            // Address1 holds "7 Park Lane". Words 0 and 1 are skipped here because they are
            // already in Address1.
            for (int i = 2; i <= count; i++)
            {
                Address2 = Address2 + addressArray[i].ToString().ToLower() + " ";
            }
            City = addressArray[lengthcount - 4].ToString().ToLower();
            ShortState = addressArray[lengthcount - 3].ToString();
            PIN = addressArray[lengthcount - 2].ToString().ToLower();
            Country = "India";
        }
        else
        {
            // Without a comma there is no separate first line, so every word before the city goes
            // into Address2, which is then copied to Address1.
            Namearry = FullAddress.Split(' ');
            if (Namearry.Length > 2)
            {
                string middleWords = "";
                for (int i = 1; i < Namearry.Length - 1; i++)
                {
                    middleWords = middleWords + Namearry[i].ToString() + "@";
                }
                address = Namearry[0].ToString() + "@" + middleWords.Trim() + Namearry[Namearry.Length - 1].ToString();
            }
            else
            {
                address = Namearry[0].ToString() + "@@";
            }
            addressArray = address.Split('@');
            int lengthcount = addressArray.Length;
            int count = lengthcount - 5 + (lengthcount - lengthcount);
            // Starts at index 0, unlike the comma branch, so all words before the city are kept.
            for (int i = 0; i <= count; i++)
            {
                Address2 = Address2 + addressArray[i].ToString().ToLower() + " ";
            }
            Address1 = Address2;
            City = addressArray[lengthcount - 4].ToString().ToLower();
            // The state code is lower-cased in this branch only; StateCase upper-cases it, so the
            // lookup still works.
            ShortState = addressArray[lengthcount - 3].ToString().ToLower();
            PIN = addressArray[lengthcount - 2].ToString().ToLower();
            Country = "India";
        }
    }

    /// <summary>
    /// Extracts the value cell from row i of a page split on "&lt;/tr&gt;". Row 11, the address,
    /// takes the third piece after splitting on "&lt;td&gt;"; other rows take the text after
    /// "&lt;td&gt;" in the second piece after splitting on "&lt;/td&gt;". Leftover tags, line
    /// breaks, tabs, label separators and a few entities are then stripped in both cases.
    /// </summary>
    private static string GetElement1415(string[] st, int i)
    {
        string[] specialCharacter = new string[] { };
        string[] sp = new string[] { };
        string rVal = string.Empty;
        if (i == 11)
        {
            if (st[i].Contains("<td>"))
            {
                specialCharacter = new string[] { "<td>" };
            }
            else
            {
                specialCharacter = new string[] { "<TD>" };
            }
            sp = st[i].Split(specialCharacter, StringSplitOptions.None);
            // For "<tr><td>Address</td><td>text</td>" the pieces are "<tr>", "Address</td>" and
            // "text</td>", so sp[2] is the value cell; its "</td>" is removed below.
            rVal = sp[2];
        }
        else
        {
            if (st[i].Contains("<td>"))
            {
                specialCharacter = new string[] { "</td>" };
                sp = st[i].Split(specialCharacter, StringSplitOptions.None);
                int rtrn = sp[1].IndexOf("<td>");
                // For "<tr><td>Name</td><td>value" the pieces after splitting on "</td>" are
                // "<tr><td>Name" and "<td>value". The text after "<td>" in the second piece,
                // "value", is returned.
                rVal = sp[1].Substring(rtrn + 4);
            }
            else
            {
                specialCharacter = new string[] { "</TD>" };
                sp = st[i].Split(specialCharacter, StringSplitOptions.None);
                int rtrn = sp[1].IndexOf("<TD>");
                rVal = sp[1].Substring(rtrn + 4);
            }
        }
        // Both tag cases and both entity cases are removed, because the upper-case branches above
        // can also reach here.
        rVal = rVal.Replace("<td>", "");
        rVal = rVal.Replace("</td>", "");
        rVal = rVal.Replace("<TD>", "");
        rVal = rVal.Replace("</TD>", "");
        rVal = rVal.Replace("\n", "");
        rVal = rVal.Replace("\t", "");
        rVal = rVal.Replace("\r", "");
        rVal = rVal.Replace("&nbsp;:&nbsp;", "");
        rVal = rVal.Replace("&amp;", "&");
        rVal = rVal.Replace("&quot", "'");
        rVal = rVal.Replace("&NBSP;:&NBSP;", "");
        rVal = rVal.Replace("&AMP;", "&");
        rVal = rVal.Replace("&QUOT", "'");
        return rVal.Trim();
    }

    /// <summary>
    /// Fetches company master data in two requests that share one CookieContainer: the first loads
    /// the portal's login page so its session cookies are stored, and the second requests the
    /// company page for the CIN with those cookies. Fields are then read by label id from the
    /// DataBlock1 table. Any failure returns the empty pipe string.
    /// </summary>
    public string GetDetailsOnline(string CIN)
    {
        try
        {
            // Both URLs are built from the configured portal base address with any trailing slash
            // removed, so the path joins with exactly one "/".
            string reqLogin = System.Configuration.ConfigurationManager.AppSettings["MCAPortalURL"].TrimEnd('/') + "/DCAPortalWeb/dca/MyMCALogin.do?method=setDefaultProperty&mode=32";
            string reqUrl = System.Configuration.ConfigurationManager.AppSettings["MCAPortalURL"].TrimEnd('/') + "/DCAPortalWeb/dca/CompanyMaster.do?method=find&cmpnyID=" + CIN;

            DataTable dtCompanyDetails = new DataTable();

            CookieContainer cookies = new CookieContainer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(reqLogin);
            request.CookieContainer = cookies;
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            StreamReader sr = new StreamReader(response.GetResponseStream());
            // Only the session cookies from the first response matter; its body is read and then
            // overwritten.
            String results = sr.ReadToEnd();
            response.Close();

            request = (HttpWebRequest)WebRequest.Create(reqUrl);
            request.CookieContainer = cookies;
            response = (HttpWebResponse)request.GetResponse();
            sr = new StreamReader(response.GetResponseStream());
            results = sr.ReadToEnd();
            response.Close();
            string[] stringSeparators = new string[] { "<table id=\"DataBlock1" };
            // The page is split at the opening of the DataBlock1 table.
            string[] sp = results.ToString().Split(stringSeparators, StringSplitOptions.None);
            string tx = "";
            // Split always returns at least one element. When the marker is absent, sp[1] is out
            // of range and the catch returns the empty record.
            if (sp.Length > 0)
            {
                // The marker text is put back in front, so the rebuilt fragment starts at the
                // table itself.
                tx = "<table id=\"DataBlock1" + sp[1].ToString();
                string[] stringRows = new string[] { "</tr>" };
                sp = tx.Split(stringRows, StringSplitOptions.None);
                string CompanyName = getElement(sp, "companyName_lbl");
                string RegistrationNo = getElementComboValue(sp, "RoCCode_lbl");
                string RegOfficeState = getElement(sp, "RegNumber_lbl");
                string CompanyType = getElementComboValue(sp, "CompanyCategory_lbl");
                string CompanySubType = getElementComboValue(sp, "CompanySubCategory_lbl");
                string CINClassIndustrialActivity = getElementInputValue(sp, "reqdCompanyClass_lbl");
                // Thousands separators are removed from the capital amounts, e.g. "1,00,000"
                // becomes "100000".
                string AuthorisedCapital = getElement(sp, "AuthorisedCapital_lbl").Replace(",", "");
                string PaidUpCapital = getElement(sp, "PaidUpCapital_lbl").Replace(",", "");
                string Members = getElement(sp, "NoOfmembers_lbl");
                string IncorporationEstablishmentDate = getElementDateValue(sp, "IncorporationOrEstablishmentDate_lbl");
                string Address1 = getElement(sp, "AddressLine1_lbl");
                string Address2 = getElement(sp, "AddressLine2_lbl");
                string City = getElement(sp, "City_lbl");
                string State = getElement(sp, "State_lbl");
                string Country = getElementCombo(sp, "Country_lbl");
                string Pin = getElement(sp, "Pincode_lbl");
                string Email = getElement(sp, "email_lbl").ToLower();
                string IsListed = getElementInputValue(sp, "IfListed_lbl");
                string AnnualGeneralMeetingDate = getElementDateValue(sp, "AGMDate_lbl");
                string BalanceSheetDate = getElementDateValue(sp, "BalanceSheetDate_lbl");
                string Status = getElement(sp, "Status_lbl");

                // The first eight fields follow the same order as GetDetailsOnline1415 (name, two
                // address lines, country, state, city, PIN, email), so callers can read those
                // positions from either method.
                return (CompanyName + "|" + Address1 + "|" + Address2 + "|" + Country + "|" + State + "|" + City + "|" + Pin + "|" + Email + "|" + RegistrationNo + "|" + RegOfficeState + "|" + CompanyType + "|" + CompanySubType + "|" + CINClassIndustrialActivity + "|" + AuthorisedCapital + "|" + PaidUpCapital + "|" + Members + "|" + IncorporationEstablishmentDate + "|" + IsListed + "|" + AnnualGeneralMeetingDate + "|" + BalanceSheetDate + "|" + Status).Replace("&#39;", "'");
            }
        }
        catch { return "||||||||||||||||||||"; }
        return "||||||||||||||||||||";
    }

    /// <summary>
    /// Returns the text of the value cell in the first row containing ElementName, or "" if no row
    /// matches. Splitting on "&lt;td" gives the part before the first cell, the label cell and the
    /// value cell; td[2] is the value cell. For ' class="v"&gt;Foo&lt;/td&gt;', the text after
    /// "&gt;" and before "&lt;" is "Foo".
    /// </summary>
    private string getElement(string[] Row, string ElementName)
    {
        string sp = "";
        for (int st = 0; st < Row.Length; st++)
        {
            if (Row[st].ToString().IndexOf(ElementName) >= 0)
            {
                string[] specialCharacter = new string[] { "<td" };
                string[] td = Row[st].Split(specialCharacter,StringSplitOptions.None);
                if (td.Length > 2)
                {
                    int gtPlace = td[2].ToString().IndexOf(">");
                    sp = td[2].ToString().Substring(gtPlace + 1);
                    gtPlace = sp.ToString().IndexOf("<");
                    // Cutting at "<" happens only when it is past position 0; a value cell whose
                    // text starts directly with a tag keeps the whole remainder.
                    if (gtPlace > 0)
                        sp = sp.Substring(0, gtPlace);
                    // Setting the index past the end ends the loop after the first match that has
                    // a value cell.
                    st = Row.Length;
                }
            }
        }
        sp = sp.Replace("\n", "");
        sp = sp.Replace("\t", "");
        sp = sp.Replace("\r", "");
        sp = sp.Replace("&nbsp;:&nbsp;", "");
        sp = sp.Replace("&amp;", "&");
        sp = sp.Replace("&quot", "'");
        return sp.Trim();
    }

    /// <summary>
    /// Returns the display text of the selected option in the matching row's value cell. For
    /// "value='KA' selected&gt;Karnataka&lt;/OPTION&gt;", the text after the first "&gt;" up to the
    /// next "&lt;" is "Karnataka".
    /// </summary>
    private string getElementCombo(string[] Row, string ElementName)
    {
        string sp = "";
        for (int st = 0; st < Row.Length; st++)
        {
            if (Row[st].ToString().IndexOf(ElementName) >= 0)
            {
                string[] specialCharacter = new string[] { "<td" };
                string[] td = Row[st].Split(specialCharacter, StringSplitOptions.None);
                if (td.Length > 2)
                {
                    string[] options = new string[] { "<OPTION " };
                    // The split marker is the upper-case "<OPTION " with a trailing space, so
                    // lower-case option tags are not split.
                    string[] op = td[2].Split(options, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < op.Length; j++)
                    {
                        // "selected>" must come directly before ">" for a piece to count as the
                        // chosen option.
                        if (op[j].ToString().IndexOf("selected>") >= 0)
                        {
                            int gtPlace = op[j].ToString().IndexOf(">");
                            sp = op[j].ToString().Substring(gtPlace + 1);
                            gtPlace = sp.ToString().IndexOf("<");
                            if (gtPlace > 0)
                                sp = sp.Substring(0, gtPlace);
                            j = op.Length;
                            st = Row.Length;
                        }
                    }
                }
            }
        }
        sp = sp.Replace("\n", "");
        sp = sp.Replace("\t", "");
        sp = sp.Replace("\r", "");
        sp = sp.Replace("&nbsp;:&nbsp;", "");
        return sp.Trim();
    }

    /// <summary>
    /// Like getElementCombo, but returns the option's value attribute. For "value='KA'
    /// selected&gt;", the text after "value=" is cut before "selected", and after quotes are
    /// removed and the text is trimmed, "KA" remains.
    /// </summary>
    private string getElementComboValue(string[] Row, string ElementName)
    {
        string sp = "";
        for (int st = 0; st < Row.Length; st++)
        {
            if (Row[st].ToString().IndexOf(ElementName) >= 0)
            {
                string[] specialCharacter = new string[] { "<td" };
                string[] td = Row[st].Split(specialCharacter, StringSplitOptions.None);
                if (td.Length > 2)
                {
                    string[] options = new string[] { "<OPTION " };
                    string[] op = td[2].Split(options, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < op.Length; j++)
                    {
                        if (op[j].ToString().IndexOf("selected>") >= 0)
                        {
                            int gtPlace = op[j].ToString().IndexOf("value=");
                            sp = op[j].ToString().Substring(gtPlace + 6);
                            gtPlace = sp.ToString().IndexOf("selected");
                            if (gtPlace > 0)
                                sp = sp.Substring(0, gtPlace);
                            j = op.Length;
                            st = Row.Length;
                        }
                    }
                }
            }
        }
        // Single quotes around the attribute value are removed; double quotes are left in place.
        sp = sp.Replace("'", "");
        sp = sp.Replace("\n", "");
        sp = sp.Replace("\t", "");
        sp = sp.Replace("\r", "");
        sp = sp.Replace("&nbsp;:&nbsp;", "");
        return sp.Trim();
    }

    /// <summary>
    /// Returns the text that follows the first checked input in the matching row's value cell, up
    /// to the next tag. For "type=radio checked&gt;Yes&lt;", this gives "Yes".
    /// </summary>
    private string getElementInput(string[] Row, string ElementName)
    {
        string sp = "";
        for (int st = 0; st < Row.Length; st++)
        {
            if (Row[st].ToString().IndexOf(ElementName) >= 0)
            {
                string[] specialCharacter = new string[] { "<td" };
                string[] td = Row[st].Split(specialCharacter, StringSplitOptions.None);
                if (td.Length > 2)
                {
                    string[] options = new string[] { "<input " };
                    string[] op = td[2].Split(options, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < op.Length; j++)
                    {
                        if (op[j].ToString().IndexOf("checked") >= 0)
                        {
                            int gtPlace = op[j].ToString().IndexOf(">");
                            sp = op[j].ToString().Substring(gtPlace + 1);
                            gtPlace = sp.ToString().IndexOf("<");
                            if (gtPlace > 0)
                                sp = sp.Substring(0, gtPlace);
                            j = op.Length;
                            st = Row.Length;
                        }
                    }
                }
            }
        }
        sp = sp.Replace("\n", "");
        sp = sp.Replace("\t", "");
        sp = sp.Replace("\r", "");
        sp = sp.Replace("&nbsp;:&nbsp;", "");
        return sp.Trim();
    }

    /// <summary>
    /// Returns the value attribute of the first checked input in the matching row's value cell. For
    /// 'value="Y" checked&gt;', the text is cut before "checked", double quotes are removed and it
    /// is trimmed to "Y".
    /// </summary>
    private string getElementInputValue(string[] Row, string ElementName)
    {
        string sp = "";
        for (int st = 0; st < Row.Length; st++)
        {
            if (Row[st].ToString().IndexOf(ElementName) >= 0)
            {
                string[] specialCharacter = new string[] { "<td" };
                string[] td = Row[st].Split(specialCharacter, StringSplitOptions.None);
                if (td.Length > 2)
                {
                    string[] options = new string[] { "<input " };
                    string[] op = td[2].Split(options, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < op.Length; j++)
                    {
                        if (op[j].ToString().IndexOf("checked") >= 0)
                        {
                            int gtPlace = op[j].ToString().IndexOf("value=");
                            sp = op[j].ToString().Substring(gtPlace + 6);
                            gtPlace = sp.ToString().IndexOf("checked");
                            if (gtPlace > 0)
                                sp = sp.Substring(0, gtPlace);
                            j = op.Length;
                            st = Row.Length;
                        }
                    }
                }
            }
        }
        sp = sp.Replace("\"","");
        sp = sp.Replace("\n", "");
        sp = sp.Replace("\t", "");
        sp = sp.Replace("\r", "");
        sp = sp.Replace("&nbsp;:&nbsp;", "");
        return sp.Trim();
    }

    /// <summary>
    /// Returns the value attribute of the first input in the matching row's value cell, up to the
    /// first space. For 'value="dd/mm/yyyy" size=10&gt;', this is '"dd/mm/yyyy"'; the quotes are
    /// removed below.
    /// </summary>
    private string getElementDateValue(string[] Row, string ElementName)
    {
        string sp = "";
        for (int st = 0; st < Row.Length; st++)
        {
            if (Row[st].ToString().IndexOf(ElementName) >= 0)
            {
                string[] specialCharacter = new string[] { "<td" };
                string[] td = Row[st].Split(specialCharacter, StringSplitOptions.None);
                if (td.Length > 2)
                {
                    string[] options = new string[] { "<input " };
                    string[] op = td[2].Split(options, StringSplitOptions.RemoveEmptyEntries);
                    // op[0] is the cell text before the first input, so op[1] is the first input
                    // itself; rows whose cell holds no input are skipped and the search continues.
                    if (op.Length > 1)
                    {
                        int gtPlace = op[1].ToString().IndexOf("value=");
                        sp = op[1].ToString().Substring(gtPlace + 6);
                        gtPlace = sp.ToString().IndexOf(" ");
                        if (gtPlace > 0)
                            sp = sp.Substring(0, gtPlace);
                        st = Row.Length;
                    }
                }
            }
        }
        sp = sp.Replace("\"", "");
        sp = sp.Replace("\n", "");
        sp = sp.Replace("\t", "");
        sp = sp.Replace("\r", "");
        sp = sp.Replace("&nbsp;:&nbsp;", "");
        return sp.Trim();
    }

    /// <summary>
    /// Sends one message through the given SMTP server with explicit credentials and an optional
    /// single attachment. Returns false on any exception, including a failed send, and true
    /// otherwise. MailTo may list several addresses separated by commas, as MailMessage accepts.
    /// </summary>
    public bool SendEmail(string Subject, string Message, string MailTo, string MailFrom, string Attachedfile, string FileName, string ServerName, string Username, string Password, int OutPort, bool EnableSSL,string Displayname)
    {
        try
        {
            SmtpClient SmtpServer = new SmtpClient(ServerName);
            NetworkCredential myCreds = new NetworkCredential(Username, Password);
            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
            SmtpServer.Port = OutPort;
            // Default credentials are switched off so that the supplied username and password are
            // the ones sent to the server.
            SmtpServer.UseDefaultCredentials = false;
            SmtpServer.Credentials = myCreds;
            SmtpServer.EnableSsl = EnableSSL;
            MailMessage msg = new MailMessage(MailFrom, MailTo, Subject, Message);
            // From is replaced so the display name appears alongside the sender address.
            msg.From = new MailAddress(MailFrom, Displayname);
            // An empty string means no attachment; any other value, including null, is passed to
            // the Attachment constructor.
            if (Attachedfile != "")
            {
                Attachment data = new Attachment(Attachedfile, FileName);
                // The attachment is marked inline in its Content-Disposition header.
                data.ContentDisposition.Inline = true;
                msg.Attachments.Add(data);
                data = null;
            }

            try
            {
                SmtpServer.Send(msg);
            }
            catch (Exception ex)
            {
                return false;
            }
            msg = null;
            SmtpServer = null;
            myCreds = null;
        }
        catch (Exception ex)
        {
            return false;
        }
        return true;

    }
    
    /// <summary>
    /// Same SMTP setup as the single-attachment overload, but attachments come from the rows of
    /// dtAttachment. Each row needs a FilePath column holding an application-relative path and a
    /// FileName column; rows whose mapped file does not exist are skipped without error.
    /// </summary>
    public bool SendEmail(string Subject, string Message, string MailTo, string MailFrom,DataTable dtAttachment, string ServerName, string Username, string Password, int OutPort, bool EnableSSL, string Displayname)
    {
        try
        {
            SmtpClient SmtpServer = new SmtpClient(ServerName);
            NetworkCredential myCreds = new NetworkCredential(Username, Password);
            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
            SmtpServer.Port = OutPort;
            SmtpServer.UseDefaultCredentials = false;
            SmtpServer.Credentials = myCreds;
            SmtpServer.EnableSsl = EnableSSL;
            MailMessage msg = new MailMessage(MailFrom, MailTo, Subject, Message);
            msg.From = new MailAddress(MailFrom, Displayname);

           
            if (dtAttachment != null && dtAttachment.Rows.Count > 0)
            {
                foreach (DataRow dr in dtAttachment.Rows)
                {
                    // MapPath turns the stored virtual path into a physical path, so this needs an
                    // active HTTP request.
                    var filePath = HttpContext.Current.Server.MapPath(dr["FilePath"].ToString());
                    if (File.Exists(filePath))
                    {                        
                        // Every file is attached with the generic binary media type, whatever its
                        // extension.
                        Attachment fileattachment = new Attachment(filePath, "application/octet-stream");
                        #region Setting the file properties
                        //Set the file name
                        fileattachment.Name = dr["FileName"].ToString();
                        // The file's creation, modification and last-read times are copied into
                        // the Content-Disposition header.
                        ContentDisposition disposition = fileattachment.ContentDisposition;
                        disposition.CreationDate = File.GetCreationTime(filePath);
                        disposition.ModificationDate = File.GetLastWriteTime(filePath);
                        disposition.ReadDate = File.GetLastAccessTime(filePath);
                        #endregion
                        msg.Attachments.Add(fileattachment);
                    }

                }
            }                     
            // A send failure is caught by the outer handler, which returns false.
            SmtpServer.Send(msg);
            msg = null;
            SmtpServer = null;
            myCreds = null;
        }
        catch (Exception ex)
        {
            return false;
        }
        return true;

    }
    /// <summary>
    /// Streams folder\file to the current HTTP response in 1 KB chunks with download headers, and
    /// stops early if the client disconnects. Returns true only when every chunk was written; the
    /// response is ended in every case.
    /// </summary>
    public bool DownloadableProduct_Tracking(string filePath, string _DownloadableProductFileName)
    {
        FileInfo file = new FileInfo(filePath + "\\" + _DownloadableProductFileName);
        using (System.IO.FileStream iStream = new System.IO.FileStream(filePath + "\\" + _DownloadableProductFileName,
                                                  System.IO.FileMode.Open,
                                                  System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
        {
            //Reading file
            using (System.IO.BinaryReader oReader = new System.IO.BinaryReader(iStream))
            {
                try
                {
                    //Parse LastWriteTimeUtc of a file into GMT format
                    long lPosition = 0;
                    // The "r" format gives the RFC 1123 GMT form required by the Last-Modified
                    // header; the ETag joins the URL-encoded file name with that time, so it
                    // changes when the file is rewritten.
                    String sLastModified = System.IO.File.GetLastWriteTimeUtc(file.FullName).ToString("r");
                    String ETag = System.Web.HttpUtility.UrlEncode(_DownloadableProductFileName, UTF8Encoding.UTF8) + sLastModified;

                    //Configuring the response and setting the headers
                    HttpContext.Current.Response.Clear();
                    // Buffering is off, so each Flush below sends its chunk to the client at once
                    // instead of holding the whole file in memory.
                    HttpContext.Current.Response.Buffer = false;

                    HttpContext.Current.Response.AddHeader("Accept-Ranges", "bytes");

                    HttpContext.Current.Response.AppendHeader("ETag", "\"" + ETag + "\"");
                    HttpContext.Current.Response.AppendHeader("Last-Modified", sLastModified);
                    HttpContext.Current.Response.ContentType = "application/zip";
                    HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + file.Name);
                    // lPosition is always 0 here, so the declared length is the full file size.
                    HttpContext.Current.Response.AddHeader("Content-Length", (file.Length - lPosition).ToString());
                    HttpContext.Current.Response.AddHeader("Connection", "Keep-Alive");
                    HttpContext.Current.Response.ContentEncoding = UTF8Encoding.UTF8;

                    //Reading the response
                    oReader.BaseStream.Seek(lPosition, SeekOrigin.Begin);
                    // Chunk count is the size divided by 1024, rounded up: a 2500-byte file needs
                    // 3 chunks, of 1024, 1024 and 452 bytes.
                    int maxCount = (int)Math.Ceiling((file.Length - lPosition + 0.0) / 1024); //calculate the Range size

                    //Break the content into chuncks and deliver it in chuncks
                    int i;
                    // IsClientConnected is checked before each chunk, so a closed browser ends the
                    // loop early and leaves i below maxCount.
                    for (i = 0; i < maxCount && HttpContext.Current.Response.IsClientConnected; i++)
                    {
                        HttpContext.Current.Response.BinaryWrite(oReader.ReadBytes(1024));
                        HttpContext.Current.Response.Flush();
                    }
                    if (i < maxCount)
                    {
                        return (false);
                    }
                    else
                    {
                        return (true);
                    }
                }
                catch
                {
                    return (false);
                }
                finally
                {
                    // Response.End runs even after a return, so no page output follows the file.
                    HttpContext.Current.Response.End();
                    oReader.Close();
                    iStream.Close();
                }
            }
        }
    }

    /// <summary>
    /// Sends a file from the site's attachments folder as a download named SaveAs, or FileName when
    /// SaveAs is empty, then ends the response. The whole file is read into memory first.
    /// </summary>
    public void DownloadTemplate(string FileName, string SaveAs)
    {
        string path = HttpContext.Current.Server.MapPath("~");
        string downloadFile = string.Empty;
        // GetPathInFolder resolves FileName inside the folder and throws when the result lies
        // outside it, e.g. a name starting with "..\".
        downloadFile = GetPathInFolder(path + "\\attachments", FileName);
        FileStream objFileStream = new FileStream(downloadFile, FileMode.Open);
        //Get the length of the file  
        byte[] objBytes = new byte[objFileStream.Length];
        // A single Read is used, and the buffer is sized to the stream length.
        objFileStream.Read(objBytes, 0, (int)objFileStream.Length);
        //Close the file  
        objFileStream.Close();
        if (SaveAs == "")
        { 
            SaveAs = FileName;
        }
        // The download name goes into the header as given, without quotes or encoding.
        HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=" + SaveAs);
        HttpContext.Current.Response.ContentType = "application/octet-stream";
        HttpContext.Current.Response.BinaryWrite(objBytes);
        HttpContext.Current.Response.End();
    }
    /// <summary>
    /// Same as DownloadTemplate, but reads from the site's Downloads folder.
    /// </summary>
    public void DownloadExcelTemplate(string FileName,string SaveAs)
    {
        string path = HttpContext.Current.Server.MapPath("~");
        string downloadFile = string.Empty;
        downloadFile = GetPathInFolder(path + "\\Downloads", FileName);
        FileStream objFileStream = new FileStream(downloadFile, FileMode.Open);
        //Get the length of the file  
        byte[] objBytes = new byte[objFileStream.Length];
        objFileStream.Read(objBytes, 0, (int)objFileStream.Length);
        //Close the file  
        objFileStream.Close();
        if (SaveAs == "")
        { SaveAs = FileName; }
        HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=" + SaveAs);
        HttpContext.Current.Response.ContentType = "application/octet-stream";
        HttpContext.Current.Response.BinaryWrite(objBytes);
        HttpContext.Current.Response.End();
    }
    public void DownloadExcelTemplate(string FileName)
    {
        // Uses the stored file name as the download name.
        DownloadExcelTemplate(FileName, FileName);
    }
    /// <summary>
    /// Resolves fileName against folder and returns the full path only when it stays inside that
    /// folder. For example, "..\web.config" resolves to the parent directory, fails the prefix test
    /// and throws UnauthorizedAccessException.
    /// </summary>
    private static string GetPathInFolder(string folder, string fileName)
    {
        string basePath = Path.GetFullPath(folder);
        // The trailing separator matters: without it, a sibling folder such as "attachments2"
        // would pass the prefix test for "attachments".
        if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            basePath = basePath + Path.DirectorySeparatorChar;
        }
        // GetFullPath collapses ".." and "." segments, so the prefix check sees the real target.
        // If fileName is absolute, Combine returns it alone, and the check rejects it.
        string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
        if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
        {
            throw new UnauthorizedAccessException("The requested file is outside the download folder.");
        }
        return fullPath;
    }
    public void DownloadTemplate(string FileName)
    {
        // Uses the stored file name as the download name.
        DownloadTemplate(FileName, FileName);
    }
    /// <summary>
    /// Deletes files under ~/attachments whose last write was more than 24 hours ago, then removes
    /// directories created over 24 hours ago that no longer contain any file. Any exception
    /// silently stops the cleanup wherever it has got to.
    /// </summary>
    public void DeleteOneDayBeforeFiles()
    {
        try
        {
            DirectoryInfo dinfo = new DirectoryInfo(HttpContext.Current.Server.MapPath("~/attachments"));
            FileInfo[] Files = dinfo.GetFiles("*.*", SearchOption.AllDirectories);
            // Sorting oldest first lets the loop stop at the first file that is new enough, since
            // every later file is newer still.
            Array.Sort(Files, delegate(FileInfo f1, FileInfo f2)
            { return f1.LastWriteTime.CompareTo(f2.LastWriteTime); });
            foreach (FileInfo file in Files)
            {
                // The cutoff is recomputed from the current time for each file, so it moves
                // forward slightly during the loop.
                if (file.LastWriteTime < System.DateTime.Now.AddDays(-1))
                {
                    file.Delete();
                }
                else
                {
                    break;
                }
            }
            {
                DirectoryInfo[] Directorys = dinfo.GetDirectories("*.*", SearchOption.AllDirectories);
                // Directories are sorted oldest first by creation time, so the loop can stop at
                // the first recent one.
                Array.Sort(Directorys, delegate(DirectoryInfo d1, DirectoryInfo d2)
                { return d1.CreationTime.CompareTo(d2.CreationTime); });
                foreach (DirectoryInfo directory in Directorys)
                {
                    if (directory.CreationTime < System.DateTime.Now.AddDays(-1))
                    {
                        // An earlier recursive delete may already have removed a nested directory
                        // in this list, so existence is checked first.
                        if (directory.Exists)
                        {
                            FileInfo[] fileFounds = directory.GetFiles("*.*", SearchOption.AllDirectories);
                            // file found in that directory, ignore it
                            if (fileFounds.Length == 0)
                            {
                                // Recursive delete is safe to use here only because the directory
                                // tree holds no files; it also removes its empty subfolders.
                                directory.Delete(true);
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// delete all tempfile
    /// </summary>
    /// <param name="beforeHours">delete all files created before beforeHours hours</param>
    /// <returns>The number of files</returns>
    public long DeleteAllTempfile(string beforeHours)
    {
        if (string.IsNullOrEmpty(beforeHours))
            beforeHours = "0";
        // Starts at 1 and is reset to 0 only after the file listing succeeds, so a failure while
        // reading the folder returns 1.
        long beforeHoursDown = 1;

        // The value is negated for AddHours: "6" becomes -6, a cutoff six hours ago. A non-numeric
        // string throws here, outside the try.
        double hours = -Convert.ToDouble(beforeHours);

        try
        {

            DirectoryInfo dinfo = new DirectoryInfo(HttpContext.Current.Server.MapPath("~/attachments")); 
            FileInfo[] Files = dinfo.GetFiles("*.*", SearchOption.AllDirectories);
            beforeHoursDown = 0;
            // Oldest first, so deletion stops at the first file newer than the cutoff.
            Array.Sort(Files, delegate(FileInfo f1, FileInfo f2)
            { return f1.LastWriteTime.CompareTo(f2.LastWriteTime); });
            foreach (FileInfo file in Files)
            {
                if (file.LastWriteTime < System.DateTime.Now.AddHours(hours))
                {

                    file.Delete();
                    // Only file deletions are counted; directories removed below are not.
                    beforeHoursDown++;
                }
                else
                {
                    break;
                }
            }
            {
                DirectoryInfo[] Directorys = dinfo.GetDirectories("*.*", SearchOption.AllDirectories);
                Array.Sort(Directorys, delegate(DirectoryInfo d1, DirectoryInfo d2)
                { return d1.CreationTime.CompareTo(d2.CreationTime); });
                foreach (DirectoryInfo directory in Directorys)
                {
                    // Directories use the same hour cutoff, applied to creation time instead of
                    // last write time.
                    if (directory.CreationTime < System.DateTime.Now.AddHours(hours))
                    {
                        if (directory.Exists)
                        {
                            FileInfo[] fileFounds = directory.GetFiles("*.*", SearchOption.AllDirectories);
                            // file found in that directory, ignore it
                            if (fileFounds.Length == 0)
                            {
                                // Only directories with no files anywhere beneath them are
                                // removed.
                                directory.Delete(true);
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        catch (Exception ex)
        {           
        }
        // When a deletion fails partway, the files deleted before it are still counted, since the
        // catch falls through to this return.
        return beforeHoursDown;
    }

    /// <summary>
    /// Splits a full name on spaces into first, middle and last parts, which default to empty
    /// strings. For "Aa Bb Cc", first is "Aa", middle " Bb" (from index 2, length 5-2) and last "
    /// Cc". The middle and last parts keep their leading space.
    /// </summary>
    public string[] GetName(string fullName)
    {
        string[] names = new string[] { "", "", "" };

        string[] arrName = fullName.Split(' ');

        if (arrName.Length == 1)
        {
            // A single word goes entirely into the first part, and the other two stay empty.
            names[0] = arrName[0].ToString();
        }
        else
        {
            names[0] = arrName[0].ToString();
            // The middle part runs from the end of the first word up to the last space. For two
            // words, "Aa Cc", that length is 2-2, so the middle part is empty.
            names[1] = fullName.Substring(fullName.IndexOf(names[0]) + names[0].Length, (fullName.LastIndexOf(" ") - names[0].Length));
            // The last part starts at the last space, so the space itself is included.
            names[2] = fullName.Substring(fullName.LastIndexOf(" "));
        }
        return names;
    }



   
}
