// Stand-in for Fenbenia.Client, another vendor's data-access library (not to be had here): the members the
// first commit's pages call (frmDALSANEX): the site's connection string, SELECT / DELETE /
// INSERT on a named table of the site's database, and a file of the site sent to the browser.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;

namespace Fenbenia.Client
{
    public static class ConnectionTools
    {
        /// <summary>The site's database (web.config XBRLConnectionString).</summary>
        public static string DevConnection => ConfigurationManager.ConnectionStrings["XBRLConnectionString"].ConnectionString;
    }

    public class ErrorMessage
    {
        public int ErrorCode { get; set; }
        public string Message { get; set; } = "";
    }

    public class clsCommon
    {
        /// <summary>SELECT columns FROM table [WHERE condition], as one table.</summary>
        public DataSet FillDropdown(string table, string columns, string condition)
        {
            var ds = new DataSet();
            using (var con = new SqlConnection(ConnectionTools.DevConnection))
            using (var da = new SqlDataAdapter("SELECT " + columns + " FROM " + table + (string.IsNullOrEmpty(condition) ? "" : " WHERE " + condition), con))
                da.Fill(ds);
            return ds;
        }

        /// <summary>DELETE FROM table WHERE columns[i] operators[i] @parameters[i] AND ..., the values in order.</summary>
        public ErrorMessage Delete(string table, string[] columns, string[] parameters, string[] operators, params object[] values)
        {
            var cmd = new SqlCommand();
            string where = "";
            for (int i = 0; i < columns.Length; i++)
            {
                where += (i == 0 ? "" : " AND ") + columns[i] + " " + operators[i] + " @" + parameters[i];
                cmd.Parameters.AddWithValue("@" + parameters[i], values[i] ?? DBNull.Value);
            }
            cmd.CommandText = "DELETE FROM " + table + " WHERE " + where;
            return Run(cmd);
        }

        /// <summary>INSERT INTO table (columns) VALUES (values).</summary>
        public ErrorMessage Insert(string table, string[] columns, string[] values)
        {
            var cmd = new SqlCommand();
            for (int i = 0; i < columns.Length; i++) cmd.Parameters.AddWithValue("@p" + i, (object)values[i] ?? DBNull.Value);
            cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (@p"
                + string.Join(", @p", System.Linq.Enumerable.Range(0, columns.Length)) + ")";
            return Run(cmd);
        }

        static ErrorMessage Run(SqlCommand cmd)
        {
            var result = new ErrorMessage();
            try
            {
                using (var con = new SqlConnection(ConnectionTools.DevConnection))
                {
                    con.Open();
                    cmd.Connection = con;
                    result.Message = cmd.ExecuteNonQuery() + " record(s) affected";
                }
            }
            catch (SqlException e) { result.ErrorCode = e.Number; result.Message = e.Message; }
            return result;
        }
    }

    public class clsDocOperation
    {
        /// <summary>Sends the file fileName of the site's folder (e.g. "FinalProcess//BackUp//") to the browser as an
        /// attachment; with endResponse the response ends there.</summary>
        public void DownloadTemplate(string folder, string fileName, bool endResponse)
        {
            var response = HttpContext.Current.Response;
            byte[] bytes = File.ReadAllBytes(Path.Combine(HttpContext.Current.Server.MapPath("~/" + folder.Replace("//", "/")), fileName));
            response.Clear();
            response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            response.ContentType = "application/octet-stream";
            response.BinaryWrite(bytes);
            if (endResponse) response.End();
        }
    }
}
