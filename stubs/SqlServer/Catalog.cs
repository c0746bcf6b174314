// Stand-in for Microsoft SQL Server (for the ZalreNor accounting program's tests and runs): databases and their catalog.
using System.Collections.Concurrent;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public class Col { public string Name; public T T; public Col(string n, T t) { Name = n; T = t; } }

// A table, a table type or a table variable: its SQLite name and its SQL Server columns.
public class Tab
{
    public string Name, Sql; public List<Col> Cols;
    /// <summary>
    /// Only each column's name and type are kept, so table types, and the table variables and
    /// table-valued parameters built from them, get none of the NOT NULL, key or default rules that
    /// SQL Server enforces on them.
    /// </summary>
    public static Tab FromDef(string name, string sql, TableDefinition def) =>
        new() { Name = name, Sql = sql, Cols = def.ColumnDefinitions.Select(c => new Col(c.ColumnIdentifier.Value, T.From(c.DataType))).ToList() };
}

// One database = one SQLite file. Tables, types, procedures and functions are kept as their T-SQL text in _zcat.
public class Db
{
    public string Name, Path;
    static StringComparer CI => StringComparer.OrdinalIgnoreCase;
    public ConcurrentDictionary<string, Tab> Tables = new(CI), Types = new(CI);
    public ConcurrentDictionary<string, ProcedureStatementBodyBase> Procs = new(CI), Funcs = new(CI);
    public static string Dir;
    static readonly ConcurrentDictionary<string, Db> all = new(CI);

    public static TSqlScript Parse(string sql, out IList<ParseError> errs) =>
        (TSqlScript)new TSql170Parser(true).Parse(new StringReader(sql), out errs);

    /// <summary>
    /// A database exists here only as a .db file in Dir, and its name matches the file name without
    /// regard to case.
    /// </summary>
    public static string FileOf(string name) =>
        Directory.EnumerateFiles(Dir, "*.db").FirstOrDefault(f => System.IO.Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));

    public static Db Get(string name)
    {
        lock (all)
        {
            if (all.TryGetValue(name, out var db)) return db;
            var f = FileOf(name);
            if (f == null) return null;
            db = new Db { Name = System.IO.Path.GetFileNameWithoutExtension(f), Path = f };
            db.Load();
            return all[name] = db;
        }
    }

    public static Db Create(string name)
    {
        lock (all)
        {
            if (FileOf(name) == null)
            {
                using var c = new SqliteConnection($"Data Source={System.IO.Path.Combine(Dir, name + ".db")};Pooling=False");
                c.Open();
                Exec(c, "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS _zcat(kind TEXT, name TEXT COLLATE NOCASE, sql TEXT, PRIMARY KEY(kind, name))");
            }
        }
        return Get(name);
    }

    public static void Forget(string name) { lock (all) all.TryRemove(name, out _); }

    public static void Exec(SqliteConnection c, string sql)
    {
        using var cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery();
    }

    public SqliteConnection Open()
    {
        var c = new SqliteConnection($"Data Source={Path};Pooling=False;Default Timeout=60");
        c.Open();
        Exec(c, "PRAGMA case_sensitive_like=OFF");
        return c;
    }

    void Load()
    {
        using var c = Open();
        Exec(c, "CREATE TABLE IF NOT EXISTS _zcat(kind TEXT, name TEXT COLLATE NOCASE, sql TEXT, PRIMARY KEY(kind, name))");
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT name, sql FROM _zcat ORDER BY rowid";
        using var r = cmd.ExecuteReader();
        while (r.Read()) Add(r.GetString(0), r.GetString(1));
    }

    // Registers a catalog object from its CREATE text.
    public void Add(string name, string sql)
    {
        var st = Parse(sql, out _).Batches[0].Statements[0];
        switch (st)
        {
            case CreateTableStatement ct: Tables[name] = Tab.FromDef(name, Q(name), ct.Definition); break;
            case CreateTypeTableStatement ty: Types[name] = Tab.FromDef(name, null, ty.Definition); break;
            case FunctionStatementBody f: Funcs[name] = f; break;
            case ProcedureStatementBody p: Procs[name] = p; break;
        }
    }

    public void Save(SqliteConnection c, string kind, string name, string sql)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "INSERT OR REPLACE INTO _zcat(kind, name, sql) VALUES($k, $n, $s)";
        cmd.Parameters.AddWithValue("$k", kind); cmd.Parameters.AddWithValue("$n", name); cmd.Parameters.AddWithValue("$s", sql);
        cmd.ExecuteNonQuery();
        Add(name, sql);
    }

    public void Drop(SqliteConnection c, string kind, string name)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "DELETE FROM _zcat WHERE kind=$k AND name=$n";
        cmd.Parameters.AddWithValue("$k", kind); cmd.Parameters.AddWithValue("$n", name);
        cmd.ExecuteNonQuery();
        if (kind == "P") Procs.TryRemove(name, out _); else Funcs.TryRemove(name, out _);
    }

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
}
