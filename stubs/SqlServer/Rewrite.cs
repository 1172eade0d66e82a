// T-SQL to PostgreSQL: a lexer, a statement splitter (T-SQL needs no ';') and token-level rewrite rules.
using System.Text;

namespace SqlServerStub;

public enum K { Word, QIdent, Str, Num, Var, Sym }

public sealed class Tok
{
    public K Kind; public string Text; public bool Space;
    public string Up => Kind == K.Word ? Text.ToUpperInvariant() : "";
    public bool Is(string w) => Kind == K.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
    public bool IsSym(string s) => Kind == K.Sym && Text == s;
    public override string ToString() => Text;
}

/// <summary>A parsed T-SQL statement: plain SQL, IF with branches, or a BEGIN..END block.</summary>
public sealed class Stmt
{
    public string Kind = "sql";          // sql | if | block | noop
    public List<Tok> T = new();          // statement tokens (or the IF condition)
    public List<Stmt> Then, Else;
    public string First => T.Count > 0 ? T[0].Up : "";
}

/// <summary>What the translator asks of its caller: how to write a variable, the identity value, a parameter.</summary>
public interface IRewriteContext
{
    string Var(string name);               // @name (without @) -> SQL text
    string Identity();                     // SCOPE_IDENTITY() / @@IDENTITY
    string Global(string name);            // @@ROWCOUNT, @@TRANCOUNT ...
}

public static class Rewrite
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length; bool sp = false;
        void Add(K k, string t) { r.Add(new Tok { Kind = k, Text = t, Space = sp }); sp = false; }
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { sp = true; i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; sp = true; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do { if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; } else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; } else i++; } while (i < n && depth > 0);
                sp = true; continue;
            }
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'')
            {
                int j = i + 1; var sb = new StringBuilder("'");
                while (j < n) { if (s[j] == '\'') { if (j + 1 < n && s[j + 1] == '\'') { sb.Append("''"); j += 2; continue; } break; } sb.Append(s[j++]); }
                Add(K.Str, sb.Append('\'').ToString()); i = j + 1; continue;
            }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; int j = i + 1; var sb = new StringBuilder();
                while (j < n) { if (s[j] == close) { if (j + 1 < n && s[j + 1] == close) { sb.Append(close); j += 2; continue; } break; } sb.Append(s[j++]); }
                Add(K.QIdent, sb.ToString()); i = j + 1; continue;
            }
            if (c == '@')
            {
                int j = i + 1; while (j < n && (s[j] == '@' || IsWordChar(s[j]))) j++;
                Add(K.Var, s[i..j]); i = j; continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int j = i;
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { j += 2; while (j < n && Uri.IsHexDigit(s[j])) j++; }
                else
                {
                    while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || s[j + 1] == '-' || s[j + 1] == '+')) { j += 2; while (j < n && char.IsDigit(s[j])) j++; }
                }
                Add(K.Num, s[i..j]); i = j; continue;
            }
            if (IsWordChar(c) || c == '#')
            {
                int j = i + 1; while (j < n && (IsWordChar(s[j]) || s[j] == '#')) j++;
                Add(K.Word, s[i..j]); i = j; continue;
            }
            string two = i + 1 < n ? s.Substring(i, 2) : "";
            if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "::") { Add(K.Sym, two); i += 2; continue; }
            Add(K.Sym, c.ToString()); i++;
        }
        return r;
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$';

    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","ELSE","BEGIN","END","EXEC","EXECUTE","USE","CREATE","DROP",
        "ALTER","TRUNCATE","PRINT","WHILE","RETURN","BACKUP","RESTORE","OPEN","FETCH","CLOSE","DEALLOCATE","KILL","GRANT",
        "COMMIT","ROLLBACK","GO","MERGE","DBCC","CHECKPOINT"
    };

    // ---------------- statement splitting ----------------
    public static List<Stmt> Parse(string sql) { var t = Lex(sql); int p = 0; var r = new List<Stmt>(); while (p < t.Count) { var s = ParseOne(t, ref p); if (s != null) r.Add(s); } return r; }

    static Stmt ParseOne(List<Tok> t, ref int p)
    {
        while (p < t.Count && t[p].IsSym(";")) p++;
        if (p >= t.Count) return null;
        var f = t[p];
        if (f.Is("GO")) { p++; return null; }
        if (f.Is("IF"))
        {
            p++; var s = new Stmt { Kind = "if", T = ReadStatement(t, ref p, true) };
            s.Then = Single(ParseOne(t, ref p));
            while (p < t.Count && t[p].IsSym(";")) p++;
            if (p < t.Count && t[p].Is("ELSE")) { p++; s.Else = Single(ParseOne(t, ref p)); }
            return s;
        }
        if (f.Is("BEGIN") && !(p + 1 < t.Count && (t[p + 1].Is("TRAN") || t[p + 1].Is("TRANSACTION") || t[p + 1].Is("DISTRIBUTED"))))
        {
            // BEGIN TRY and BEGIN CATCH are each returned as an ordinary block of their
            // statements, with nothing marking the CATCH block as conditional, unlike SQL Server,
            // which runs the CATCH block only when the TRY block raises an error.
            bool tryBlock = p + 1 < t.Count && (t[p + 1].Is("TRY") || t[p + 1].Is("CATCH"));
            p += tryBlock ? 2 : 1;
            var b = new Stmt { Kind = "block", Then = new List<Stmt>() };
            while (p < t.Count && !t[p].Is("END")) { var s = ParseOne(t, ref p); if (s != null) b.Then.Add(s); }
            p++; if (tryBlock && p < t.Count && (t[p].Is("TRY") || t[p].Is("CATCH"))) p++;
            return b;
        }
        // WHILE reads its condition and a single body statement, then yields a noop, so the loop
        // body is never run at all, unlike SQL Server, which repeats the body for as long as the
        // condition holds.
        if (f.Is("WHILE")) { p++; ReadStatement(t, ref p, true); ParseOne(t, ref p); return new Stmt { Kind = "noop" }; }
        if (f.Is("END") || f.Is("ELSE")) { p++; return null; } // stray
        return new Stmt { T = ReadStatement(t, ref p, false) };
    }

    static List<Stmt> Single(Stmt s) => s == null ? new List<Stmt>() : s.Kind == "block" ? s.Then : new List<Stmt> { s };

    /// <summary>Reads tokens up to the next statement start at depth 0 (T-SQL statements need no ';').</summary>
    static List<Tok> ReadStatement(List<Tok> t, ref int p, bool condition)
    {
        var r = new List<Tok>(); int depth = 0, cases = 0; string start = condition ? "IF" : t[p].Up;
        bool sawValues = false, sawSet = false, cte = start == "WITH", cteMain = false;
        while (p < t.Count)
        {
            var x = t[p];
            if (depth == 0 && r.Count > 0)
            {
                if (x.IsSym(";")) break;
                if (x.Kind == K.Word)
                {
                    string u = x.Up, prev = r[^1].Up;
                    if (u == "CASE") cases++;
                    else if (u == "END" && cases > 0) { cases--; r.Add(x); p++; continue; }
                    else if (u == "ELSE" && cases > 0) { r.Add(x); p++; continue; }
                    if (condition && u == "BEGIN") break;
                    if (Starts.Contains(u) && cases == 0)
                    {
                        bool part = prev is "FOR" or "UNION" or "ALL" or "EXCEPT" or "INTERSECT" or "AS" || (prev == "ON" && u is "DELETE" or "UPDATE")
                            || (u == "SELECT" && start == "INSERT" && !sawValues)
                            || (u == "SET" && (start == "UPDATE" && !sawSet || start == "ALTER"))
                            || (cte && !cteMain && u is "SELECT" or "INSERT" or "UPDATE" or "DELETE");
                        if (!part) break;
                        if (u == "SET") sawSet = true;
                        if (cte) cteMain = true;
                    }
                    if (u == "VALUES") sawValues = true;
                }
            }
            else if (x.Kind == K.Word && x.Is("CASE")) cases++;
            else if (x.Kind == K.Word && x.Is("END") && cases > 0) cases--;
            if (x.IsSym("(")) depth++;
            else if (x.IsSym(")")) depth--;
            r.Add(x); p++;
        }
        return r;
    }

    // ---------------- token rewrite ----------------
    /// <summary>Translates tokens [a,b) to PostgreSQL text.</summary>
    public static string Expr(List<Tok> t, int a, int b, IRewriteContext cx)
    {
        var sb = new StringBuilder(); string limit = null;
        for (int i = a; i < b; i++)
        {
            var x = t[i];
            if (x.Kind == K.Word && i + 1 < b && t[i + 1].IsSym("(") && !IsKeyword(x.Up))
            {
                int close = Match(t, i + 1, b);
                var args = SplitArgs(t, i + 2, close);
                Out(sb, x, Func(x, args, t, cx));
                i = close; continue;
            }
            if (x.IsSym("("))
            {
                int close = Match(t, i, b);
                Out(sb, x, "(" + Expr(t, i + 1, close, cx) + ")");
                i = close; continue;
            }
            if (x.Kind == K.Word)
            {
                switch (x.Up)
                {
                    case "TOP":
                        if (i + 1 < b && t[i + 1].IsSym("(")) { int c = Match(t, i + 1, b); limit = Expr(t, i + 2, c, cx); i = c; }
                        else { limit = Expr(t, i + 1, i + 2, cx); i++; }
                        // PERCENT is skipped, so TOP (10) PERCENT sets limit to "10" and appends
                        // LIMIT 10, unlike SQL Server, which returns 10 percent of the rows.
                        if (i + 1 < b && t[i + 1].Is("PERCENT")) i++;
                        continue;
                    // Locking and isolation hints in WITH (...) are dropped along with their
                    // parentheses, and a bare NOLOCK is dropped on the next case, unlike SQL
                    // Server, which applies them.
                    case "WITH" when i + 2 < b && t[i + 1].IsSym("(") && t[i + 2].Kind == K.Word && t[i + 2].Up is "NOLOCK" or "ROWLOCK" or "UPDLOCK" or "READUNCOMMITTED" or "HOLDLOCK" or "NOWAIT" or "READPAST" or "TABLOCK":
                        i = Match(t, i + 1, b); continue;
                    case "NOLOCK": continue;
                    case "INSERT" when i + 1 < b && !t[i + 1].Is("INTO"): Out(sb, x, "INSERT INTO"); continue; // INTO is optional in T-SQL
                }
                if (x.Is("INFORMATION_SCHEMA") && i + 2 < b && t[i + 1].IsSym(".") && t[i + 2].Is("COLUMNS")) { Out(sb, x, "public.tds_columns"); i += 2; continue; }
                // a.b.c or a..c: drop the database part
                if (i + 3 < b && t[i + 1].IsSym(".") && t[i + 2].IsSym(".")) { i += 2; continue; }
                if (i + 4 < b && t[i + 1].IsSym(".") && t[i + 3].IsSym(".") && IsName(t[i + 2]) && IsName(t[i + 4]) && (t[i + 2].Is("dbo") || t[i + 2].Is("sys")) && !x.Is("dbo"))
                { if (t[i + 2].Is("dbo")) { i += 3; continue; } i += 1; continue; }
                Out(sb, x, x.Text); continue;
            }
            if (x.Kind == K.QIdent)
            {
                if (i + 3 < b && t[i + 1].IsSym(".") && t[i + 2].IsSym(".")) { i += 2; continue; }
                Out(sb, x, Quote(x.Text)); continue;
            }
            if (x.Kind == K.Var)
            {
                string v = x.Text.ToUpperInvariant();
                Out(sb, x, v is "@@IDENTITY" ? cx.Identity() : v.StartsWith("@@") ? cx.Global(v[2..]) : cx.Var(x.Text[1..]));
                continue;
            }
            if (x.Kind == K.Str && i > a && t[i - 1].Is("AS")) { Out(sb, x, Quote(x.Text[1..^1].Replace("''", "'"))); continue; } // AS 'alias'
            if (x.Kind == K.Str && i > a && (t[i - 1].Kind is K.Num or K.QIdent || t[i - 1].IsSym(")") || t[i - 1].Kind == K.Word && !IsKeyword(t[i - 1].Up))
                && (i + 1 == b || t[i + 1].IsSym(",") || t[i + 1].Is("FROM"))) { Out(sb, x, Quote(x.Text[1..^1].Replace("''", "'"))); continue; } // expression 'alias'
            if (x.IsSym("+") && ((i > a && t[i - 1].Kind == K.Str) || (i + 1 < b && t[i + 1].Kind == K.Str))) { Out(sb, x, "||"); continue; }
            if (x.Kind == K.Num && x.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) { Out(sb, x, "'\\x" + x.Text[2..] + "'::bytea"); continue; }
            // column = number: SQL Server converts a text column to the number (FormNameID = 200101); an untyped literal takes the column's type
            if (x.Kind == K.Num && i - 2 >= a && t[i - 1].IsSym("=") && IsName(t[i - 2])) { Out(sb, x, "'" + x.Text + "'"); continue; }
            Out(sb, x, x.Text);
        }
        if (limit != null) sb.Append(" LIMIT ").Append(limit);
        return sb.ToString();
    }

    static bool IsName(Tok t) => t.Kind == K.Word || t.Kind == K.QIdent;
    public static string Quote(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

    static void Out(StringBuilder sb, Tok x, string s)
    {
        if (sb.Length > 0 && (x.Space || NeedsSpace(sb[^1], s))) sb.Append(' ');
        sb.Append(s);
    }
    static bool NeedsSpace(char last, string s) => s.Length > 0 && (char.IsLetterOrDigit(last) || last == '_' || last == '"') && (char.IsLetterOrDigit(s[0]) || s[0] == '_' || s[0] == '"' || s[0] == '$');

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "IN","EXISTS","VALUES","AS","ON","AND","OR","NOT","WHERE","FROM","JOIN","SELECT","INTO","OVER","WHEN","THEN","ELSE",
        "IS","LIKE","BETWEEN","TABLE","SET","USING","RETURNING","UNION","ALL","ANY","SOME","END","CASE","BY","ORDER","GROUP","HAVING","WITH","TOP","DISTINCT","APPLY"
    };
    static bool IsKeyword(string u) => Keywords.Contains(u);

    public static int Match(List<Tok> t, int open, int b)
    {
        int d = 0;
        for (int i = open; i < b; i++) { if (t[i].IsSym("(")) d++; else if (t[i].IsSym(")") && --d == 0) return i; }
        return b - 1;
    }

    public static List<(int a, int b)> SplitArgs(List<Tok> t, int a, int b)
    {
        var r = new List<(int, int)>(); int d = 0, s = a;
        for (int i = a; i < b; i++)
        {
            if (t[i].IsSym("(")) d++; else if (t[i].IsSym(")")) d--;
            else if (d == 0 && t[i].IsSym(",")) { r.Add((s, i)); s = i + 1; }
        }
        if (b > a) r.Add((s, b));
        return r;
    }

    static string Func(Tok name, List<(int a, int b)> args, List<Tok> t, IRewriteContext cx)
    {
        string A(int k) => Expr(t, args[k].a, args[k].b, cx);
        string All() => string.Join(", ", args.Select(x => Expr(t, x.a, x.b, cx)));
        switch (name.Up)
        {
            case "ISNULL": return $"COALESCE({All()})";
            case "COUNT": return $"CAST(count({All()}) AS integer)";
            case "COUNT_BIG": return $"count({All()})";
            case "SCOPE_IDENTITY": return cx.Identity();
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return "LOCALTIMESTAMP(3)";
            case "GETUTCDATE": case "SYSUTCDATETIME": return "(now() AT TIME ZONE 'UTC')";
            case "NEWID": return "gen_random_uuid()";
            case "IIF": return $"(CASE WHEN {A(0)} THEN {A(1)} ELSE {A(2)} END)";
            case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                return $"{name.Text.ToLowerInvariant()}('{t[args[0].a].Text.ToLowerInvariant()}', {string.Join(", ", args.Skip(1).Select(x => Expr(t, x.a, x.b, cx)))})";
            case "CONVERT":
                {
                    string type = MapType(t, args[0].a, args[0].b), v = A(1);
                    if (args.Count > 2)
                    {
                        string style = A(2);
                        if (type.StartsWith("varchar") || type == "text") return $"CAST(public.tds_datestr({v}, {style}) AS {type})";
                        if (type.StartsWith("timestamp") || type == "date") return $"CAST(public.tds_strdate(CAST({v} AS text), {style}) AS {type})";
                    }
                    return $"CAST({v} AS {type})";
                }
            case "CAST":
                {
                    int a = args[0].a, b = args[0].b, asAt = -1, d = 0;
                    for (int i = a; i < b; i++) { if (t[i].IsSym("(")) d++; else if (t[i].IsSym(")")) d--; else if (d == 0 && t[i].Is("AS")) asAt = i; }
                    return $"CAST({Expr(t, a, asAt, cx)} AS {MapType(t, asAt + 1, b)})";
                }
        }
        string fn = name.Kind == K.QIdent ? Quote(name.Text) : name.Text;
        return $"{fn}({All()})";
    }

    /// <summary>T-SQL type name (tokens [a,b)) to a PostgreSQL type.</summary>
    public static string MapType(List<Tok> t, int a, int b)
    {
        string n = t[a].Text.ToLowerInvariant();
        var parms = new List<string>();
        for (int i = a + 1; i < b; i++) if (t[i].Kind is K.Num or K.Word) parms.Add(t[i].Text.ToLowerInvariant());
        string len = parms.Count > 0 ? parms[0] : null;
        switch (n)
        {
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            // tinyint becomes smallint, which accepts negative values and values above 255, both
            // of which SQL Server rejects for tinyint.
            case "smallint": case "tinyint": return "smallint";
            case "bit": return "boolean";
            case "varchar": case "nvarchar": case "char": case "nchar": case "sysname":
                return len == null || len == "max" ? "text" : $"varchar({len})";
            case "text": case "ntext": case "xml": return "text";
            case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
            case "datetimeoffset": return "timestamptz";
            case "date": return "date";
            case "time": return "time";
            case "decimal": case "numeric": return parms.Count == 2 ? $"numeric({parms[0]},{parms[1]})" : parms.Count == 1 ? $"numeric({parms[0]})" : "numeric(18,0)";
            case "money": case "smallmoney": return "numeric(19,4)";
            case "float": return "double precision";
            case "real": return "real";
            case "uniqueidentifier": return "uuid";
            case "varbinary": case "binary": case "image": return "bytea";
        }
        return n;
    }

    /// <summary>Identifier spellings of a text, for giving result columns back their case.</summary>
    public static void CollectNames(string sql, Dictionary<string, string> map)
    {
        foreach (var x in Lex(sql))
            if ((x.Kind == K.Word || x.Kind == K.QIdent) && !map.ContainsKey(x.Text.ToLowerInvariant()))
            {
                map[x.Text.ToLowerInvariant()] = x.Text;
                if (x.Text.Length > 63) map.TryAdd(x.Text[..63].ToLowerInvariant(), x.Text); // the name PostgreSQL kept
            }
    }
}
