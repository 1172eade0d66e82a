// PostgreSQL glue: result sets to TDS types, catalog look-ups, compatibility objects, error numbers.
using System.Collections.Concurrent;
using System.Data;
using Npgsql;
using Npgsql.Schema;
using NpgsqlTypes;

namespace SqlServerStub;

public sealed class ResultSet
{
    public List<TdsType> Cols = new();
    public List<object[]> Rows = new();
}

public sealed class ProcInfo
{
    public string Name, Kind, RetType, Source;
    public bool RetSet;
    public Dictionary<string, string> Args = new();     // lower-case name -> type
    public List<string> Order = new();
}

public static class Backend
{
    public static string BaseConn = "Host=127.0.0.1;Port=5433;Username=postgres";
    static readonly ConcurrentDictionary<string, bool> compatDone = new();
    static readonly ConcurrentDictionary<string, ProcInfo> procs = new();
    static readonly ConcurrentDictionary<string, string> identCols = new();
    static readonly ConcurrentDictionary<string, (long n, Dictionary<string, string> map)> names = new();

    public static NpgsqlConnection Open(string db)
    {
        var b = new NpgsqlConnectionStringBuilder(BaseConn) { Database = db, SearchPath = "dbo,public", IncludeErrorDetail = true, Timezone = TimeZoneInfo.Local.Id == "Etc/UTC" ? "UTC" : null };
        var c = new NpgsqlConnection(b.ConnectionString);
        c.Open();
        EnsureCompat(c, db);
        return c;
    }

    public static void ForgetDatabase(string db)
    {
        compatDone.TryRemove(db, out _); names.TryRemove(db, out _);
        foreach (var k in procs.Keys.Where(k => k.StartsWith(db + ".")).ToList()) procs.TryRemove(k, out _);
        foreach (var k in identCols.Keys.Where(k => k.StartsWith(db + ".")).ToList()) identCols.TryRemove(k, out _);
    }

    public static void Exec(NpgsqlConnection c, string sql) { using var cmd = new NpgsqlCommand(sql, c); cmd.ExecuteNonQuery(); }

    public static object Scalar(NpgsqlConnection c, string sql, params object[] args)
    {
        using var cmd = new NpgsqlCommand(sql, c);
        foreach (var a in args) cmd.Parameters.Add(new NpgsqlParameter { Value = a ?? DBNull.Value });
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    public static void EnsureMaster()
    {
        var b = new NpgsqlConnectionStringBuilder(BaseConn) { Database = "postgres" };
        using var c = new NpgsqlConnection(b.ConnectionString); c.Open();
        if (Scalar(c, "SELECT 1 FROM pg_database WHERE datname = 'master'") == null) Exec(c, "CREATE DATABASE master");
    }

    /// <summary>Objects the rewritten T-SQL relies on, made once per database (needs a superuser).</summary>
    public static void EnsureCompat(NpgsqlConnection c, string db)
    {
        if (compatDone.ContainsKey(db)) return;
        Exec(c, $"ALTER DATABASE {Rewrite.Quote(db)} SET search_path = dbo, public");
        if (Scalar(c, "SELECT 1 FROM pg_proc WHERE proname = 'tds_compat_v1'") == null) Exec(c, CompatSql);
        Exec(c, "UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype AND castcontext <> 'a'");
        compatDone[db] = true;
    }

    /// <summary>
    /// These functions differ from SQL Server's built-ins in several ways. datalength counts UTF-8
    /// bytes, so an nvarchar 'abc' gives 3, not 6. isnumeric accepts only plain decimal or exponent
    /// numbers, so '$' or '-' give 0 where SQL Server gives 1. dateadd keeps a fractional number,
    /// so 1.5 days adds 36 hours, where SQL Server truncates it to 1. datediff counts any unit it
    /// has no branch for, such as dayofyear or mcs, in milliseconds. sysdatabases reports the
    /// current time as crdate. sys.objects gives every function the type_desc SQL_STORED_PROCEDURE.
    /// </summary>
    const string CompatSql = """
BEGIN;
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE SCHEMA IF NOT EXISTS sys;
CREATE TABLE IF NOT EXISTS public.tds_names(lname text PRIMARY KEY, name text NOT NULL);
-- bit columns are boolean: [IsActive] = 1, SET IsActive = 1
CREATE OR REPLACE FUNCTION public.tds_booleq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION public.tds_boolne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION public.tds_concat(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1 || $2';
CREATE OPERATOR public.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.tds_booleq);
CREATE OPERATOR public.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.tds_boolne);
CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = public.tds_concat);
-- T-SQL built-ins
CREATE OR REPLACE FUNCTION public.len(anyelement) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1::text))';
CREATE OR REPLACE FUNCTION public.datalength(anyelement) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1::text)';
CREATE OR REPLACE FUNCTION public.charindex(text, text, integer DEFAULT 1) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN strpos(substr($2, greatest($3,1)), $1) = 0 THEN 0 ELSE strpos(substr($2, greatest($3,1)), $1) + greatest($3,1) - 1 END';
CREATE OR REPLACE FUNCTION public.stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT overlay($1 placing $4 from $2 for $3)';
CREATE OR REPLACE FUNCTION public.replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE OR REPLACE FUNCTION public.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat('' '', $1)';
CREATE OR REPLACE FUNCTION public.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 ~ ''^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$'' THEN 1 ELSE 0 END';
CREATE OR REPLACE FUNCTION public.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year from $1)::int';
CREATE OR REPLACE FUNCTION public.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month from $1)::int';
CREATE OR REPLACE FUNCTION public.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day from $1)::int';
CREATE OR REPLACE FUNCTION public.tds_unit(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower($1) WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month'
    WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day' WHEN 'dy' THEN 'doy' WHEN 'dayofyear' THEN 'doy' WHEN 'hh' THEN 'hour'
    WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'ms' THEN 'milliseconds'
    WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter' WHEN 'dw' THEN 'dow' WHEN 'weekday' THEN 'dow'
    WHEN 'millisecond' THEN 'milliseconds' ELSE lower($1) END $$;
CREATE OR REPLACE FUNCTION public.dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
  'SELECT $3 + CASE public.tds_unit($1) WHEN ''quarter'' THEN $2 * 3 * interval ''1 month'' ELSE $2 * (''1 '' || public.tds_unit($1))::interval END';
CREATE OR REPLACE FUNCTION public.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE public.tds_unit($1) WHEN ''dow'' THEN extract(dow from $2)::int + 1 ELSE date_part(public.tds_unit($1), $2)::int END';
CREATE OR REPLACE FUNCTION public.datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT CASE public.tds_unit($1) WHEN ''month'' THEN trim(to_char($2, ''Month'')) WHEN ''dow'' THEN trim(to_char($2, ''Day'')) ELSE public.datepart($1, $2)::text END';
CREATE OR REPLACE FUNCTION public.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE public.tds_unit($1)
    WHEN 'year' THEN extract(year from $3)::int - extract(year from $2)::int
    WHEN 'quarter' THEN (extract(year from $3)::int * 4 + extract(quarter from $3)::int) - (extract(year from $2)::int * 4 + extract(quarter from $2)::int)
    WHEN 'month' THEN (extract(year from $3)::int * 12 + extract(month from $3)::int) - (extract(year from $2)::int * 12 + extract(month from $2)::int)
    WHEN 'day' THEN ($3::date - $2::date)
    WHEN 'week' THEN (date_trunc('week', $3 + interval '1 day')::date - date_trunc('week', $2 + interval '1 day')::date) / 7
    WHEN 'hour' THEN floor(extract(epoch from date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600)::int
    WHEN 'minute' THEN floor(extract(epoch from date_trunc('minute', $3) - date_trunc('minute', $2)) / 60)::int
    WHEN 'second' THEN floor(extract(epoch from date_trunc('second', $3) - date_trunc('second', $2)))::int
    ELSE floor(extract(epoch from $3 - $2) * 1000)::int END $$;
-- CONVERT(varchar, date, style) and CONVERT(datetime, text, style)
CREATE OR REPLACE FUNCTION public.tds_fmt(integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE $1 % 100 WHEN 1 THEN 'MM/DD/YY' WHEN 2 THEN 'YY.MM.DD' WHEN 3 THEN 'DD/MM/YY' WHEN 4 THEN 'DD.MM.YY' WHEN 5 THEN 'DD-MM-YY'
    WHEN 6 THEN 'DD Mon YY' WHEN 7 THEN 'Mon DD, YY' WHEN 8 THEN 'HH24:MI:SS' WHEN 10 THEN 'MM-DD-YY' WHEN 11 THEN 'YY/MM/DD' WHEN 12 THEN 'YYMMDD'
    WHEN 20 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 21 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 23 THEN 'YYYY-MM-DD' WHEN 26 THEN 'YYYY-MM-DDTHH24:MI:SS.MS'
    ELSE 'Mon DD YYYY HH12:MIAM' END
  || '' $$;
CREATE OR REPLACE FUNCTION public.tds_stylefmt(integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN $1 >= 100 AND $1 % 100 BETWEEN 1 AND 12 AND $1 % 100 <> 8
    THEN replace(public.tds_fmt($1), 'YY', 'YYYY') ELSE public.tds_fmt($1) END $$;
CREATE OR REPLACE FUNCTION public.tds_datestr(anyelement, integer) RETURNS text LANGUAGE plpgsql STABLE AS $$
BEGIN
  IF pg_typeof($1) IN ('timestamp without time zone'::regtype, 'timestamp with time zone'::regtype, 'date'::regtype) THEN
    RETURN to_char($1::timestamp, public.tds_stylefmt($2));
  END IF;
  RETURN $1::text;
END $$;
CREATE OR REPLACE FUNCTION public.tds_strdate(text, integer) RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT to_timestamp($1, public.tds_stylefmt($2))::timestamp';
-- catalog
CREATE OR REPLACE FUNCTION public.tds_unbracket(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT lower(regexp_replace(regexp_replace(regexp_replace($1, '[\[\]"]', '', 'g'), '^(\w+)\.\.', '\1.dbo.'), '^\.+', '')) $$;
CREATE OR REPLACE FUNCTION public.object_id(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT coalesce(to_regclass(public.tds_unbracket($1))::oid::int,
    (SELECT min(p.oid)::int FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
      WHERE n.nspname IN ('dbo','public') AND p.proname = regexp_replace(public.tds_unbracket($1), '^.*\.', ''))) $$;
CREATE OR REPLACE FUNCTION public.db_id(text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS
  'SELECT oid::int FROM pg_database WHERE datname = lower(coalesce($1, current_database()))';
CREATE OR REPLACE FUNCTION public.db_name(integer DEFAULT NULL) RETURNS text LANGUAGE sql STABLE AS
  'SELECT CASE WHEN $1 IS NULL THEN current_database() ELSE (SELECT datname::text FROM pg_database WHERE oid = $1) END';
CREATE OR REPLACE FUNCTION public.tds_identcol(text) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT a.attname::text FROM pg_attribute a LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
  WHERE a.attrelid = to_regclass(public.tds_unbracket($1)) AND a.attnum > 0 AND NOT a.attisdropped
    AND (a.attidentity <> '' OR pg_get_expr(d.adbin, d.adrelid) LIKE 'nextval(%') LIMIT 1 $$;
CREATE OR REPLACE FUNCTION public.ident_current(text) RETURNS numeric LANGUAGE plpgsql AS $$
DECLARE s text := pg_get_serial_sequence(public.tds_unbracket($1), public.tds_identcol($1)); v numeric;
BEGIN
  IF s IS NULL THEN RETURN NULL; END IF;
  EXECUTE 'SELECT last_value FROM ' || s INTO v; RETURN v;
END $$;
CREATE OR REPLACE FUNCTION public.tds_reseed(text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE c text := public.tds_identcol($1); s text := pg_get_serial_sequence(public.tds_unbracket($1), public.tds_identcol($1));
BEGIN
  IF s IS NOT NULL THEN EXECUTE format('SELECT setval(%L, coalesce((SELECT max(%I) FROM %s), 0) + 1, false)', s, c, public.tds_unbracket($1)); END IF;
END $$;
CREATE OR REPLACE VIEW public.sysdatabases AS SELECT datname::text AS name, oid::int AS dbid, 0 AS sid, 0 AS mode, 0 AS status, now()::timestamp AS crdate FROM pg_database WHERE datallowconn;
CREATE OR REPLACE VIEW sys.databases AS SELECT name, dbid AS database_id, crdate AS create_date FROM public.sysdatabases;
CREATE OR REPLACE VIEW sys.objects AS
  SELECT c.relname::text AS name, c.oid::int AS object_id, n.oid::int AS schema_id,
    (CASE c.relkind WHEN 'v' THEN 'V ' ELSE 'U ' END)::char(2) AS type, (CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'USER_TABLE' END) AS type_desc
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname IN ('dbo','public') AND c.relkind IN ('r','v','p')
  UNION ALL
  SELECT p.proname::text, p.oid::int, n.oid::int, (CASE p.prokind WHEN 'p' THEN 'P ' ELSE 'FN' END)::char(2), 'SQL_STORED_PROCEDURE'
  FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'dbo';
CREATE OR REPLACE VIEW public.sysobjects AS SELECT name, object_id AS id, type AS xtype, type FROM sys.objects;
CREATE OR REPLACE VIEW sys.tables AS SELECT name, object_id, schema_id FROM sys.objects WHERE type = 'U';
CREATE OR REPLACE VIEW sys.procedures AS SELECT name, object_id, schema_id FROM sys.objects WHERE type = 'P' OR type = 'FN';
CREATE OR REPLACE VIEW public.tds_columns AS
  SELECT current_database()::text AS table_catalog, 'dbo'::text AS table_schema,
    coalesce((SELECT name FROM public.tds_names WHERE lname = c.table_name), c.table_name)::text AS table_name,
    coalesce((SELECT name FROM public.tds_names WHERE lname = c.column_name), c.column_name)::text AS column_name,
    c.ordinal_position::int AS ordinal_position, c.column_default::text AS column_default, c.is_nullable::text AS is_nullable,
    (CASE c.data_type WHEN 'integer' THEN 'int' WHEN 'character varying' THEN 'nvarchar' WHEN 'text' THEN 'nvarchar'
      WHEN 'timestamp without time zone' THEN 'datetime' WHEN 'boolean' THEN 'bit' WHEN 'uuid' THEN 'uniqueidentifier'
      WHEN 'double precision' THEN 'float' WHEN 'bytea' THEN 'varbinary' ELSE c.data_type END)::text AS data_type,
    (CASE WHEN c.data_type = 'text' THEN -1 ELSE c.character_maximum_length END)::int AS character_maximum_length,
    c.numeric_precision::int AS numeric_precision, c.numeric_scale::int AS numeric_scale
  FROM information_schema.columns c WHERE c.table_schema IN ('dbo','public');
-- spRunQuery-style procedures: run text the server has rewritten (pieces separated by /*tds*/;), one cursor per SELECT
CREATE OR REPLACE FUNCTION public.tds_exec(q text) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE part text; c refcursor; i int := 0;
BEGIN
  FOREACH part IN ARRAY string_to_array(q, '/*tds*/;') LOOP
    CONTINUE WHEN btrim(part) = '';
    IF part ~* '^\s*(select|with)\M' THEN
      i := i + 1; c := 'tds_c' || i; OPEN c FOR EXECUTE part; RETURN NEXT c;
    ELSE EXECUTE part; END IF;
  END LOOP;
END $$;
CREATE OR REPLACE FUNCTION public.tds_compat_v1() RETURNS int LANGUAGE sql AS 'SELECT 1';
COMMIT;
""";

    // ---------------- catalog ----------------
    public static ProcInfo Proc(NpgsqlConnection c, string db, string name)
    {
        string key = db + "." + name;
        if (procs.TryGetValue(key, out var p)) return p;
        using var cmd = new NpgsqlCommand(@"SELECT p.proname::text, p.prokind::text, p.prorettype::regtype::text, p.proretset, p.prosrc,
            pg_get_function_identity_arguments(p.oid) FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
            WHERE n.nspname = 'dbo' AND p.proname = $1 ORDER BY p.oid LIMIT 1", c);
        cmd.Parameters.Add(new NpgsqlParameter { Value = name });
        using var r = cmd.ExecuteReader();
        if (!r.Read()) return null;
        p = new ProcInfo { Name = r.GetString(0), Kind = r.GetString(1), RetType = r.GetString(2), RetSet = r.GetBoolean(3), Source = r.GetString(4) };
        foreach (var a in r.GetString(5).Split(", ", StringSplitOptions.RemoveEmptyEntries))
        {
            var parts = a.Split(' ', 2);
            if (parts[0] is "IN" or "INOUT" or "VARIADIC" && parts.Length > 1) parts = parts[1].Split(' ', 2);
            if (parts.Length < 2) continue;
            string an = parts[0].Trim('"').ToLowerInvariant();
            p.Args[an] = parts[1]; p.Order.Add(an);
        }
        return procs[key] = p;
    }

    public static string IdentityColumn(NpgsqlConnection c, string db, string table)
    {
        string key = db + "." + table.ToLowerInvariant();
        if (identCols.TryGetValue(key, out var col)) return col;
        try { col = Scalar(c, "SELECT public.tds_identcol($1)", table) as string ?? ""; }
        catch (PostgresException) { col = ""; }
        return identCols[key] = col;
    }

    /// <summary>The original spelling of names (filled by SQLCMD from the scripts it ran).</summary>
    public static Dictionary<string, string> Names(NpgsqlConnection c, string db)
    {
        long n = Convert.ToInt64(Scalar(c, "SELECT count(*) FROM public.tds_names") ?? 0L);
        if (names.TryGetValue(db, out var e) && e.n == n) return e.map;
        var map = new Dictionary<string, string>();
        using (var cmd = new NpgsqlCommand("SELECT lname, name FROM public.tds_names", c))
        using (var r = cmd.ExecuteReader()) while (r.Read()) map[r.GetString(0)] = r.GetString(1);
        foreach (var kv in map.Where(kv => kv.Key.Length > 63).ToList()) map.TryAdd(kv.Key[..63], kv.Value); // the name PostgreSQL kept
        names[db] = (n, map);
        return map;
    }

    // ---------------- values ----------------
    public static NpgsqlParameter Param(object v)
    {
        var p = new NpgsqlParameter { Value = v ?? DBNull.Value };
        switch (v)
        {
            // A string goes out untyped, so PostgreSQL infers its type from where it is used,
            // while SQL Server fixes it as nvarchar. A byte goes out as smallint, where SQL Server
            // would use tinyint.
            case null: case DBNull: case string: p.NpgsqlDbType = NpgsqlDbType.Unknown; if (v is string s) p.Value = s; break;
            case DateTime d: p.NpgsqlDbType = NpgsqlDbType.Timestamp; p.Value = DateTime.SpecifyKind(d, DateTimeKind.Unspecified); break;
            case DateTimeOffset o: p.NpgsqlDbType = NpgsqlDbType.TimestampTz; p.Value = o.ToUniversalTime(); break;
            case Guid: p.NpgsqlDbType = NpgsqlDbType.Uuid; break;
            case decimal: p.NpgsqlDbType = NpgsqlDbType.Numeric; break;
            case double: p.NpgsqlDbType = NpgsqlDbType.Double; break;
            case float: p.NpgsqlDbType = NpgsqlDbType.Real; break;
            case long: p.NpgsqlDbType = NpgsqlDbType.Bigint; break;
            case int: p.NpgsqlDbType = NpgsqlDbType.Integer; break;
            case short: p.NpgsqlDbType = NpgsqlDbType.Smallint; break;
            case byte b: p.NpgsqlDbType = NpgsqlDbType.Smallint; p.Value = (short)b; break;
            case bool: p.NpgsqlDbType = NpgsqlDbType.Boolean; break;
            case byte[]: p.NpgsqlDbType = NpgsqlDbType.Bytea; break;
            case TimeSpan: p.NpgsqlDbType = NpgsqlDbType.Time; break;
        }
        return p;
    }

    /// <summary>Reads a whole result (rows buffered to size strings and decimals) and types it for TDS.</summary>
    public static ResultSet Read(NpgsqlDataReader r, Func<string, string> rename, bool schemaOnly = false)
    {
        var rs = new ResultSet();
        int n = r.FieldCount;
        var schema = r.GetColumnSchema();
        var pgTypes = Enumerable.Range(0, n).Select(i => r.GetDataTypeName(i)).ToArray();
        if (!schemaOnly)
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    if (r.IsDBNull(i)) { row[i] = DBNull.Value; continue; }
                    try { row[i] = r.GetValue(i); }
                    catch (InvalidCastException) { row[i] = r.GetFieldValue<string>(i); }
                    catch (OverflowException) { row[i] = r.GetFieldValue<string>(i); }
                }
                rs.Rows.Add(row);
            }
        for (int i = 0; i < n; i++)
        {
            string name = r.GetName(i);
            // PostgreSQL names an unnamed expression column ?column?, where SQL Server leaves it
            // without a name, so the name is blanked here.
            if (name == "?column?") name = "";
            // A lower-case name that the rename map does not know comes back lower-cased. SQL
            // Server would return it spelled as declared.
            if (name == name.ToLowerInvariant() && rename != null) name = rename(name) ?? name;
            var t = MapType(pgTypes[i], schema[i], rs.Rows, i);
            t.Name = name;
            if (t.Type != 0xE7 && t.Type != 0xA5) for (int k = 0; k < rs.Rows.Count; k++) rs.Rows[k][i] = Coerce(t, rs.Rows[k][i]);
            rs.Cols.Add(t);
        }
        return rs;
    }

    static object Coerce(TdsType t, object v) => v is DBNull ? v : t.Type switch
    {
        0x6A when v is not decimal => decimal.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture),
        0x6F when v is DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        0x28 when v is DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        0x29 when v is TimeOnly o => o.ToTimeSpan(),
        _ => v
    };

    static TdsType MapType(string pg, NpgsqlDbColumn col, List<object[]> rows, int i)
    {
        string bare = System.Text.RegularExpressions.Regex.Replace(pg, @"\([^)]*\)", "").Trim();
        // Some types go out differently from SQL Server. A timestamp with time zone goes out as
        // datetime, which carries no offset, where SQL Server has datetimeoffset. money goes out
        // as a decimal of scale 2 instead of SQL Server's money type.
        switch (bare)
        {
            case "smallint": return new TdsType { Type = 0x26, MaxLen = 2 };
            case "integer": case "oid": case "regclass": return new TdsType { Type = 0x26, MaxLen = 4 };
            case "bigint": return new TdsType { Type = 0x26, MaxLen = 8 };
            case "boolean": return new TdsType { Type = 0x68, MaxLen = 1 };
            case "real": return new TdsType { Type = 0x6D, MaxLen = 4 };
            case "double precision": return new TdsType { Type = 0x6D, MaxLen = 8 };
            case "timestamp without time zone": case "timestamp with time zone": return new TdsType { Type = 0x6F, MaxLen = 8 };
            case "date": return new TdsType { Type = 0x28 };
            case "time without time zone": return new TdsType { Type = 0x29, Scale = 7 };
            case "uuid": return new TdsType { Type = 0x24, MaxLen = 16 };
            case "bytea": return new TdsType { Type = 0xA5, MaxLen = rows.Any(x => x[i] is byte[] b && b.Length > 8000) || rows.Count == 0 ? 0xFFFF : 8000 };
            case "numeric": case "money":
                {
                    int scale = col.NumericScale is int s and >= 0 && col.NumericPrecision > 0 ? s : 0;
                    if (!(col.NumericPrecision > 0))
                        foreach (var row in rows) if (row[i] is decimal d) scale = Math.Max(scale, (int)((decimal.GetBits(d)[3] >> 16) & 0xFF));
                    if (bare == "money") scale = 2;
                    return new TdsType { Type = 0x6A, MaxLen = 17, Prec = 38, Scale = (byte)Math.Min(scale, 38) };
                }
        }
        int size = col.ColumnSize is int cs and > 0 and <= 4000 ? cs * 2 : 8000;
        bool big = rows.Any(x => x[i] is not DBNull && Tdsmax(x[i]));
        return new TdsType { Type = 0xE7, MaxLen = big || (rows.Count == 0 && !(col.ColumnSize > 0)) ? 0xFFFF : size };
    }
    static bool Tdsmax(object v) => TdsWriter.ToText(v).Length > 4000;

    // ---------------- errors ----------------
    public static (int number, string message) MapError(PostgresException e, string proc = null)
    {
        string Quoted(int k = 0) { var m = System.Text.RegularExpressions.Regex.Matches(e.MessageText, "\"([^\"]*)\""); return m.Count > k ? m[k].Groups[1].Value : ""; }
        // Only the error numbers follow SQL Server, and the messages differ. A unique violation on
        // a primary key still reads UNIQUE KEY. A syntax error names a position rather than the
        // offending token. The overflow message names no data type. Any unlisted state gets 50000,
        // which SQL Server uses for RAISERROR with a message text.
        return e.SqlState switch
        {
            "42P01" => (208, $"Invalid object name '{Quoted()}'."),
            "42703" => (207, $"Invalid column name '{Quoted().Split('.').Last()}'."),
            "42883" => proc != null ? (2812, $"Could not find stored procedure '{proc}'.") : (195, $"'{e.MessageText.Split('(')[0].Replace("function ", "")}' is not a recognized built-in function name. ({e.MessageText})"),
            "23505" => (2627, $"Violation of UNIQUE KEY constraint '{e.ConstraintName}'. Cannot insert duplicate key in object 'dbo.{e.TableName}'. {e.Detail}"),
            "23503" => (547, $"The statement conflicted with the FOREIGN KEY constraint \"{e.ConstraintName}\". The conflict occurred in table \"dbo.{e.TableName}\". The statement has been terminated."),
            "23502" => (515, $"Cannot insert the value NULL into column '{e.ColumnName}', table 'dbo.{e.TableName}'; column does not allow nulls. INSERT fails. The statement has been terminated."),
            "22001" => (8152, "String or binary data would be truncated. The statement has been terminated."),
            "22012" => (8134, "Divide by zero error encountered."),
            "22003" => (8115, "Arithmetic overflow error converting expression to data type. " + e.MessageText),
            "22P02" or "22007" or "22008" => (245, "Conversion failed: " + e.MessageText),
            "42601" => (102, $"Incorrect syntax near '{(e.Position > 0 ? "position " + e.Position : "")}'. {e.MessageText}"),
            "40P01" => (1205, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction."),
            "3D000" => (4060, $"Cannot open database \"{Quoted()}\" requested by the login. The login failed."),
            "42P04" => (1801, $"Database '{Quoted()}' already exists. Choose a different database name."),
            "57014" => (3617, "The query was cancelled."),
            "25P02" => (3930, "The current transaction cannot be committed and cannot support operations that write to the log file. Roll back the transaction."),
            "42804" or "42846" or "42725" => (206, "Operand type clash: " + e.MessageText),
            _ => (50000, e.MessageText)
        };
    }
}
