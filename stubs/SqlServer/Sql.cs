// Stand-in for SQL Server serving the AnalysisMD program on this machine: the SQL side.
// Each statement the program sends is rewritten from T-SQL into SQLite's dialect by the rules in
// Rules (one list, applied in order), then run on the session's SQLite database. Result columns take
// their TDS type from the column's declared type (datetime2 -> DateTime, bit -> bool, real -> float, ...).
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

enum Kind { Unknown, Byte, Int16, Int32, Int64, Bool, Single, Double, DateTime, Guid, String, Binary }

sealed record Column(string Name, Kind Kind);

/// <summary>One statement's outcome: rows (Columns != null) and a row count (-1 = none).</summary>
sealed record Result(Column[] Columns, List<object[]> Rows, long Count, ushort CurCmd);

sealed class SqlError : Exception
{
    public int Number { get; }
    public SqlError(int number, string message) : base(message) { Number = number; }
}

static class Rules
{
    static Regex R(string pattern) => new(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

    /// <summary>Applied to the whole batch before it is split at top-level ';'.</summary>
    public static readonly (Regex, string)[] Batch =
    {
        // "SET ROWCOUNT n DELETE ... SET ROWCOUNT 0" comes without semicolons.
        (R(@"\bSET\s+ROWCOUNT\s+(\d+)"), ";SET ROWCOUNT $1;"),
    };

    /// <summary>Applied in order to every statement: T-SQL text -> SQLite text.</summary>
    public static readonly (Regex, Func<Match, Engine, string>)[] Text =
    {
        (R(@"\bOBJECT_ID\s*\(\s*N?'(?:\[?dbo\]?\.)?\[?([^'\]]+)\]?'\s*\)"), (m, e) => $"(SELECT rowid FROM sqlite_master WHERE name = '{m.Groups[1].Value}')"),
        (R(@"\bsys\.objects\b"), (m, e) => "(SELECT rowid AS object_id, name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE type END AS type FROM sqlite_master)"),
        (R(@"\bmaster\.\.(sysprocesses|sysdatabases)\.(?=\w)"), (m, e) => m.Groups[1].Value + "."),
        (R(@"\bmaster\.\.sysprocesses\b"), (m, e) =>
            $"(SELECT p.spid AS spid, d.dbid AS dbid FROM ({Session.Processes()}) p JOIN ({Engine.DatabaseList()}) d ON lower(d.name) = lower(p.db)) AS sysprocesses"),
        (R(@"\bmaster\.\.sysdatabases\b"), (m, e) => $"({Engine.DatabaseList()}) AS sysdatabases"),
        (R(@"\bsys\.databases\b"), (m, e) => $"(SELECT name, dbid AS database_id FROM ({Engine.DatabaseList()}))"),
        (R(@"\bsys\.database_files\b"), (m, e) => $"(SELECT '{e.Database}' AS name, 0 AS type, {e.Pages()} AS size, '{e.Path}' AS physical_name)"),
        (R(@"\bDB_ID\s*\(\s*N?'([^']+)'\s*\)"), (m, e) => $"(SELECT dbid FROM ({Engine.DatabaseList()}) WHERE lower(name) = lower('{m.Groups[1].Value}'))"),
        (R(@"@@VERSION\b"), (m, e) => "'Microsoft SQL Server 2012 - 11.0.7001.0 (stand-in on SQLite)'"),
        (R(@"\bSERVERPROPERTY\s*\(\s*N?'ProductVersion'\s*\)"), (m, e) => "'11.0.7001.0'"),
        (R(@"\bSERVERPROPERTY\s*\(\s*N?'Edition'\s*\)"), (m, e) => "'Express Edition (64-bit)'"),
        (R(@"^\s*DBCC\s+SHRINKDATABASE\b.*$"), (m, e) => "VACUUM"),
        (R(@"^\s*DBCC\s+SHRINKFILE\b.*$"), (m, e) => "PRAGMA wal_checkpoint(TRUNCATE)"),
        (R(@"\[dbo\]\.|\bdbo\."), (m, e) => ""),
        (R(@"\s+COLLATE\s+\w+"), (m, e) => ""),
        (R(@"\b(n?varchar|varbinary)\s*\(\s*max\s*\)"), (m, e) => m.Groups[1].Value),
        (R(@"\b(?:big)?int\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)"), (m, e) => "INTEGER PRIMARY KEY AUTOINCREMENT"),
        (R(@"\bGETDATE\s*\(\s*\)"), (m, e) => "strftime('%Y-%m-%d %H:%M:%f0000','now','localtime')"),
        (R(@"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b"), (m, e) => "last_insert_rowid()"),
        (R(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+|@\w+)\s*\)?\s+(.*?);?\s*$"), (m, e) => $"{m.Groups[1].Value}{m.Groups[3].Value} LIMIT {m.Groups[2].Value}"),
        (R(@"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+(?:CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*(?:NON)?(?:CLUSTERED)?\s*\(([^)]*)\)\s*$"),
            (m, e) => $"CREATE UNIQUE INDEX \"PK_{m.Groups[1].Value.Trim('[', ']', '"')}\" ON {m.Groups[1].Value} ({m.Groups[2].Value})"),
    };

    /// <summary>Statements the stand-in carries out itself (after the Text rules); the result is that statement's outcome.</summary>
    public static readonly (Regex, Func<Match, Engine, Result>)[] Commands =
    {
        (R(@"^\s*SET\s+ROWCOUNT\s+(\d+)\s*$"), (m, e) => { e.RowCount = int.Parse(m.Groups[1].Value); return Engine.NoCount; }),
        (R(@"^\s*KILL\s+(\d+)\s*$"), (m, e) => { Session.Kill(int.Parse(m.Groups[1].Value), e.Spid); return Engine.NoCount; }),
        (R(@"^\s*SET\b"), (m, e) => Engine.NoCount),
        (R(@"^\s*DELETE\s+(?:FROM\s+)?(\[[^\]]+\]|""[^""]+""|\S+?)\s*(?:WHERE\b(.*))?$"), (m, e) => e.RowCount <= 0 ? null
            : e.Query($"DELETE FROM {m.Groups[1].Value} WHERE rowid IN (SELECT rowid FROM {m.Groups[1].Value} {(m.Groups[2].Success ? "WHERE " + m.Groups[2].Value : "")} LIMIT {e.RowCount})", 0xC4)),
        (R(@"^\s*TRUNCATE\s+TABLE\s+(\S+)\s*$"), (m, e) =>
        {
            e.Query($"DELETE FROM {m.Groups[1].Value}", 0xC4);
            e.Reseed(m.Groups[1].Value, 0);
            return Engine.NoCount;
        }),
        (R(@"^\s*DBCC\s+CHECKIDENT\s*\(\s*([^,\s]+)\s*,\s*RESEED\s*,\s*(\d+)\s*\)\s*$"), (m, e) =>
        {
            e.Reseed(e.Arg(m.Groups[1].Value), long.Parse(m.Groups[2].Value));
            return Engine.NoCount;
        }),
        (R(@"^\s*CREATE\s+DATABASE\s+\[?(\w+)\]?"), (m, e) => { e.CreateDatabase(m.Groups[1].Value); return Engine.NoCount; }),
        (R(@"^\s*DROP\s+DATABASE\s+\[?(\w+)\]?\s*$"), (m, e) => { e.DropDatabase(m.Groups[1].Value); return Engine.NoCount; }),
        (R(@"^\s*BACKUP\s+DATABASE\s+\[?(\w+)\]?\s+TO\s+DISK\s*=\s*(@\w+|N?'[^']*')"), (m, e) =>
        {
            // Options after the disk name are never read: the file is always replaced, whereas SQL
            // Server by default appends a new backup set to an existing file.
            string path = Engine.HostPath(e.Arg(m.Groups[2].Value));
            File.Delete(path);                             // WITH FORMAT: a new file
            e.Copy(Engine.FilePath(m.Groups[1].Value), path, "DELETE");
            return Engine.NoCount;
        }),
        (R(@"^\s*RESTORE\s+DATABASE\s+\[?(\w+)\]?\s+FROM\s+DISK\s*=\s*(@\w+|N?'[^']*')"), (m, e) =>
        {
            // No check is made that other sessions are out of the database, as SQL Server
            // requires; those sessions reconnect at their next batch outside a transaction through
            // the generation counter.
            e.Copy(Engine.HostPath(e.Arg(m.Groups[2].Value)), Engine.FilePath(m.Groups[1].Value), "WAL");
            return Engine.NoCount;
        }),
    };

    public static string Rewrite(string stmt, Engine e)
    {
        foreach (var (re, f) in Text)
            stmt = re.Replace(stmt, m => f(m, e));
        return stmt;
    }

    /// <summary>Splits a batch at ';' outside quotes and brackets.</summary>
    public static IEnumerable<string> Split(string batch)
    {
        foreach (var (re, to) in Batch)
            batch = re.Replace(batch, to);
        int start = 0;
        char quote = '\0';
        for (int i = 0; i <= batch.Length; i++)
        {
            char c = i < batch.Length ? batch[i] : ';';
            if (quote != '\0') { if (c == quote) quote = '\0'; continue; }
            if (c == '\'' || c == '"') quote = c;
            else if (c == '[') quote = ']';
            else if (c == ';')
            {
                string s = batch.Substring(start, i - start).Trim();
                if (s.Length > 0) yield return s;
                start = i + 1;
            }
        }
    }
}

/// <summary>One session's SQLite side: its database, transaction, parameters and SET ROWCOUNT.</summary>
sealed class Engine : IDisposable
{
    public static readonly Result NoCount = new(null, null, -1, 0);
    static readonly Dictionary<string, int> Generation = new(StringComparer.OrdinalIgnoreCase);
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

    SqliteConnection conn;
    int generation;
    Dictionary<string, object> prms = new();
    public string Database = "master";
    public int Spid;
    public int RowCount;
    public bool InTransaction { get; private set; }

    public string Path => FilePath(Database);
    public static string FilePath(string db) => System.IO.Path.Combine(Program.DataDir, db + ".sqlite");
    static bool IsMaster(string db) => db.Equals("master", StringComparison.OrdinalIgnoreCase);

    /// <summary>Windows paths from the program (MONO_IOMAP style): drop the drive, turn '\' into '/'.</summary>
    public static string HostPath(string p) => Regex.Replace(p, @"^[A-Za-z]:", "").Replace('\\', '/');

    public static string DatabaseList()
    {
        var names = Directory.GetFiles(Program.DataDir, "*.sqlite").Select(System.IO.Path.GetFileNameWithoutExtension).Order();
        // Ids are handed out from 5 in sorted file-name order on every call, so one database's id
        // can change when another is created or dropped, unlike SQL Server's fixed ids.
        return string.Join(" UNION ALL ", new[] { "SELECT 'master' AS name, 1 AS dbid" }.Concat(names.Select((n, i) => $"SELECT '{n}', {i + 5}")));
    }

    public long Pages() => File.Exists(Path) ? (new FileInfo(Path).Length + 8191) / 8192 : 0;

    public string Open(string db)
    {
        if (!IsMaster(db) && !File.Exists(FilePath(db)))
            return $"Cannot open database \"{db}\" requested by the login. The login failed.";
        Database = db;
        Connect();
        return null;
    }

    void Connect()
    {
        conn?.Dispose();
        lock (Generation) generation = Generation.GetValueOrDefault(Database);
        // master is a fresh in-memory database per connection, so tables created there vanish when
        // the session reconnects, unlike SQL Server's lasting master.
        conn = new SqliteConnection(IsMaster(Database) ? "Data Source=:memory:" : $"Data Source={Path};Mode=ReadWrite;Pooling=False");
        conn.Open();
        raw.sqlite3_busy_timeout(conn.Handle, 60000);     // another session's write transaction: wait, as SQL Server's locks do
        if (!IsMaster(Database)) Exec("PRAGMA journal_mode=WAL");
    }

    public void Reset()
    {
        if (InTransaction) Rollback("");
        RowCount = 0;
    }

    public void Dispose() { conn?.Dispose(); conn = null; }

    /// <summary>
    /// BEGIN IMMEDIATE takes SQLite's database-wide write lock at once, so a second session's
    /// transaction waits up to the busy timeout even on other tables, where SQL Server locks only
    /// what it touches.
    /// </summary>
    public void Begin() { Fresh(); Exec("BEGIN IMMEDIATE"); InTransaction = true; }
    public void Commit() { Exec("COMMIT"); InTransaction = false; }
    public void Save(string name) => Exec($"SAVEPOINT \"{name}\"");

    public void Rollback(string name)
    {
        if (name != "")
            try { Exec($"ROLLBACK TO \"{name}\""); return; } catch (SqlError) { }
        Exec("ROLLBACK");
        InTransaction = false;
    }

    /// <summary>Reopens when the database was dropped or restored by another session since this one opened it.</summary>
    void Fresh()
    {
        int now;
        lock (Generation) now = Generation.GetValueOrDefault(Database);
        if (now != generation && !InTransaction)
        {
            if (!IsMaster(Database) && !File.Exists(Path))
                throw new SqlError(911, $"Database '{Database}' does not exist.");
            Connect();
        }
    }

    public (List<Result>, SqlError) Execute(string batch, Dictionary<string, object> parameters)
    {
        var results = new List<Result>();
        prms = parameters;
        try
        {
            Fresh();
            foreach (string stmt in Rules.Split(batch))
                results.Add(Run(Rules.Rewrite(stmt, this)));
            return (results, null);
        }
        catch (SqlError e) { return (results, e); }
        catch (Exception e) { return (results, new SqlError(50000, e.Message)); }
    }

    Result Run(string stmt)
    {
        foreach (var (re, f) in Rules.Commands)
        {
            var m = re.Match(stmt);
            if (m.Success && f(m, this) is Result r) return r;
        }
        string verb = Regex.Match(stmt, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
        return Query(stmt, verb switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 });
    }

    public string Arg(string token) =>
        token.StartsWith('@') ? Convert.ToString(prms.GetValueOrDefault(token), CultureInfo.InvariantCulture) : token.TrimStart('N').Trim('\'');

    void Exec(string sql) => Query(sql, 0);

    /// <summary>Runs one SQLite statement with the session's parameters; rows are read whole.</summary>
    public Result Query(string sql, ushort curCmd)
    {
        var db = conn.Handle;
        if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK)
            throw Error(db, sql);
        using (st)
        {
            for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
            {
                string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (name == null || !prms.TryGetValue(name, out object v))
                    throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
                Bind(st, i, v);
            }
            int n = raw.sqlite3_column_count(st);
            var kinds = new Kind[n];
            for (int i = 0; i < n; i++) kinds[i] = FromDeclared(raw.sqlite3_column_decltype(st, i).utf8_to_string());
            var rows = new List<object[]>();
            int rc;
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = raw.sqlite3_column_type(st, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                        _ => DBNull.Value,
                    };
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Error(db, sql);
            if (n == 0)
                return new Result(null, null, curCmd is 0xC3 or 0xC4 or 0xC5 ? raw.sqlite3_changes(db) : -1, curCmd);
            var cols = new Column[n];
            for (int i = 0; i < n; i++)
            {
                Kind k = kinds[i] != Kind.Unknown ? kinds[i] : FromValues(rows.Select(r => r[i]));
                cols[i] = new Column(raw.sqlite3_column_name(st, i).utf8_to_string(), k);
                foreach (var r in rows) r[i] = ToKind(r[i], k);
            }
            return new Result(cols, rows, rows.Count, curCmd == 0 ? (ushort)0xC1 : curCmd);
        }
    }

    static void Bind(sqlite3_stmt st, int i, object v)
    {
        switch (v)
        {
            case null or DBNull: raw.sqlite3_bind_null(st, i); break;
            case long or int or short or byte: raw.sqlite3_bind_int64(st, i, System.Convert.ToInt64(v)); break;
            case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
            case float or double or decimal: raw.sqlite3_bind_double(st, i, System.Convert.ToDouble(v)); break;
            case DateTime d: raw.sqlite3_bind_text(st, i, d.ToString(DateFormat, CultureInfo.InvariantCulture)); break;
            case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
            case Guid g: raw.sqlite3_bind_text(st, i, g.ToString().ToUpperInvariant()); break;
            default: raw.sqlite3_bind_text(st, i, System.Convert.ToString(v, CultureInfo.InvariantCulture)); break;
        }
    }

    /// <summary>The declared column type (as written in CREATE TABLE) decides the type sent to the client.</summary>
    static Kind FromDeclared(string decl)
    {
        if (decl == null) return Kind.Unknown;
        string t = decl.Split('(')[0].Trim().ToLowerInvariant();
        return t switch
        {
            "tinyint" => Kind.Byte,
            "smallint" => Kind.Int16,
            "int" or "integer" => Kind.Int32,
            "bigint" or "long" => Kind.Int64,
            "bit" => Kind.Bool,
            "real" => Kind.Single,
            "float" or "double" or "decimal" or "numeric" or "money" or "smallmoney" => Kind.Double,
            "datetime2" or "datetime" or "smalldatetime" or "date" => Kind.DateTime,
            "uniqueidentifier" => Kind.Guid,
            "varbinary" or "binary" or "image" or "blob" => Kind.Binary,
            _ => Kind.String,
        };
    }

    /// <summary>Expressions (COUNT(*), MAX(..), literals) have no declared type: judge by the values.</summary>
    static Kind FromValues(IEnumerable<object> values)
    {
        var seen = values.Where(v => v is not DBNull).ToList();
        if (seen.Count == 0) return Kind.Int32;
        if (seen.Any(v => v is string))
            return seen.All(v => v is string s && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d")) ? Kind.DateTime : Kind.String;
        if (seen.Any(v => v is byte[])) return Kind.Binary;
        if (seen.Any(v => v is double)) return Kind.Double;
        return seen.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? Kind.Int32 : Kind.Int64;
    }

    static object ToKind(object v, Kind k)
    {
        if (v is DBNull) return v;
        var inv = CultureInfo.InvariantCulture;
        return k switch
        {
            Kind.Byte => System.Convert.ToByte(v, inv),
            Kind.Int16 => System.Convert.ToInt16(v, inv),
            Kind.Int32 => System.Convert.ToInt32(v, inv),
            Kind.Int64 => System.Convert.ToInt64(v, inv),
            Kind.Bool => v is string s ? bool.Parse(s) : System.Convert.ToInt64(v, inv) != 0,
            Kind.Single => System.Convert.ToSingle(v, inv),
            Kind.Double => System.Convert.ToDouble(v, inv),
            Kind.DateTime => DateTime.Parse((string)v, inv),
            Kind.Guid => v is byte[] b ? new Guid(b) : Guid.Parse((string)v),
            Kind.Binary => v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(System.Convert.ToString(v, inv)),
            _ => v as string ?? (v is byte[] b2 ? System.Text.Encoding.UTF8.GetString(b2) : System.Convert.ToString(v, inv)),
        };
    }

    static SqlError Error(sqlite3 db, string sql)
    {
        string msg = raw.sqlite3_errmsg(db).utf8_to_string();
        var m = Regex.Match(msg, @"^(?:no such table: (.+)|table (\S+) already exists|no such column: (.+)|UNIQUE constraint failed: (\w+))");
        if (m.Groups[1].Success) return new SqlError(208, $"Invalid object name '{m.Groups[1].Value}'.");
        if (m.Groups[2].Success) return new SqlError(2714, $"There is already an object named '{m.Groups[2].Value.Trim('"')}' in the database.");
        if (m.Groups[3].Success) return new SqlError(207, $"Invalid column name '{m.Groups[3].Value}'.");
        if (m.Groups[4].Success) return new SqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{m.Groups[4].Value}'. Cannot insert duplicate key in object 'dbo.{m.Groups[4].Value}'.");
        // Every SQLite error other than the four mapped above carries number 102, SQL Server's
        // syntax-error number, together with SQLite's message and the rewritten statement.
        return new SqlError(102, $"{msg} (SQLite: {sql})");
    }

    public void Reseed(string table, long value)
    {
        table = table.Replace("dbo.", "").Trim('[', ']', '"', '\'');
        if (Query("SELECT 1 FROM sqlite_master WHERE name = 'sqlite_sequence'", 0).Rows.Count == 0) return;
        Exec($"DELETE FROM sqlite_sequence WHERE name = '{table}'");
        Exec($"INSERT INTO sqlite_sequence (name, seq) VALUES ('{table}', {value})");
    }

    public void CreateDatabase(string name)
    {
        if (IsMaster(name) || File.Exists(FilePath(name)))
            throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        using var c = new SqliteConnection($"Data Source={FilePath(name)};Pooling=False");
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL";
        cmd.ExecuteNonQuery();
    }

    public void DropDatabase(string name)
    {
        if (IsMaster(name) || !File.Exists(FilePath(name)))
            throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
        // Only this session's own database is checked; SQL Server also refuses while any other
        // session uses it, whereas here those sessions get error 911 at their next batch outside a
        // transaction.
        if (name.Equals(Database, StringComparison.OrdinalIgnoreCase))
            throw new SqlError(3702, $"Cannot drop database \"{name}\" because it is currently in use.");
        foreach (var suffix in new[] { "", "-wal", "-shm" })
            File.Delete(FilePath(name) + suffix);
        lock (Generation) Generation[name] = Generation.GetValueOrDefault(name) + 1;
    }

    /// <summary>BACKUP and RESTORE: a consistent copy of one SQLite database file onto another, through SQLite's backup API.</summary>
    public void Copy(string from, string to, string journal)
    {
        if (!File.Exists(from))
            throw new SqlError(3201, $"Cannot open backup device '{from}'. Operating system error 2(The system cannot find the file specified.).");
        try
        {
            using var src = new SqliteConnection($"Data Source={from};Mode=ReadOnly;Pooling=False");
            using var dst = new SqliteConnection($"Data Source={to};Pooling=False");
            src.Open();
            dst.Open();
            src.BackupDatabase(dst);
            using var cmd = dst.CreateCommand();
            cmd.CommandText = $"PRAGMA journal_mode={journal}";   // a backup file is one plain file
            cmd.ExecuteNonQuery();
        }
        catch (SqliteException e)
        {
            throw new SqlError(3013, $"BACKUP/RESTORE DATABASE is terminating abnormally. {e.Message}");
        }
        string name = System.IO.Path.GetFileNameWithoutExtension(to);
        lock (Generation) Generation[name] = Generation.GetValueOrDefault(name) + 1;
    }
}
