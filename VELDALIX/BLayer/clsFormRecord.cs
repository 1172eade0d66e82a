using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;

namespace BLayer
{
    /// <summary>
    /// Writes a form's record from a class of the form's values (ClsCp...): each public property is the table's column
    /// of that name; the keys uCompID, nClientId, sFinYear and nIsConsolidate pick the record. Only the values that are
    /// set (not null) are written, so the values an import does not carry stay as they were.
    /// </summary>
    internal static class clsFormRecord
    {
        static readonly string[] Keys = { "uCompID", "nClientId", "sFinYear", "nIsConsolidate" };

        static Hashtable Values(object cp)
        {
            Hashtable ht = new Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in cp.GetType().GetProperties())
            {
                object v = p.GetValue(cp, null);
                if (v == null || v as string == "") continue;
                if (v is DateTime) v = ((DateTime)v).ToString("yyyy-MM-dd");
                ht[p.Name] = v;
            }
            return ht;
        }

        /// <summary>Updates the form's record of the company, year and report type with the values set, or adds it.</summary>
        public static void Save(string sTable, object cp)
        {
            Hashtable ht = Values(cp);
            string[] cols = ht.Keys.Cast<string>().Where(k => !Keys.Contains(k, StringComparer.OrdinalIgnoreCase)).ToArray();
            if (cols.All(k => k.Equals("uInsertBy", StringComparison.OrdinalIgnoreCase))) return;
            clsDBOperation obj = new clsDBOperation();
            string sWhere = string.Join(" AND ", Keys.Select(k => k + " = @" + k));
            int n = obj.ExecuteNonQuery("UPDATE dbo." + sTable + " SET " + string.Join(", ", cols.Select(k => k + " = @" + k)) + " WHERE " + sWhere, CommandType.Text, ht);
            if (n == 0) Insert(sTable, cp);
        }

        /// <summary>Adds a record with the values set; returns its nId.</summary>
        public static int Insert(string sTable, object cp)
        {
            Hashtable ht = Values(cp);
            string[] cols = ht.Keys.Cast<string>().ToArray();
            object id = new clsDBOperation().ExecuteScalar("INSERT INTO dbo." + sTable + " (" + string.Join(", ", cols) + ") VALUES ("
                + string.Join(", ", cols.Select(k => "@" + k)) + "); SELECT SCOPE_IDENTITY()", CommandType.Text, ht);
            return Convert.ToInt32(id);
        }
    }
}
