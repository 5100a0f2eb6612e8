// Stand-in for SQL Server, used to run DetectorThinClient on this machine; it is not a rebuild of SQL Server.
// Engine: one SQLite connection per client connection; SQLite does all the work. Rewriter: only the T-SQL
// that SQLite lacks (TOP, with(nolock), [names], N'..', DB_ID, cast(.. as nvarchar(max)), date literals,
// IDENTITY / nvarchar(max) / case-insensitive text columns in CREATE TABLE).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class Result
{
    public string[] Names, Decl;        // null when the statement returns no rows
    public List<object[]> Rows;         // values: null, long, double, string, byte[]
    public long Count = -1;             // rows affected by INSERT/UPDATE/DELETE, else -1
    public string Verb = "";
}

sealed class TdsError : Exception
{
    public readonly int Number; public readonly byte Class;
    public TdsError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

sealed class Engine : IDisposable
{
    readonly string dir;
    readonly SqliteConnection conn;
    readonly sqlite3 db;
    static readonly Regex Blank = new(@"^(?:\s+|;|--[^\n]*(?:\n|$)|/\*.*?\*/)*", RegexOptions.Singleline);
    static readonly Regex SetStmt = new(@"^set\s(?:(?!\b(?:select|insert|update|delete|with|create|drop|alter)\b)[^;\r\n])*", RegexOptions.IgnoreCase);

    public Engine(string dataDir, string path, bool create = false)
    {
        dir = dataDir;
        conn = new SqliteConnection(new SqliteConnectionStringBuilder
        {
            DataSource = path ?? ":memory:", Pooling = false,
            Mode = path == null ? SqliteOpenMode.Memory : create ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite,
        }.ToString());
        conn.Open();
        db = conn.Handle;
        raw.sqlite3_busy_timeout(db, 5000);
        raw.sqlite3_progress_handler(db, 100000, _ => Cancelled != null && Cancelled() ? 1 : 0, null);
    }

    public Func<bool> Cancelled;        // asked now and then during a long statement: true ends it (attention)

    public void Dispose() => conn.Dispose();

    public static string FindCatalog(string dir, string name)
    {
        if (string.IsNullOrEmpty(name) || name.IndexOfAny(new[] { '/', '\\' }) >= 0 || !Directory.Exists(dir)) return null;
        return Directory.GetFiles(dir, "*.db").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
    }

    bool CatalogExists(string name) => name.Equals("master", StringComparison.OrdinalIgnoreCase) || FindCatalog(dir, name) != null;

    public void Rollback() { if (raw.sqlite3_get_autocommit(db) == 0) raw.sqlite3_exec(db, "ROLLBACK"); }

    // Runs every statement of a batch; results of the statements done so far stay in 'results'.
    public TdsError TryExecute(string tsql, Dictionary<string, object> args, List<Result> results)
    {
        try { Execute(tsql, args, results); return null; }
        catch (TdsError e) { return e; }
        catch (SqliteException e) { return Map(e.Message); }
    }

    void Execute(string tsql, Dictionary<string, object> args, List<Result> results)
    {
        string sql = Rewriter.Rewrite(tsql, CatalogExists);
        while (true)
        {
            sql = sql.Substring(Blank.Match(sql).Length);
            if (sql.Length == 0) return;
            var set = SetStmt.Match(sql);
            // SET statements are not run here and only get an empty result, so options such as
            // NOCOUNT or DATEFORMAT have no effect, whereas SQL Server applies them to the
            // session.
            if (set.Success) { results.Add(new Result { Verb = "set" }); sql = sql.Substring(set.Length); continue; }
            int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st, out string tail);
            using (st)
            {
                if (rc != raw.SQLITE_OK) throw Fail(rc);
                if (st == null || st.IsInvalid)
                {
                    if (string.IsNullOrEmpty(tail) || tail.Length >= sql.Length) return;
                }
                else results.Add(Run(st, args));
            }
            sql = tail ?? "";
        }
    }

    Result Run(sqlite3_stmt st, Dictionary<string, object> args)
    {
        for (int i = 1, n = raw.sqlite3_bind_parameter_count(st); i <= n; i++)
        {
            string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string() ?? "?";
            if (args == null || !args.TryGetValue(name, out var v))
                throw new TdsError(137, $"Must declare the scalar variable \"{name}\".", 15);
            int rc = v switch
            {
                null => raw.sqlite3_bind_null(st, i),
                long l => raw.sqlite3_bind_int64(st, i, l),
                double d => raw.sqlite3_bind_double(st, i, d),
                byte[] b => raw.sqlite3_bind_blob(st, i, b),
                _ => raw.sqlite3_bind_text(st, i, v.ToString()),
            };
            if (rc != raw.SQLITE_OK) throw Fail(rc);
        }
        var r = new Result { Verb = Regex.Match(raw.sqlite3_sql(st).utf8_to_string() ?? "", @"\w+").Value.ToLowerInvariant() };
        int cols = raw.sqlite3_column_count(st);
        if (cols > 0)
        {
            r.Names = new string[cols]; r.Decl = new string[cols]; r.Rows = new List<object[]>();
            for (int c = 0; c < cols; c++)
            {
                r.Names[c] = raw.sqlite3_column_name(st, c).utf8_to_string() ?? "";
                r.Decl[c] = raw.sqlite3_column_decltype(st, c).utf8_to_string();
            }
        }
        int step;
        while ((step = raw.sqlite3_step(st)) == raw.SQLITE_ROW && cols > 0)
        {
            var row = new object[cols];
            for (int c = 0; c < cols; c++)
                row[c] = raw.sqlite3_column_type(st, c) switch
                {
                    raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, c),
                    raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, c),
                    raw.SQLITE_TEXT => raw.sqlite3_column_text(st, c).utf8_to_string(),
                    raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, c).ToArray(),
                    _ => null,
                };
            r.Rows.Add(row);
        }
        if (step != raw.SQLITE_DONE && !(step == raw.SQLITE_ROW && cols == 0)) throw Fail(step);
        if (cols == 0 && r.Verb is "insert" or "update" or "delete" or "replace") r.Count = raw.sqlite3_changes(db);
        return r;
    }

    SqliteException Fail(int rc) => new(raw.sqlite3_errmsg(db).utf8_to_string(), rc, raw.sqlite3_extended_errcode(db));

    // SQLite's message -> the SQL Server error the client would see.
    public static TdsError Map(string msg)
    {
        Match m;
        if ((m = Regex.Match(msg, @"^no such table: (?:\w+\.)?(.*)$")).Success) return new TdsError(208, $"Invalid object name '{m.Groups[1].Value}'.");
        if ((m = Regex.Match(msg, @"^no such column: ""?(.*?)""?( - should this be a string.*)?$")).Success) return new TdsError(207, $"Invalid column name '{m.Groups[1].Value}'.");
        if ((m = Regex.Match(msg, "near \"(.*)\": syntax error")).Success) return new TdsError(102, $"Incorrect syntax near '{m.Groups[1].Value}'.", 15);
        if (msg.Contains("syntax error") || msg.Contains("incomplete input")) return new TdsError(102, "Incorrect syntax near the end of the statement.", 15);
        if (msg == "interrupted") return new TdsError(3980, "The request failed to run because the batch is aborted (attention).");
        if (msg.StartsWith("UNIQUE constraint failed")) return new TdsError(2627, "Violation of UNIQUE KEY constraint (" + msg + ").", 14);
        if ((m = Regex.Match(msg, @"^NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
            return new TdsError(515, $"Cannot insert the value NULL into column '{m.Groups[2].Value}', table '{m.Groups[1].Value}'; column does not allow nulls.");
        // Any SQLite message not matched above becomes error 50000 carrying SQLite's own text,
        // where SQL Server would raise its own numbered error with its own wording.
        return new TdsError(50000, msg);
    }
}

static class Rewriter
{
    enum K { Ws, Word, Str, Ident, Punct, Comment }
    sealed class Tok { public K Kind; public string Text; public Tok(K k, string t) { Kind = k; Text = t; } }

    static readonly Regex Ymd = new(@"^(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})(?:[ T](\d{1,2})[:.](\d{1,2})(?:[:.](\d{1,2})(?:\.(\d{1,7}))?)?)?$");
    static readonly Regex Dmy = new(@"^(\d{1,2})([-/.])(\d{1,2})\2(\d{4}) +(\d{1,2})[:.](\d{1,2})(?:[:.](\d{1,2}))?(?: *([ap])\.?m\.?)?$", RegexOptions.IgnoreCase);
    static readonly HashSet<string> TextTypes = new(StringComparer.OrdinalIgnoreCase) { "nvarchar", "varchar", "nchar", "char", "ntext", "text" };

    // The canonical stored form of a datetime: yyyy-MM-dd HH:mm:ss, with .fff only when the milliseconds are not 0.
    public static string Canon(DateTime d)
    {
        d = new DateTime(d.Ticks - d.Ticks % TimeSpan.TicksPerMillisecond);
        return d.ToString(d.Millisecond != 0 ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }

    // Date texts the client writes: yyyy/MM/dd HH:mm:ss (any of / . - and : .), ISO, M/d/yyyy h:mm:ss [AM|PM], dd.MM.yyyy HH:mm:ss.
    public static bool TryDate(string s, out DateTime d)
    {
        d = default;
        int G(Match x, int i) => x.Groups[i].Success ? int.Parse(x.Groups[i].Value, CultureInfo.InvariantCulture) : 0;
        int y, mo, da, h, mi, se; double frac = 0;
        var m = Ymd.Match(s);
        if (m.Success)
        {
            y = G(m, 1); mo = G(m, 2); da = G(m, 3); h = G(m, 4); mi = G(m, 5); se = G(m, 6);
            if (m.Groups[7].Success) frac = double.Parse("0." + m.Groups[7].Value, CultureInfo.InvariantCulture);
        }
        else if ((m = Dmy.Match(s)).Success)
        {
            int a = G(m, 1), b = G(m, 3);
            bool monthFirst = m.Groups[2].Value == "/" ? a <= 12 : b > 12;
            mo = monthFirst ? a : b; da = monthFirst ? b : a; y = G(m, 4); h = G(m, 5); mi = G(m, 6); se = G(m, 7);
            if (m.Groups[8].Success) h = h % 12 + (char.ToLowerInvariant(m.Groups[8].Value[0]) == 'p' ? 12 : 0);
        }
        else return false;
        if (mo < 1 || mo > 12 || da < 1 || y < 1 || da > DateTime.DaysInMonth(y, mo) || h > 23 || mi > 59 || se > 59) return false;
        d = new DateTime(y, mo, da, h, mi, se).AddMilliseconds(Math.Round(frac * 1000));
        return true;
    }

    static List<Tok> Tokenize(string s)
    {
        var t = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i]; int j = i + 1;
            if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; t.Add(new Tok(K.Ws, s[i..j])); }
            else if (c == '-' && j < s.Length && s[j] == '-') { while (j < s.Length && s[j] != '\n') j++; t.Add(new Tok(K.Comment, s[i..j])); }
            else if (c == '/' && j < s.Length && s[j] == '*') { j = s.IndexOf("*/", j + 1); j = j < 0 ? s.Length : j + 2; t.Add(new Tok(K.Comment, s[i..j])); }
            else if (c == '\'' || (c is 'N' or 'n' && j < s.Length && s[j] == '\''))
            {
                int start = c == '\'' ? i : i + 1;        // N'..' loses its N
                j = start + 1;
                while (j < s.Length && !(s[j] == '\'' && (j + 1 >= s.Length || s[j + 1] != '\''))) j += s[j] == '\'' ? 2 : 1;
                j = Math.Min(j + 1, s.Length);
                t.Add(new Tok(K.Str, s[start..j]));
            }
            else if (c == '[')
            {
                var sb = new StringBuilder("\"");
                while (j < s.Length && !(s[j] == ']' && (j + 1 >= s.Length || s[j + 1] != ']')))
                {
                    sb.Append(s[j] == '"' ? "\"\"" : s[j].ToString());
                    j += s[j] == ']' ? 2 : 1;
                }
                j = Math.Min(j + 1, s.Length);
                t.Add(new Tok(K.Ident, sb.Append('"').ToString()));
            }
            else if (c == '"') { while (j < s.Length && !(s[j] == '"' && (j + 1 >= s.Length || s[j + 1] != '"'))) j += s[j] == '"' ? 2 : 1; j = Math.Min(j + 1, s.Length); t.Add(new Tok(K.Ident, s[i..j])); }
            else if (IsWordChar(c)) { while (j < s.Length && IsWordChar(s[j])) j++; t.Add(new Tok(K.Word, s[i..j])); }
            else t.Add(new Tok(K.Punct, c.ToString()));
            i = j;
        }
        return t;
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c is '_' or '@' or '#' or '$';

    public static string Rewrite(string sql, Func<string, bool> catalogExists)
    {
        var t = Tokenize(sql);
        int Next(int i) { i++; while (i < t.Count && t[i].Kind is K.Ws or K.Comment) i++; return i; }
        bool Is(int i, string text) => i < t.Count && string.Equals(t[i].Text, text, StringComparison.OrdinalIgnoreCase) && t[i].Kind is K.Word or K.Punct;
        void Clear(int from, int to) { for (int k = from; k <= to && k < t.Count; k++) t[k].Text = ""; }
        bool stmtStart = true;
        int depth = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.Kind is K.Ws or K.Comment) continue;
            bool start = stmtStart; stmtStart = false;
            if (k.Kind == K.Punct)
            {
                if (k.Text == "(") depth++;
                else if (k.Text == ")") depth--;
                else if (k.Text == ";" && depth <= 0) stmtStart = true;
                continue;
            }
            if (k.Kind == K.Str)
            {
                string inner = k.Text.Length >= 2 ? k.Text[1..^1].Replace("''", "'") : "";
                // Every string literal that parses as a date is replaced by its canonical datetime
                // text, even when it is only selected or compared as text, whereas SQL Server
                // keeps the literal as written.
                if (TryDate(inner, out var d)) k.Text = "'" + Canon(d) + "'";
                continue;
            }
            if (k.Kind != K.Word) continue;
            int a = Next(i), b = Next(a), c = Next(b);
            // The NOLOCK hint is dropped, so reads follow SQLite's own locking and see only
            // committed data, unlike the dirty reads the hint allows in SQL Server.
            if (Is(i, "with") && Is(a, "(") && Is(b, "nolock") && Is(c, ")")) { Clear(i, c); k.Text = " "; }
            else if (Is(i, "db_id") && Is(a, "(") && b < t.Count && t[b].Kind == K.Str && Is(c, ")"))
            {
                bool exists = catalogExists(t[b].Text.Length >= 2 ? t[b].Text[1..^1].Replace("''", "'") : "");
                Clear(i, c);
                // DB_ID gives 1 for any catalog that exists and NULL otherwise, while SQL Server
                // returns that database's own id.
                k.Text = exists ? "1" : "NULL";
            }
            else if (Is(i, "as") && a < t.Count && t[a].Kind == K.Word && TextTypes.Contains(t[a].Text) && Is(b, "(") && Is(Next(c), ")"))
            { t[a].Text = "text"; Clear(b, Next(c)); }
            else if (Is(i, "select"))
            {
                int top = Is(a, "distinct") || Is(a, "all") ? b : a, n = Next(top);
                bool paren = Is(n, "(");
                int num = paren ? Next(n) : n, end = paren ? Next(num) : num;
                // Only a literal count is rewritten; TOP with a variable or expression is left as
                // written, which SQLite rejects, whereas SQL Server accepts it.
                if (Is(top, "top") && num < t.Count && t[num].Kind == K.Word && long.TryParse(t[num].Text, out long limit) && (!paren || Is(end, ")")))
                {
                    Clear(top, end);
                    t[top].Text = " ";
                    int e = end + 1, dd = 0;
                    for (; e < t.Count; e++)
                    {
                        if (t[e].Kind != K.Punct) continue;
                        if (t[e].Text == "(") dd++;
                        else if (t[e].Text == ")" && dd-- == 0) break;
                        else if (t[e].Text == ";" && dd == 0) break;
                    }
                    int last = e - 1;
                    while (last > end && t[last].Kind is K.Ws or K.Comment) last--;
                    t[last].Text += " LIMIT " + limit;
                }
            }
            else if (start && Is(i, "create") && Is(a, "table")) CreateTable(t, i);
        }
        var sb = new StringBuilder();
        foreach (var k in t) sb.Append(k.Text);
        return sb.ToString();
    }

    // CREATE TABLE: nvarchar(max) -> nvarchar(2147483647); IDENTITY(..) dropped (INTEGER PRIMARY KEY when it is the
    // key); CLUSTERED dropped; text columns get COLLATE NOCASE (SQL Server's default collation is case-insensitive).
    static void CreateTable(List<Tok> t, int i)
    {
        while (i < t.Count && t[i].Text != "(") i++;
        int depth = 0;
        var def = new List<int>();
        for (i++; i < t.Count && depth >= 0; i++)
        {
            var k = t[i];
            if (k.Kind == K.Punct && k.Text == "(") depth++;
            if (k.Kind == K.Punct && k.Text == ")") depth--;
            if (depth < 0 || (depth == 0 && k.Kind == K.Punct && k.Text == ","))
            {
                ColumnDef(t, def);
                def.Clear();
            }
            else if (k.Kind is not (K.Ws or K.Comment)) def.Add(i);
        }
    }

    static void ColumnDef(List<Tok> t, List<int> d)
    {
        bool Is(int j, string s) => j < d.Count && string.Equals(t[d[j]].Text, s, StringComparison.OrdinalIgnoreCase);
        if (d.Count < 2 || t[d[1]].Kind != K.Word || new[] { "constraint", "primary", "unique", "foreign", "check", "index" }.Any(w => Is(0, w))) return;
        int typeEnd = 1;
        // Declared lengths are kept, but SQLite does not enforce them, so a value too long for
        // nvarchar(n) is stored whole instead of failing with a truncation error as in SQL Server.
        if (Is(2, "(")) { typeEnd = 2; while (typeEnd < d.Count && !Is(typeEnd, ")")) { if (Is(typeEnd, "max")) t[d[typeEnd]].Text = "2147483647"; typeEnd++; } }
        bool identity = false, pk = false, collate = false;
        for (int j = typeEnd + 1; j < d.Count; j++)
        {
            if (Is(j, "primary")) pk = true;
            if (Is(j, "clustered") || Is(j, "nonclustered")) t[d[j]].Text = "";
            // Whatever collation a column names is replaced by NOCASE, so a column that is
            // case-sensitive in SQL Server compares case-insensitively here.
            if (Is(j, "collate") && j + 1 < d.Count) { collate = true; t[d[j + 1]].Text = "NOCASE"; }
            if (Is(j, "identity"))
            {
                identity = true; t[d[j]].Text = "";
                if (Is(j + 1, "(")) for (j++; j < d.Count; j++) { bool close = Is(j, ")"); t[d[j]].Text = ""; if (close) break; }
            }
        }
        // IDENTITY numbers rows only when the column is also the primary key, through INTEGER
        // PRIMARY KEY; any other IDENTITY column gets no automatic value, unlike SQL Server.
        if (identity && pk) { t[d[1]].Text = "INTEGER"; for (int j = 2; j <= typeEnd && typeEnd > 1; j++) t[d[j]].Text = ""; }
        else if (TextTypes.Contains(t[d[1]].Text) && !collate) t[d[Math.Min(typeEnd, d.Count - 1)]].Text += " COLLATE NOCASE";
    }
}
