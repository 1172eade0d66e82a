// Stand-in for Microsoft SQL Server: a TDS 7.4 server that runs the application's unchanged SqlClient,
// LINQ to SQL and SqlBulkCopy calls on PostgreSQL. Each SQL Server database is a PostgreSQL database of the
// same lower-cased name, objects in schema dbo; a stored procedure is the PostgreSQL function dbo.<name>.
// Usage: SqlServer [--port] 1433 [--pg] "Host=127.0.0.1;Port=5433;Username=postgres"; env TDS_PG, TDS_LOG=1, TDS_DRIVE_ROOT, PGBIN.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Npgsql;
using SqlServerStub;

// Arguments: [--port] N, [--pg] "connection string" (flags or positional).
var pos = new List<string>(); string portArg = null, pgArg = null;
for (int i = 0; i < args.Length; i++)
    if (args[i] == "--port" && i + 1 < args.Length) portArg = args[++i];
    else if (args[i] == "--pg" && i + 1 < args.Length) pgArg = args[++i];
    else pos.Add(args[i]);
int port = int.Parse(portArg ?? (pos.Count > 0 ? pos[0] : "1433"));
Backend.BaseConn = pgArg ?? (pos.Count > 1 ? pos[1] : null) ?? Environment.GetEnvironmentVariable("TDS_PG") ?? Backend.BaseConn;
Backend.EnsureMaster();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, PostgreSQL {Backend.BaseConn}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
}

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string msg) : base(msg) { Number = number; }
}

sealed class Session : IRewriteContext
{
    static readonly bool Log = Environment.GetEnvironmentVariable("TDS_LOG") == "1";
    static long txCounter;
    readonly TcpClient client; readonly NetworkStream ns; readonly TdsWriter w;
    NpgsqlConnection pg; string db, loginDb;
    bool inTx; byte[] txId = new byte[8];
    /// <summary>
    /// Variables stay in this session until a connection reset (ResetConnection clears them), so a
    /// value declared in one batch is still there in the next. In SQL Server a variable's scope is
    /// the batch that declares it.
    /// </summary>
    readonly Dictionary<string, object> vars = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, string> varTypes = new(StringComparer.OrdinalIgnoreCase);
    Dictionary<string, object> prms = new(StringComparer.OrdinalIgnoreCase);
    object identity; long rowcount; bool fmtOnly, rpc;
    volatile NpgsqlCommand current;
    (string table, List<string> cols) bulk;
    Dictionary<string, string> textNames = new(), procNames, dbNames;
    List<NpgsqlParameter> ps; Dictionary<string, string> psIdx;

    public Session(TcpClient c) { client = c; ns = c.GetStream(); w = new TdsWriter(ns); }

    public void Run()
    {
        var q = new BlockingCollection<TdsMessage>();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    var m = TdsIn.Read(ns);
                    if (m == null) break;
                    if (m.Type == 0x06) current?.Cancel();
                    q.Add(m);
                }
            }
            catch (Exception) { }
            try { current?.Cancel(); } catch { }
            q.CompleteAdding();
        }) { IsBackground = true }.Start();
        try
        {
            foreach (var m in q.GetConsumingEnumerable()) Handle(m);
        }
        catch (Exception e) when (e is IOException or ObjectDisposedException or SocketException) { }
        catch (Exception e) { Console.Error.WriteLine("session: " + e); }
        finally { try { pg?.Dispose(); } catch { } client.Dispose(); }
    }

    void Handle(TdsMessage m)
    {
        switch (m.Type)
        {
            case 0x12: PreLogin(); return;
            case 0x10: Login(m.Data); return;
            case 0x06: w.Done(0xFD, TdsWriter.Attn, 0, 0); w.Flush(); return;
        }
        if ((m.Status & 0x08) != 0) ResetConnection();
        rpc = m.Type == 0x03; prms.Clear(); textNames = new(); procNames = null;
        try
        {
            dbNames = Backend.Names(pg, db);
            switch (m.Type)
            {
                case 0x01: { var r = new TdsReader(m.Data); r.SkipAllHeaders(); Batch(r.Ucs2((m.Data.Length - r.Pos) / 2)); break; }
                case 0x03: Rpc(m.Data); break;
                case 0x0E: Tm(m.Data); break;
                case 0x07: BulkLoad(m.Data); break;
            }
            Final(0);
        }
        catch (Exception e)
        {
            var (number, msg) = e switch
            {
                SqlError s => (s.Number, s.Message),
                PostgresException p => Backend.MapError(p),
                _ => (50000, e.Message)
            };
            if (Log || number == 50000) Console.Error.WriteLine($"error {number}: {msg}" + (e is SqlError or PostgresException ? "" : "\n" + e));
            // Every error is sent at severity 16 and ends the whole batch or call, because the
            // exception leaves Batch. SQL Server keeps running a batch after many statement-level
            // errors and reports errors at their own severities.
            w.Message(true, number, 16, msg);
            Final(TdsWriter.Error);
        }
        w.Flush();
    }

    void Final(ushort status)
    {
        // The return status sent after an RPC is always 0, where SQL Server sends the value the
        // procedure returned.
        if (rpc) { w.U8(0x79); w.I32(0); }
        w.Done(rpc ? (byte)0xFE : (byte)0xFD, status, 0, 0);
    }

    void PreLogin()
    {
        byte[] opts = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF };
        w.Bytes(opts); w.Bytes(new byte[] { 11, 0, 0x08, 0x34, 0, 0, 0x02, 0x00, 0x00 });
        w.Flush();
    }

    void Login(byte[] d)
    {
        var r = new TdsReader(d);
        r.Pos = 8; w.PacketSize = Math.Clamp(r.I32(), 512, 32767);
        string Field(int at) { r.Pos = at; int off = r.U16(), len = r.U16(); r.Pos = off; return r.Ucs2(len); }
        string user = Field(40); loginDb = (Field(68) is var dbn && dbn != "" ? dbn : "master").ToLowerInvariant();
        // Only the database is checked here: the password is never read and any user name is
        // accepted. SQL Server authenticates the login and refuses a bad one with error 18456.
        try { pg = Backend.Open(loginDb); db = loginDb; }
        catch (PostgresException e) when (e.SqlState == "3D000")
        {
            w.Message(true, 4060, 11, $"Cannot open database \"{loginDb}\" requested by the login. The login failed.");
            w.Message(true, 18456, 14, $"Login failed for user '{user}'.");
            w.Done(0xFD, TdsWriter.Error, 0, 0); w.Flush(); return;
        }
        w.EnvChange(1, db, "master");
        w.Message(false, 5701, 0, $"Changed database context to '{db}'.");
        w.EnvChangeBytes(7, TdsWriter.Collation, Array.Empty<byte>());
        w.EnvChange(4, w.PacketSize.ToString(), "4096");
        w.Sized(0xAD, () => { w.U8(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar("Microsoft SQL Server"); w.Bytes(new byte[] { 11, 0, 0x08, 0x34 }); });
        w.Done(0xFD, 0, 0, 0); w.Flush();
        if (Log) Console.Error.WriteLine($"login {user} db={db}");
    }

    void ResetConnection()
    {
        if (inTx) { try { Backend.Exec(pg, "ROLLBACK"); } catch { } inTx = false; }
        vars.Clear(); varTypes.Clear(); identity = null; fmtOnly = false;
        if (db != loginDb) { pg.Dispose(); pg = Backend.Open(loginDb); db = loginDb; }
    }

    // ---------------- requests ----------------
    void Rpc(byte[] d)
    {
        var r = new TdsReader(d); r.SkipAllHeaders();
        int nl = r.U16(); string name = nl == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_unknown") : r.Ucs2(nl);
        r.U16();
        var list = new List<(string name, byte status, TdsType type, object value)>();
        while (!r.End && d[r.Pos] is not (0x80 or 0xFF or 0xFE))
        {
            string pn = r.BVarChar(); byte st = r.U8(); var t = r.TypeInfo();
            list.Add((pn, st, t, r.Value(t)));
        }
        if (Log) Console.Error.WriteLine($"rpc {name} " + string.Join(", ", list.Select(p => $"{p.name}={p.value}")));
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            foreach (var p in list.Skip(2)) prms[p.name.TrimStart('@')] = p.value;
            Batch(list[0].value.ToString());
            return;
        }
        // A parameter named Query carrying T-SQL text is rewritten before the call (spRunQuery).
        var args = new List<(string, string)>(); ps = new(); psIdx = new();
        foreach (var p in list)
        {
            object v = p.value;
            if (p.name.TrimStart('@').Equals("Query", StringComparison.OrdinalIgnoreCase) && v is string s && s.Trim() != "") v = QueryText(s);
            ps.Add(Backend.Param(v));
            args.Add((p.name.TrimStart('@').ToLowerInvariant(), "$" + ps.Count));
        }
        var outputs = list.Where(p => (p.status & 1) != 0).Select(p => p.name).ToList();
        Proc(name, args, outputs);
    }

    void Batch(string text)
    {
        if (Log) Console.Error.WriteLine("batch: " + text.Replace("\n", " "));
        Rewrite.CollectNames(text, textNames);
        RunList(Rewrite.Parse(text));
    }

    void RunList(List<Stmt> list) { foreach (var s in list) RunStmt(s); }

    void RunStmt(Stmt s)
    {
        switch (s.Kind)
        {
            case "noop": return;
            case "block": RunList(s.Then); return;
            case "if":
                Begin();
                bool cond = Convert.ToInt32(Eval($"SELECT CASE WHEN {Rewrite.Expr(s.T, 0, s.T.Count, this)} THEN 1 ELSE 0 END")) == 1;
                RunList(cond ? s.Then : s.Else ?? new List<Stmt>());
                return;
        }
        var t = s.T;
        Begin();
        string f = s.First, second = t.Count > 1 ? t[1].Up : "";
        switch (f)
        {
            case "SET":
                if (t.Count > 2 && t[1].Kind == K.Var && t[2].IsSym("=")) { Assign(t[1].Text[1..], t, 3, t.Count); return; }
                if (second == "FMTONLY") fmtOnly = t[2].Is("ON");
                if (second == "IDENTITY_INSERT" && t[^1].Is("OFF"))
                    Eval("SELECT public.tds_reseed($1)", string.Concat(t.Skip(2).Take(t.Count - 3).Select(x => x.Text)));
                return;
            case "DECLARE": Declare(t); return;
            case "USE": UseDb(t[1].Text); return;
            case "CREATE" when second == "DATABASE": CreateDb(t[2].Text); return;
            case "BACKUP": case "RESTORE": BackupRestore(t); return;
            // ALTER DATABASE is accepted and changes nothing, where SQL Server applies the
            // requested change.
            case "ALTER" when second == "DATABASE": return;
            // These statements are accepted and do nothing. PRINT sends no message, RETURN does
            // not stop the batch, and cursor statements read no rows, whereas SQL Server runs each
            // of them.
            case "KILL": case "PRINT": case "OPEN": case "FETCH": case "CLOSE": case "DEALLOCATE": case "GRANT": case "DBCC": case "CHECKPOINT": case "RETURN": return;
            // A BEGIN inside an open transaction is ignored, and the first COMMIT ends the
            // transaction. SQL Server counts nested BEGIN TRANSACTIONs in @@TRANCOUNT and commits
            // only at the outermost COMMIT.
            case "BEGIN": if (!inTx) { Backend.Exec(pg, "BEGIN"); inTx = true; txId = BitConverter.GetBytes(Interlocked.Increment(ref txCounter)); w.EnvChangeBytes(8, txId, Array.Empty<byte>()); } return;
            case "COMMIT": case "ROLLBACK":
                if (inTx) { Backend.Exec(pg, f); inTx = false; w.EnvChangeBytes(f == "COMMIT" ? (byte)9 : (byte)10, Array.Empty<byte>(), txId); }
                return;
            case "EXEC": case "EXECUTE": ExecText(t); return;
            case "INSERT" when second == "BULK": InsertBulk(t); return;
            case "SELECT" when t.Count > 2 && t[1].Kind == K.Var && t[2].IsSym("="): SelectAssign(t); return;
        }
        // A lone name runs as a procedure anywhere in a batch. SQL Server lets EXEC be left out
        // only for the first statement of a batch.
        if (t.Count == 1 && t[0].Kind is K.Word or K.QIdent) { ExecText(new List<Tok> { new() { Kind = K.Word, Text = "EXEC" }, t[0] }); return; }
        Generic(t, f);
    }

    /// <summary>Per statement: fresh parameter list for the translator.</summary>
    void Begin() { ps = new(); psIdx = new(StringComparer.OrdinalIgnoreCase); }

    void Generic(List<Tok> t, string f)
    {
        t = new List<Tok>(t);
        if (f == "DELETE" && t.Count > 1 && !t[1].Is("FROM")) t.Insert(1, new Tok { Kind = K.Word, Text = "FROM", Space = true });
        if (f == "INSERT" && t.Count > 1 && !t[1].Is("INTO")) t.Insert(1, new Tok { Kind = K.Word, Text = "INTO", Space = true });
        if (f == "UPDATE") FixUpdate(t);
        string sql = Rewrite.Expr(t, 0, t.Count, this);
        string idCol = "";
        if (f == "INSERT" && !t.Any(x => x.Is("RETURNING")))
        {
            idCol = Backend.IdentityColumn(pg, db, TableName(t, 2));
            if (idCol != "") sql += " RETURNING " + Rewrite.Quote(idCol);
        }
        if (Log) Console.Error.WriteLine("  pg: " + sql);
        using var cmd = new NpgsqlCommand(sql, pg);
        foreach (var p in ps) cmd.Parameters.Add(p);
        bool schemaOnly = fmtOnly && f == "SELECT";
        string fmtTable = schemaOnly ? TableName(t, t.FindIndex(x => x.Is("FROM")) + 1) : "";
        string fmtId = fmtTable == "" ? "" : Backend.IdentityColumn(pg, db, fmtTable);
        current = cmd;
        try
        {
            var behavior = schemaOnly ? System.Data.CommandBehavior.SchemaOnly : System.Data.CommandBehavior.Default;
            NpgsqlDataReader reader;
            // "$1 IS NULL": PostgreSQL cannot type an unknown parameter there; text is what T-SQL would take.
            try { reader = cmd.ExecuteReader(behavior); }
            catch (PostgresException e) when (e.SqlState is "42P18" or "42P08" && !inTx)
            {
                foreach (NpgsqlParameter p in cmd.Parameters) if (p.NpgsqlDbType == NpgsqlTypes.NpgsqlDbType.Unknown) p.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
                reader = cmd.ExecuteReader(behavior);
            }
            using var r = reader;
            if (r.FieldCount > 0 && idCol != "")
            {
                long n = 0; while (r.Read()) { identity = r.GetValue(0); n++; }
                Done(0xC3, rowcount = n);
            }
            else if (r.FieldCount > 0)
            {
                // a table's columns (SqlBulkCopy's FMTONLY query) in the case that table declares them, as SQL Server keeps it
                var rs = Backend.Read(r, fmtTable == "" ? Rename : n => Rename(fmtTable.Split('.').Last() + "." + n) ?? Rename(n), schemaOnly);
                foreach (var c in rs.Cols) if (fmtId != "" && c.Name.Equals(fmtId, StringComparison.OrdinalIgnoreCase)) c.Flags |= 0x10;
                Send(rs);
            }
            else
            {
                rowcount = Math.Max(r.RecordsAffected, 0);
                if (f is "INSERT" or "UPDATE" or "DELETE" or "MERGE") Done(f switch { "INSERT" => 0xC3, "DELETE" => 0xC4, _ => 0xC5 }, rowcount);
            }
        }
        finally { current = null; }
    }

    /// <summary>UPDATE t SET t.c = .. FROM t JOIN x ON cond WHERE w  ->  UPDATE t SET c = .. FROM x WHERE cond AND (w)</summary>
    static void FixUpdate(List<Tok> t)
    {
        int depth = 0, set = -1, from = -1;
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].IsSym("(")) depth++; else if (t[i].IsSym(")")) depth--;
            else if (depth == 0 && set < 0 && t[i].Is("SET")) set = i;
            else if (depth == 0 && set >= 0 && t[i].Is("FROM")) { from = i; break; }
            else if (depth == 0 && set >= 0 && (t[i - 1].Is("SET") || t[i - 1].IsSym(",")) && i + 2 < t.Count && t[i + 1].IsSym(".") && t[i + 3 < t.Count ? i + 3 : i].IsSym("="))
            { t.RemoveRange(i, 2); }
        }
        if (from < 0) return;
        string target = t[1].Text;
        int k = from + 1;
        if (k >= t.Count || !t[k].Text.Equals(target, StringComparison.OrdinalIgnoreCase)) return;
        // FROM target [alias] [INNER] JOIN x [alias] ON cond (WHERE w)
        int j = k + 1;
        int alias = -1;
        if (j < t.Count && t[j].Kind == K.Word && !t[j].Is("INNER") && !t[j].Is("JOIN") && !t[j].Is("WHERE")) alias = j++;
        if (j < t.Count && t[j].Is("INNER")) j++;
        if (j >= t.Count || !t[j].Is("JOIN")) return;
        int on = -1, end = t.Count, where = -1; depth = 0;
        for (int i = j; i < t.Count; i++)
        {
            if (t[i].IsSym("(")) depth++; else if (t[i].IsSym(")")) depth--;
            else if (depth == 0 && on < 0 && t[i].Is("ON")) on = i;
            else if (depth == 0 && on >= 0 && end == t.Count && (t[i].Is("WHERE") || t[i].Is("JOIN") || t[i].Is("INNER") || t[i].Is("LEFT"))) { end = i; if (t[i].Is("WHERE")) where = i; }
        }
        if (on < 0) return;
        var cond = t.GetRange(on + 1, end - on - 1);
        var result = t.GetRange(0, 2);
        if (alias > 0) { result.Add(new Tok { Kind = K.Word, Text = "AS", Space = true }); result.Add(t[alias]); }
        result.AddRange(t.GetRange(2, k - 2));
        result.AddRange(t.GetRange(j + 1, on - j - 1));
        result.AddRange(t.GetRange(end, where >= 0 ? where - end : t.Count - end));
        result.Add(new Tok { Kind = K.Word, Text = "WHERE", Space = true });
        result.Add(new Tok { Kind = K.Sym, Text = "(", Space = true }); result.AddRange(cond); result.Add(new Tok { Kind = K.Sym, Text = ")" });
        if (where >= 0) { result.Add(new Tok { Kind = K.Word, Text = "AND", Space = true }); result.Add(new Tok { Kind = K.Sym, Text = "(", Space = true }); result.AddRange(t.GetRange(where + 1, t.Count - where - 1)); result.Add(new Tok { Kind = K.Sym, Text = ")" }); }
        t.Clear(); t.AddRange(result);
    }

    static string TableName(List<Tok> t, int i)
    {
        if (i <= 0 || i >= t.Count) return "";
        if (t[i].Is("INTO")) i++;
        var sb = new System.Text.StringBuilder();
        for (; i < t.Count && (t[i].Kind is K.Word or K.QIdent || t[i].IsSym(".")); i++) sb.Append(t[i].Kind == K.QIdent ? t[i].Text : t[i].Text);
        return sb.ToString().ToLowerInvariant();
    }

    string Rename(string lower) =>
        textNames.TryGetValue(lower, out var n) || (procNames?.TryGetValue(lower, out n) ?? false) || (dbNames?.TryGetValue(lower, out n) ?? false) ? n : null;

    void Send(ResultSet rs)
    {
        w.ColMetadata(rs.Cols);
        foreach (var row in rs.Rows) w.Row(rs.Cols, row);
        rowcount = rs.Rows.Count;
        Done(0xC1, rs.Rows.Count);
    }

    void Done(int curCmd, long rows) => w.Done(rpc ? (byte)0xFF : (byte)0xFD, TdsWriter.More | TdsWriter.Count, (ushort)curCmd, rows);

    object Eval(string sql, params object[] args)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        foreach (var p in ps) cmd.Parameters.Add(p);
        foreach (var a in args) cmd.Parameters.Add(Backend.Param(a));
        if (Log) Console.Error.WriteLine("  eval: " + sql);
        current = cmd;
        try { var v = cmd.ExecuteScalar(); return v; } finally { current = null; }
    }

    // ---------------- variables ----------------
    void Declare(List<Tok> t)
    {
        // DECLARE of a cursor or a table variable is skipped, so no such variable exists
        // afterwards, unlike in SQL Server.
        if (t.Count < 3 || t[1].Kind != K.Var || t[2].Is("CURSOR") || t[2].Is("TABLE")) return;
        foreach (var (a, b) in Rewrite.SplitArgs(t, 1, t.Count))
        {
            string name = t[a].Text[1..];
            int eq = t.FindIndex(a, b - a, x => x.IsSym("="));
            int typeStart = a + 1 < b && t[a + 1].Is("AS") ? a + 2 : a + 1;
            varTypes[name] = Rewrite.MapType(t, typeStart, eq < 0 ? b : eq);
            vars[name] = DBNull.Value;
            if (eq >= 0) Assign(name, t, eq + 1, b);
        }
    }

    void Assign(string name, List<Tok> t, int a, int b)
    {
        string e = Rewrite.Expr(t, a, b, this);
        string type = varTypes.GetValueOrDefault(name);
        vars[name] = Eval(type != null ? $"SELECT CAST(({e}) AS {type})" : $"SELECT {e}") ?? DBNull.Value;
    }

    void SelectAssign(List<Tok> t)
    {
        int depth = 0, end = t.Count;
        for (int i = 1; i < t.Count; i++)
        {
            if (t[i].IsSym("(")) depth++; else if (t[i].IsSym(")")) depth--;
            else if (depth == 0 && t[i].Kind == K.Word && t[i].Up is "FROM" or "WHERE" or "ORDER" or "GROUP" or "UNION") { end = i; break; }
        }
        var items = Rewrite.SplitArgs(t, 1, end);
        var names = items.Select(x => t[x.a].Text[1..]).ToList();
        var exprs = items.Select(x => { var ty = varTypes.GetValueOrDefault(t[x.a].Text[1..]); var e = Rewrite.Expr(t, x.a + 2, x.b, this); return ty != null ? $"CAST(({e}) AS {ty})" : e; }).ToList();
        string sql = "SELECT " + string.Join(", ", exprs) + (end < t.Count ? " " + Rewrite.Expr(t, end, t.Count, this) : "");
        using var cmd = new NpgsqlCommand(sql, pg);
        foreach (var p in ps) cmd.Parameters.Add(p);
        using var r = cmd.ExecuteReader();
        long n = 0;
        while (r.Read()) { n++; for (int i = 0; i < names.Count; i++) vars[names[i]] = r.GetValue(i); }
        rowcount = n;
    }

    // IRewriteContext
    public string Var(string name)
    {
        if (psIdx.TryGetValue(name, out var have)) return have;
        object v;
        if (prms.TryGetValue(name, out v)) { }
        else if (!vars.TryGetValue(name, out v)) throw new SqlError(137, $"Must declare the scalar variable \"@{name}\".");
        ps.Add(Backend.Param(v));
        string r = varTypes.TryGetValue(name, out var ty) ? $"CAST(${ps.Count} AS {ty})" : "$" + ps.Count;
        return psIdx[name] = r;
    }

    public string Identity()
    {
        ps.Add(new NpgsqlParameter { Value = identity == null ? DBNull.Value : Convert.ToDecimal(identity), NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Numeric });
        return $"CAST(${ps.Count} AS numeric(38,0))";
    }

    public string Global(string name) => name.ToUpperInvariant() switch
    {
        "ROWCOUNT" => rowcount.ToString(),
        "TRANCOUNT" => inTx ? "1" : "0",
        "SPID" => "pg_backend_pid()",
        "ERROR" => "0",
        "FETCH_STATUS" => "-1",
        "SERVERNAME" => "'SQLSTUB'",
        "VERSION" => "'Microsoft SQL Server 2012 (SP1) - 11.0.2100 (stand-in on PostgreSQL)'",
        _ => "NULL"
    };

    /// <summary>spRunQuery's @Query: statements rewritten for the function to run through public.tds_exec.</summary>
    string QueryText(string s)
    {
        var stmts = Rewrite.Parse(s);
        bool statements = stmts.Count > 0 && stmts.All(x => x.Kind != "sql" || x.First is "SELECT" or "INSERT" or "UPDATE" or "DELETE" or "DECLARE" or "SET" or "TRUNCATE" or "WITH" or "EXEC" or "EXECUTE");
        var sub = new QueryContext();
        if (!statements || stmts.Count == 0) return Rewrite.Expr(Rewrite.Lex(s), 0, Rewrite.Lex(s).Count, sub);
        var parts = new List<string>();
        foreach (var st in stmts)
        {
            if (st.Kind != "sql") continue;
            var t = st.T;
            if (st.First == "DECLARE") continue;
            if (st.First is "SET" or "SELECT" && t.Count > 2 && t[1].Kind == K.Var && t[2].IsSym("="))
            { sub.Vars[t[1].Text[1..]] = "(" + Rewrite.Expr(t, 3, t.Count, sub) + ")"; continue; }
            if (st.First == "SET") continue;
            parts.Add(Rewrite.Expr(t, 0, t.Count, sub));
        }
        return string.Join(" /*tds*/; ", parts);
    }

    sealed class QueryContext : IRewriteContext
    {
        public Dictionary<string, string> Vars = new(StringComparer.OrdinalIgnoreCase);
        public string Var(string name) => Vars.GetValueOrDefault(name, "NULL");
        public string Identity() => "lastval()";
        public string Global(string name) => name.ToUpperInvariant() == "TRANCOUNT" ? "0" : "NULL";
    }

    // ---------------- procedures ----------------
    void ExecText(List<Tok> t)
    {
        int i = 1;
        if (i < t.Count && t[i].IsSym("("))
        {
            int c = Rewrite.Match(t, i, t.Count);
            var text = Eval("SELECT " + Rewrite.Expr(t, i + 1, c, this))?.ToString() ?? "";
            Rewrite.CollectNames(text, textNames);
            RunList(Rewrite.Parse(text));
            return;
        }
        if (i + 1 < t.Count && t[i].Kind == K.Var && t[i + 1].IsSym("=")) i += 2;   // EXEC @ret = proc
        var name = new System.Text.StringBuilder();
        for (; i < t.Count && (t[i].Kind is K.Word or K.QIdent || t[i].IsSym(".")); i++)
        {
            if (name.Length > 0 && !t[i].IsSym(".") && !t[i - 1].IsSym(".")) break;
            name.Append(t[i].Text);
        }
        var args = new List<(string, string)>(); var outputs = new List<string>();
        foreach (var (a, b0) in Rewrite.SplitArgs(t, i, t.Count))
        {
            int b = b0;
            if (b > a && (t[b - 1].Is("OUTPUT") || t[b - 1].Is("OUT"))) { b--; if (t[a].Kind == K.Var) outputs.Add(t[a].Text); }
            if (b - a >= 3 && t[a].Kind == K.Var && t[a + 1].IsSym("=")) args.Add((t[a].Text[1..].ToLowerInvariant(), Rewrite.Expr(t, a + 2, b, this)));
            else args.Add((null, Rewrite.Expr(t, a, b, this)));
        }
        Proc(name.ToString(), args, null);
    }

    void Proc(string fullName, List<(string name, string expr)> args, List<string> rpcOutputs)
    {
        string name = fullName.Split('.').Last().Trim().Trim('[', ']').ToLowerInvariant(); // SQL Server ignores a name's trailing spaces
        switch (name)
        {
            // Every string-typed column is reported with the same collation name and a null TDS
            // collation, where SQL Server returns each column's own collation.
            case "sp_tablecollations_100": Collations(Eval("SELECT " + args[0].expr)?.ToString() ?? ""); return;
            // The folder is made on this machine's disk, with a drive-letter path mapped by
            // LocalPath. SQL Server creates it at the given path on its own host.
            case "xp_create_subdir": Directory.CreateDirectory(LocalPath(Eval("SELECT " + args[0].expr)?.ToString())); return;
        }
        var info = Backend.Proc(pg, db, name) ?? throw new SqlError(2812, $"Could not find stored procedure '{fullName}'.");
        if (info.Kind == "p" && info.Source == null) throw new SqlError(2812, $"Could not find stored procedure '{fullName}'.");
        var parts = new List<string>();
        for (int k = 0; k < args.Count; k++)
        {
            string an = args[k].name ?? (k < info.Order.Count ? info.Order[k] : null);
            if (an?.Length > 63) an = an[..63]; // PostgreSQL keeps 63 characters of a name
            if (an == null || !info.Args.TryGetValue(an, out var type))
                throw new SqlError(8145, $"@{args[k].name ?? k.ToString()} is not a parameter for procedure {fullName}.");
            // T-SQL takes '' for 0 where an int is wanted (CAST('' AS int) = 0)
            if (type is "integer" or "smallint" or "bigint" && args[k].expr.StartsWith("$") && int.TryParse(args[k].expr[1..], out int pi)
                && ps[pi - 1].Value is string sv && sv.Trim() == "") ps[pi - 1].Value = "0";
            parts.Add($"{Rewrite.Quote(an)} => ({args[k].expr})::{type}");
        }
        string call = (info.Kind == "p" ? "CALL dbo." : "SELECT * FROM dbo.") + Rewrite.Quote(info.Name) + "(" + string.Join(", ", parts) + ")";
        if (Log) Console.Error.WriteLine("  pg: " + call);
        procNames = new(); Rewrite.CollectNames(info.Source ?? "", procNames);
        bool own = !inTx;
        const string stats = "SELECT coalesce(sum(n_tup_ins + n_tup_upd + n_tup_del), 0)::bigint FROM pg_stat_xact_user_tables";
        ResultSet first = null;
        if (own) Backend.Exec(pg, "BEGIN");
        try
        {
            // counted in this transaction too: the session's counts of earlier transactions may not be flushed yet
            long before = Convert.ToInt64(Backend.Scalar(pg, stats));
            var cursors = new List<string>();
            using (var cmd = new NpgsqlCommand(call, pg))
            {
                foreach (var p in ps) cmd.Parameters.Add(p);
                current = cmd;
                try
                {
                    using var r = cmd.ExecuteReader();
                    if (info.RetType == "refcursor") { while (r.Read()) if (!r.IsDBNull(0)) cursors.Add(r.GetString(0)); }
                    else if (r.FieldCount > 0 && info.RetType != "void") { first = Backend.Read(r, Rename); Send(first); }
                }
                finally { current = null; }
            }
            foreach (var c in cursors)
            {
                using var cmd = new NpgsqlCommand("FETCH ALL FROM " + QuoteExact(c), pg);
                current = cmd;
                try
                {
                    using (var r = cmd.ExecuteReader()) { var rs = Backend.Read(r, Rename); first ??= rs; Send(rs); }
                }
                finally { current = null; }
                Backend.Exec(pg, "CLOSE " + QuoteExact(c));
            }
            long affected = Convert.ToInt64(Backend.Scalar(pg, stats)) - before;
            if (own) Backend.Exec(pg, "COMMIT");
            // A single count covers all rows the procedure inserted, updated or deleted, taken
            // from PostgreSQL's statistics. SQL Server sends a count for each statement in the
            // procedure unless NOCOUNT is on.
            if (affected > 0) Done(0xC5, affected);
        }
        catch (PostgresException e)
        {
            if (own) try { Backend.Exec(pg, "ROLLBACK"); } catch { }
            if (e.SqlState == "42883" && e.MessageText.Contains(info.Name)) throw new SqlError(8144, $"Procedure or function {fullName} has too many arguments specified, or an argument type does not match. ({e.MessageText})");
            throw;
        }
        catch { if (own) try { Backend.Exec(pg, "ROLLBACK"); } catch { } throw; }
        if (rpcOutputs == null || rpcOutputs.Count == 0) return;
        w.U8(0x79); w.I32(0);
        int ord = 0;
        foreach (var o in rpcOutputs)
        {
            // An output parameter's value is taken from the column of the same name in the
            // procedure's first result set, or is NULL when there is no such column. In SQL Server
            // it is the value the procedure assigned to that parameter.
            int col = first?.Cols.FindIndex(c => c.Name.Equals(o.TrimStart('@'), StringComparison.OrdinalIgnoreCase)) ?? -1;
            var t = col >= 0 ? first.Cols[col] : new TdsType { Type = 0xE7, MaxLen = 8000 };
            object v = col >= 0 && first.Rows.Count > 0 ? first.Rows[0][col] : DBNull.Value;
            w.U8(0xAC); w.U16(++ord); w.BVarChar(o); w.U8(1); w.I32(0); w.U16(t.Flags);
            w.TypeInfo(t); w.Value(t, v);
        }
    }

    static string QuoteExact(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";

    void Collations(string table)
    {
        using var cmd = new NpgsqlCommand(@"SELECT a.attnum::int AS colid, a.attname::text AS name, NULL::bytea AS tds_collation,
            CASE WHEN t.typcategory = 'S' THEN 'SQL_Latin1_General_CP1_CI_AS' END AS collation_name
            FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid WHERE a.attrelid = to_regclass(public.tds_unbracket($1)) AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum", pg);
        cmd.Parameters.Add(new NpgsqlParameter { Value = table });
        using var r = cmd.ExecuteReader();
        Send(Backend.Read(r, null));
    }

    // ---------------- bulk copy ----------------
    void InsertBulk(List<Tok> t)
    {
        int open = t.FindIndex(x => x.IsSym("("));
        string table = string.Concat(t.Skip(2).Take((open < 0 ? t.Count : open) - 2).Select(x => x.Kind == K.QIdent ? Rewrite.Quote(x.Text) : x.Text));
        var cols = new List<string>();
        if (open >= 0) foreach (var (a, _) in Rewrite.SplitArgs(t, open + 1, Rewrite.Match(t, open, t.Count))) cols.Add(Rewrite.Quote(t[a].Text));
        bulk = (table, cols);
        w.Done(0xFD, TdsWriter.More, 0, 0);
    }

    void BulkLoad(byte[] d)
    {
        var r = new TdsReader(d);
        if (r.U8() != 0x81) throw new SqlError(4804, "Bulk load: COLMETADATA expected.");
        int n = r.U16(); var types = new List<TdsType>();
        for (int i = 0; i < n; i++)
        {
            r.I32(); r.U16(); var t = r.TypeInfo();
            if (t.Type is 0x23 or 0x63 or 0x22) r.UsVarChar();
            t.Name = r.BVarChar(); types.Add(t);
        }
        var cols = bulk.cols.Count == n ? bulk.cols : types.Select(x => Rewrite.Quote(x.Name)).ToList();
        long rows = 0;
        using (var wr = pg.BeginTextImport($"COPY {bulk.table} ({string.Join(", ", cols)}) FROM STDIN"))
        {
            while (!r.End)
            {
                byte tok = r.U8();
                if (tok != 0xD1) break;
                var line = new string[n];
                for (int i = 0; i < n; i++)
                {
                    var v = r.Value(types[i], bulk: true);
                    line[i] = v is DBNull ? "\\N" : CopyEscape(v is byte[] b ? "\\x" + Convert.ToHexString(b) : v is bool bo ? (bo ? "t" : "f") : TdsWriter.ToText(v));
                }
                wr.Write(string.Join('\t', line) + "\n");
                rows++;
            }
        }
        w.Done(0xFD, TdsWriter.More | TdsWriter.Count, 0xC3, rows);
    }

    static string CopyEscape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

    // ---------------- transactions (TM requests) ----------------
    void Tm(byte[] d)
    {
        var r = new TdsReader(d); r.SkipAllHeaders();
        int type = r.U16();
        switch (type)
        {
            case 5: BeginTx(); break;
            case 7: case 8:
                {
                    string name = r.BVarChar(); byte flags = r.End ? (byte)0 : r.U8();
                    if (type == 8 && name != "") { Backend.Exec(pg, "ROLLBACK TO SAVEPOINT " + Rewrite.Quote(name)); break; }
                    if (inTx) Backend.Exec(pg, type == 7 ? "COMMIT" : "ROLLBACK");
                    inTx = false;
                    w.EnvChangeBytes(type == 7 ? (byte)9 : (byte)10, Array.Empty<byte>(), txId);
                    if ((flags & 1) != 0) BeginTx();
                    break;
                }
            case 9: Backend.Exec(pg, "SAVEPOINT " + Rewrite.Quote(r.BVarChar())); break;
        }
    }

    void BeginTx()
    {
        Backend.Exec(pg, "BEGIN"); inTx = true;
        txId = BitConverter.GetBytes(Interlocked.Increment(ref txCounter));
        w.EnvChangeBytes(8, txId, Array.Empty<byte>());
    }

    // ---------------- server-level statements ----------------
    void UseDb(string name)
    {
        name = name.ToLowerInvariant();
        if (name == db) return;
        NpgsqlConnection c;
        try { c = Backend.Open(name); }
        catch (PostgresException e) when (e.SqlState == "3D000") { throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly."); }
        pg.Dispose(); pg = c;
        w.EnvChange(1, name, db); db = name;
        w.Message(false, 5701, 0, $"Changed database context to '{name}'.");
        dbNames = Backend.Names(pg, db);
    }

    void CreateDb(string name)
    {
        name = name.ToLowerInvariant();
        Backend.Exec(pg, "CREATE DATABASE " + Rewrite.Quote(name));
        Backend.Open(name).Dispose();
    }

    void BackupRestore(List<Tok> t)
    {
        // BACKUP DATABASE name TO DISK = expr [WITH ...] | RESTORE DATABASE name FROM DISK = expr [WITH ...]
        bool backup = t[0].Is("BACKUP");
        string name = t[2].Kind == K.Var ? Eval("SELECT " + Var(t[2].Text[1..]))?.ToString() : t[2].Text;
        name = name.Trim('[', ']').ToLowerInvariant();
        int eq = t.FindIndex(x => x.IsSym("=")), with = t.FindIndex(x => x.Is("WITH"));
        string file = LocalPath(Eval("SELECT " + Rewrite.Expr(t, eq + 1, with < 0 ? t.Count : with, this))?.ToString());
        var cs = new NpgsqlConnectionStringBuilder(Backend.BaseConn);
        string common = $"-h {cs.Host} -p {cs.Port} -U {cs.Username}";
        if (backup)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            // Backups are pg_dump archives in PostgreSQL's custom format, so RESTORE reads only
            // files made this way and not SQL Server backup files.
            Tool("pg_dump", $"{common} -Fc -f \"{file}\" {name}", true);
            w.Message(false, 3014, 0, $"BACKUP DATABASE successfully processed (stand-in: pg_dump of {name}).");
            return;
        }
        if (!File.Exists(file)) throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
        Tool("pg_restore", $"--list \"{file}\"", true); // a file that is no backup is refused before the database is touched
        if (db == name) UseDb("master");
        // The database is dropped WITH (FORCE), which ends other connections to it. SQL Server's
        // RESTORE fails instead while others use the database.
        Backend.Exec(pg, $"DROP DATABASE IF EXISTS {Rewrite.Quote(name)} WITH (FORCE)");
        Backend.Exec(pg, $"CREATE DATABASE {Rewrite.Quote(name)}");
        NpgsqlConnection.ClearAllPools();
        Backend.ForgetDatabase(name);
        Tool("pg_restore", $"{common} --no-owner -d {name} \"{file}\"", false);
        Backend.Open(name).Dispose();
        w.Message(false, 3014, 0, $"RESTORE DATABASE successfully processed (stand-in: pg_restore into {name}).");
    }

    static void Tool(string tool, string arguments, bool strict)
    {
        string bin = Environment.GetEnvironmentVariable("PGBIN") ?? (Directory.Exists("/usr/lib/postgresql/15/bin") ? "/usr/lib/postgresql/15/bin" : "");
        var psi = new ProcessStartInfo(bin == "" ? tool : Path.Combine(bin, tool), arguments) { RedirectStandardError = true, UseShellExecute = false };
        var pw = new NpgsqlConnectionStringBuilder(Backend.BaseConn).Password;
        if (pw != null) psi.Environment["PGPASSWORD"] = pw;
        using var p = Process.Start(psi);
        string err = p.StandardError.ReadToEnd(); p.WaitForExit();
        if (p.ExitCode != 0 && (strict || err.Contains("could not") || err.Contains("invalid")))
            throw new SqlError(3013, $"{(tool == "pg_dump" ? "BACKUP" : "RESTORE")} DATABASE is terminating abnormally. {err.Trim()}");
    }

    /// <summary>A Windows path (C:\x\y) maps to $TDS_DRIVE_ROOT/c/x/y; other paths only get '/' separators.</summary>
    static string LocalPath(string p)
    {
        p ??= "";
        if (p.Length > 2 && char.IsLetter(p[0]) && p[1] == ':')
            return Path.Combine(Environment.GetEnvironmentVariable("TDS_DRIVE_ROOT") ?? "/tmp/sqlserver-drives", char.ToLowerInvariant(p[0]).ToString(), p[2..].Replace('\\', '/').TrimStart('/'));
        return p.Replace('\\', '/');
    }
}
