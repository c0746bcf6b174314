// Stand-in for Microsoft SQL Server (for the ZalreNor accounting program's tests and runs): runs T-SQL statements on SQLite.
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public class Var { public string Name; public T T; public object Val; public Tab Tab; }

// Variables of one batch, procedure or function call.
public class Frame
{
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public List<string> Temps = new();
    public Dictionary<string, (string sql, T t)> Subst;
    public object Ret; public string Proc, Text;
    public Var Get(string n) => Vars.TryGetValue(n, out var v) ? v : null;
}

// An argument of a procedure call: a scalar value or a table (TVP or table variable).
public class Arg { public string Name; public object Val; public T T = T.Null; public Tab Tab; public List<T> TvpTypes; public List<object[]> TvpRows; }

enum Flow { Next, Return }

public class Session
{
    public Db Db; public SqliteConnection Con; public Out Out;
    public int TranCount, Depth;
    int tryDepth, seq;
    readonly Stack<TsqlEx> errs = new();
    TsqlEx pending;
    public TsqlEx Err => errs.Count > 0 ? errs.Peek() : null;
    static readonly StringComparison OI = StringComparison.OrdinalIgnoreCase;

    public Session(Db db, Out o) { Db = db; Out = o; Open(); }

    void Open()
    {
        Con = Db.Open();
        F("tsc", (object[] a) => Tsc(a));
        F("tsdateadd", (object[] a) => N(a[1]) || N(a[2]) ? null : T.Fmt(T.DateAdd((string)a[0], Convert.ToInt64(a[1]), T.ToDt(a[2]))));
        F("tsdatediff", (object[] a) => N(a[1]) || N(a[2]) ? null : (object)T.DateDiff((string)a[0], T.ToDt(a[1]), T.ToDt(a[2])));
        F("tsdatepart", (object[] a) => N(a[1]) ? null : (object)T.DatePart((string)a[0], T.ToDt(a[1])));
        F("tsisnum", (object[] a) => T.IsNumeric(N(a[0]) ? null : a[0]) ? 1L : 0L);
        Con.CreateFunction("tsudf", (object[] a) => Udf(a));
    }

    void F(string name, Func<object[], object> fn) =>
        Con.CreateFunction(name, (object[] a) => { try { return fn(a); } catch (TsqlEx e) { pending = e; throw; } });

    static bool N(object o) => o == null || o is DBNull;

    // CAST/CONVERT.
    static object Tsc(object[] a)
    {
        var v = N(a[0]) ? null : a[0]; var to = T.FromCode((string)a[1]); var from = T.FromCode((string)a[2]);
        return T.Conv(v, from, to);
    }

    public void Close()
    {
        try { if (TranCount > 0) Db.Exec(Con, "ROLLBACK"); } catch { }
        Con.Dispose();
    }

    /// <summary>
    /// BEGIN IMMEDIATE takes SQLite's write lock on the whole database file, so another session
    /// that writes waits up to the 60-second timeout set in Db.Open, where SQL Server would lock
    /// only the rows touched.
    /// </summary>
    public void Begin() { if (TranCount == 0) Db.Exec(Con, "BEGIN IMMEDIATE"); TranCount++; }

    public void Reset() { if (TranCount > 0) { try { Db.Exec(Con, "ROLLBACK"); } catch { } TranCount = 0; } }

    byte DoneTok => (byte)(Depth > 0 ? 0xFF : 0xFD);

    // ---------------- entry points ----------------
    public void Batch(string text)
    {
        var f = new Frame { Text = text };
        // Any error ends the whole batch and, through Fail, rolls back the open transaction; SQL
        // Server by default ends only the failing statement for errors such as a key violation and
        // keeps the batch and transaction going.
        try { RunText(text, f); }
        catch (TsqlEx e) { Fail(e); }
        finally { Drop(f); }
        Out.Done(0xFD, Out.ErrSent ? 2 : 0, 0);
    }

    public void Rpc(string proc, List<Arg> args, bool last)
    {
        var f = new Frame(); Depth++;
        try
        {
            foreach (var a in args.Where(a => a.TvpRows != null)) a.Tab = LoadTvp(a, proc, f);
            if (proc.Equals("sp_executesql", OI))
            {
                foreach (var a in args.Skip(2)) f.Vars[a.Name] = new Var { Name = a.Name, T = a.T, Val = a.Val, Tab = a.Tab };
                f.Text = Convert.ToString(args[0].Val);
                RunText(f.Text, f);
            }
            else Call(proc, args);
        }
        catch (TsqlEx e) { Fail(e); }
        finally { Depth--; Drop(f); }
        Out.Done(0xFE, (Out.ErrSent ? 2 : 0) | (last ? 0 : 1), 0);
    }

    void Fail(TsqlEx e)
    {
        Out.Error(e);
        if (TranCount > 0) { try { Db.Exec(Con, "ROLLBACK"); } catch { } TranCount = 0; }
    }

    void RunText(string text, Frame f)
    {
        var script = Db.Parse(text, out var perr);
        if (perr.Count > 0) throw new TsqlEx(102, perr[0].Message, 15) { Line = perr[0].Line };
        foreach (var b in script.Batches) Run(b.Statements, f);
    }

    void Drop(Frame f)
    {
        foreach (var t in f.Temps) try { Db.Exec(Con, $"DROP TABLE IF EXISTS temp.{Db.Q(t)}"); } catch { }
        f.Temps.Clear();
    }

    // ---------------- helpers ----------------
    public object Eval(ScalarExpression e, Frame f, out T t)
    {
        switch (e)
        {
            case VariableReference v when f.Subst == null && f.Get(v.Name) is { Tab: null } x: t = x.T; return x.Val;
            case StringLiteral s: t = new T(K.Str, s.Value.Length); return s.Value;
            // An integer literal above int's range is typed bigint here, while SQL Server types it
            // as numeric.
            case IntegerLiteral i when long.TryParse(i.Value, out var l): t = l > int.MaxValue ? T.BigInt : T.Int; return l;
        }
        var tr = new Tr(this, f);
        return Scalar(tr, "SELECT " + tr.E(e, null, out t));
    }

    bool Cond(BooleanExpression b, Frame f)
    {
        var tr = new Tr(this, f);
        return Convert.ToInt64(Scalar(tr, $"SELECT CASE WHEN {tr.B(b, null)} THEN 1 ELSE 0 END")) == 1;
    }

    object Scalar(Tr tr, string sql)
    {
        using var c = tr.Cmd(sql);
        var v = c.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    int Dml(Tr tr, string sql)
    {
        using var c = tr.Cmd(sql);
        int n = c.ExecuteNonQuery();
        Out.Done(DoneTok, 0x11, n, 0xC3);
        return n;
    }

    Tab MakeTemp(List<Col> cols, Frame f)
    {
        var name = "#tv" + ++seq;
        Db.Exec(Con, $"CREATE TEMP TABLE {Db.Q(name)} ({string.Join(", ", cols.Select(c => Db.Q(c.Name) + " " + c.T.SqliteType))})");
        f.Temps.Add(name);
        return new Tab { Name = name, Sql = Db.Q(name), Cols = cols };
    }

    Tab TypeTab(string name) => Db.Types.TryGetValue(name, out var t) ? t : throw new TsqlEx(2715, $"Column, parameter, or variable #1: Cannot find data type {name}.");

    Tab LoadTvp(Arg a, string proc, Frame f)
    {
        List<Col> cols = null;
        if (Db.Procs.TryGetValue(proc, out var p) && p.Parameters.FirstOrDefault(x => x.VariableName.Value.Equals(a.Name, OI)) is { } pp && T.From(pp.DataType) is { K: K.Table } pt)
            cols = TypeTab(pt.TypeName).Cols;
        if (a.TvpTypes.Count != cols.Count && a.TvpRows.Count > 0) throw new TsqlEx(8047, $"The table-valued parameter \"{a.Name}\" has {a.TvpTypes.Count} columns, its type has {cols.Count}.");
        var tab = MakeTemp(cols, f);
        using var c = Con.CreateCommand();
        c.CommandText = $"INSERT INTO {tab.Sql} VALUES ({string.Join(", ", cols.Select((_, i) => "@v" + i))})";
        foreach (var row in a.TvpRows)
        {
            c.Parameters.Clear();
            for (int i = 0; i < cols.Count; i++) c.Parameters.AddWithValue("@v" + i, T.Conv(row[i], a.TvpTypes[i], cols[i].T) ?? DBNull.Value);
            c.ExecuteNonQuery();
        }
        return tab;
    }

    void Assign(Var v, object val, T from)
    {
        v.Val = T.Conv(val, from, v.T);
    }

    Var GetVar(Frame f, string name) => f.Get(name) ?? throw new TsqlEx(137, $"Must declare the scalar variable \"{name}\".", 15);

    // ---------------- statements ----------------
    Flow Run(IEnumerable<TSqlStatement> list, Frame f)
    {
        foreach (var st in list) { var r = Exec(st, f); if (r != Flow.Next) return r; }
        return Flow.Next;
    }

    Flow Exec(TSqlStatement st, Frame f)
    {
        try { return Exec1(st, f); }
        catch (Exception e) when (e is not TsqlEx || ((TsqlEx)e).Line == 0)
        {
            var x = e switch { TsqlEx t => t, SqliteException q => Map(q), _ => new TsqlEx(50000, e.Message) };
            pending = null;
            if (x.Line == 0) { x.Line = st.StartLine; x.Proc = f.Proc; }
            throw x;
        }
    }

    TsqlEx Map(SqliteException e)
    {
        if (pending != null) return pending;
        var m = e.Message; var cm = System.Text.RegularExpressions.Regex.Match(m, @"constraint failed: ([^.']+)\.?([^'.,]*)");
        string obj = cm.Groups[1].Value.TrimStart('#'), col = cm.Groups[2].Value;
        if (m.Contains("UNIQUE constraint failed"))
            return new TsqlEx(2627, $"Violation of PRIMARY KEY constraint 'PK_{obj}'. Cannot insert duplicate key in object 'dbo.{obj}'.", 14);
        if (m.Contains("NOT NULL constraint failed"))
            return new TsqlEx(515, $"Cannot insert the value NULL into column '{col}', table '{Db.Name}.dbo.{obj}'; column does not allow nulls. INSERT fails.");
        var q = m.IndexOf('\'');
        return new TsqlEx(50000, q >= 0 ? m[(q + 1)..].TrimEnd('.', '\'') : m);
    }

    Flow Exec1(TSqlStatement st, Frame f)
    {
        switch (st)
        {
            case DeclareVariableStatement d:
                foreach (var el in d.Declarations)
                {
                    var t = T.From(el.DataType);
                    var v = new Var { Name = el.VariableName.Value, T = t };
                    if (t.K == K.Table) v.Tab = MakeTemp(TypeTab(t.TypeName).Cols, f);
                    else if (el.Value != null) Assign(v, Eval(el.Value, f, out var et), et);
                    f.Vars[v.Name] = v;
                }
                return Flow.Next;
            case DeclareTableVariableStatement dt:
                f.Vars[dt.Body.VariableName.Value] = new Var { Name = dt.Body.VariableName.Value, T = new T(K.Table), Tab = MakeTemp(Tab.FromDef(null, null, dt.Body.Definition).Cols, f) };
                return Flow.Next;
            case SetVariableStatement sv:
                {
                    var v = GetVar(f, sv.Variable.Name);
                    Assign(v, Eval(sv.Expression, f, out var t), t);
                    return Flow.Next;
                }
            case SelectStatement ss: Select(ss, f); return Flow.Next;
            case InsertStatement ins: Insert(ins.InsertSpecification, f); return Flow.Next;
            case UpdateStatement up: Update(up.UpdateSpecification, f); return Flow.Next;
            case DeleteStatement del: Delete(del.DeleteSpecification, f); return Flow.Next;
            case IfStatement i:
                if (Cond(i.Predicate, f)) return Exec(i.ThenStatement, f);
                return i.ElseStatement != null ? Exec(i.ElseStatement, f) : Flow.Next;
            case BeginEndBlockStatement be: return Run(be.StatementList.Statements, f);
            case TryCatchStatement tc:
                {
                    tryDepth++;
                    try { var r = Run(tc.TryStatements.Statements, f); tryDepth--; return r; }
                    catch (TsqlEx e)
                    {
                        tryDepth--; errs.Push(e);
                        try { return Run(tc.CatchStatements.Statements, f); } finally { errs.Pop(); }
                    }
                }
            case ReturnStatement rs:
                f.Ret = rs.Expression == null ? null : Eval(rs.Expression, f, out _);
                return Flow.Return;
            case BeginTransactionStatement: Begin(); return Flow.Next;
            case CommitTransactionStatement:
                if (TranCount == 0) throw new TsqlEx(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--TranCount == 0) Db.Exec(Con, "COMMIT");
                return Flow.Next;
            case RollbackTransactionStatement:
                if (TranCount == 0) throw new TsqlEx(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                TranCount = 0;
                try { Db.Exec(Con, "ROLLBACK"); } catch (SqliteException) { }
                return Flow.Next;
            case RaiseErrorStatement re:
                {
                    var msg = Eval(re.FirstParameter, f, out _);
                    int sev = Convert.ToInt32(Eval(re.SecondParameter, f, out _)), state = Convert.ToInt32(Eval(re.ThirdParameter, f, out _));
                    var e = new TsqlEx(50000, Convert.ToString(msg), sev, state);
                    e.Line = st.StartLine; e.Proc = f.Proc;
                    // Any severity reaches CATCH here, while SQL Server sends errors of severity
                    // 10 or lower as messages without entering CATCH; the optional arguments are
                    // never put into the message, unlike SQL Server's printf-style substitution.
                    if (tryDepth > 0) throw e;
                    else Out.Error(e);
                    return Flow.Next;
                }
            case ExecuteStatement ex: ExecProc(ex.ExecuteSpecification, f); return Flow.Next;
            case CreateTableStatement ct:
                {
                    var name = ct.SchemaObjectName.BaseIdentifier.Value;
                    if (Db.Tables.ContainsKey(name)) throw new TsqlEx(2714, $"There is already an object named '{name}' in the database.");
                    Db.Exec(Con, CreateSql(name, ct.Definition, f));
                    Db.Save(Con, "T", name, Text(st, f));
                    return Flow.Next;
                }
            case CreateTypeTableStatement ty: Db.Save(Con, "Y", ty.Name.BaseIdentifier.Value, Text(st, f)); return Flow.Next;
            case ProcedureStatementBody pb: Db.Save(Con, "P", pb.ProcedureReference.Name.BaseIdentifier.Value, Text(st, f)); return Flow.Next;
            case FunctionStatementBody fb: Db.Save(Con, "F", fb.Name.BaseIdentifier.Value, Text(st, f)); return Flow.Next;
            case DropObjectsStatement dr:
                foreach (var o in dr.Objects)
                {
                    var n = o.BaseIdentifier.Value;
                    var (kind, exists) = dr switch
                    {
                        DropProcedureStatement => ("P", Db.Procs.ContainsKey(n)),
                        DropFunctionStatement => ("F", Db.Funcs.ContainsKey(n)), _ => ("?", false)
                    };
                    // DROP TABLE and DROP VIEW fall to the "?" case and count as missing, so they
                    // are skipped under IF EXISTS and otherwise fail with error 3701, where SQL
                    // Server would drop the object.
                    if (!exists) { if (dr.IsIfExists) continue; throw new TsqlEx(3701, $"Cannot drop the object '{n}', because it does not exist or you do not have permission.", 11); }
                    Db.Drop(Con, kind, n);
                }
                return Flow.Next;
            case BackupDatabaseStatement bk:
                {
                    var dbn = bk.DatabaseName.Identifier?.Value ?? Convert.ToString(Eval(bk.DatabaseName.ValueExpression, f, out _));
                    var path = Convert.ToString(Eval(bk.Devices[0].PhysicalDevice, f, out _)).Replace('\\', '/');
                    var db = Db.Get(dbn) ?? throw new TsqlEx(911, $"Database '{dbn}' does not exist. Make sure that the name is entered correctly.");
                    var dir = Path.GetDirectoryName(Path.GetFullPath(path));
                    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                    // The file written is a copy of the SQLite database, not a SQL Server backup
                    // set, and a file already at that path is deleted first, where SQL Server by
                    // default appends a new backup set.
                    if (File.Exists(path)) File.Delete(path);
                    var src = db == Db ? Con : db.Open();
                    using (var dst = new SqliteConnection($"Data Source={path};Pooling=False")) { dst.Open(); src.BackupDatabase(dst); }
                    if (src != Con) src.Dispose();
                    Out.Error(new TsqlEx(3014, $"BACKUP DATABASE successfully processed the database '{db.Name}'.", 0), true);
                    return Flow.Next;
                }
        }
        // Any statement kind not listed above, WHILE and PRINT among them, ends in error 40000,
        // though SQL Server runs them.
        throw new TsqlEx(40000, "The SQL Server stand-in does not support " + st.GetType().Name + ".");
    }

    /// <summary>
    /// DDL run inside a procedure or function body fails here, since its frame has no Text, though
    /// SQL Server allows it there.
    /// </summary>
    static string Text(TSqlStatement st, Frame f) =>
        f.Text != null ? f.Text.Substring(st.StartOffset, st.FragmentLength) : throw new TsqlEx(40000, "DDL is only supported in batches.");

    string CreateSql(string name, TableDefinition def, Frame f)
    {
        var tr = new Tr(this, f);
        var pk = def.TableConstraints.OfType<UniqueConstraintDefinition>().Where(u => u.IsPrimaryKey).SelectMany(u => u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value)).ToHashSet(StringComparer.OrdinalIgnoreCase);
        string Cols(IList<ColumnWithSortOrder> cs) => string.Join(", ", cs.Select(c => Db.Q(c.Column.MultiPartIdentifier.Identifiers[^1].Value)));
        var parts = def.ColumnDefinitions.Select(c =>
        {
            var t = T.From(c.DataType); var s = Db.Q(c.ColumnIdentifier.Value) + " " + t.SqliteType;
            bool notNull = pk.Contains(c.ColumnIdentifier.Value);
            foreach (var k in c.Constraints)
                switch (k)
                {
                    case NullableConstraintDefinition n: notNull |= !n.Nullable; break;
                    case UniqueConstraintDefinition u: s += u.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE"; notNull |= u.IsPrimaryKey; break;
                }
            if (notNull) s += " NOT NULL";
            if (c.DefaultConstraint != null) s += " DEFAULT (" + tr.E(c.DefaultConstraint.Expression, null, out _) + ")";
            return s;
        }).ToList();
        // CHECK and FOREIGN KEY constraints and IDENTITY options are never read, so SQLite
        // enforces none of them, unlike SQL Server.
        foreach (var k in def.TableConstraints)
            switch (k)
            {
                case UniqueConstraintDefinition u: parts.Add((u.IsPrimaryKey ? "PRIMARY KEY (" : "UNIQUE (") + Cols(u.Columns) + ")"); break;
            }
        if (tr.Ps.Count > 0) throw new TsqlEx(40000, "Variables are not allowed in a table definition.");
        return $"CREATE TABLE {Db.Q(name)} ({string.Join(", ", parts)})";
    }

    // ---------------- SELECT / INSERT / UPDATE / DELETE ----------------
    void Select(SelectStatement ss, Frame f)
    {
        // SELECT ... INTO fails here, though SQL Server creates the table.
        if (ss.Into != null) throw new TsqlEx(40000, "SELECT INTO is not supported by the stand-in.");
        var tr = new Tr(this, f);
        var sql = tr.Query(ss.QueryExpression, null, out var cols);
        var qs = ss.QueryExpression as QuerySpecification;
        using var c = tr.Cmd(sql);
        using var r = c.ExecuteReader();
        long n = 0;
        if (qs != null && qs.SelectElements.Any(e => e is SelectSetVariable))
        {
            var sets = qs.SelectElements.Cast<SelectSetVariable>().ToList();
            while (r.Read())
            {
                for (int i = 0; i < sets.Count; i++) Assign(GetVar(f, sets[i].Variable.Name), r.IsDBNull(i) ? null : r.GetValue(i), cols[i].T);
            }
            return;
        }
        Out.Meta(cols);
        var vals = new object[cols.Count];
        while (r.Read())
        {
            for (int i = 0; i < cols.Count; i++) vals[i] = T.Clr(r.IsDBNull(i) ? null : r.GetValue(i), cols[i].T);
            Out.Row(vals, cols); n++;
        }
        Out.Done(DoneTok, 0x11, n);
    }

    (Tab tab, string name) Target(Tr tr, TableReference t) => t switch
    {
        NamedTableReference n => (null, n.SchemaObject.BaseIdentifier.Value),
        VariableTableReference v => (tr.TableVar(v.Variable.Name), v.Variable.Name),
        _ => throw new TsqlEx(40000, "Unsupported DML target " + t.GetType().Name)
    };

    static Col ColOf(Tab tab, string n) => tab.Cols.FirstOrDefault(c => c.Name.Equals(n, OI)) ?? throw new TsqlEx(207, $"Invalid column name '{n}'.");

    void Insert(InsertSpecification spec, Frame f)
    {
        var tr = new Tr(this, f);
        var (tab, name) = Target(tr, spec.Target); tab ??= tr.Table(name);
        var cols = spec.Columns.Count > 0 ? spec.Columns.Select(c => ColOf(tab, c.MultiPartIdentifier.Identifiers[^1].Value)).ToList() : tab.Cols;
        string src;
        switch (spec.InsertSource)
        {
            case ValuesInsertSource vs:
                src = "VALUES " + string.Join(", ", vs.RowValues.Select(rv =>
                {
                    if (rv.ColumnValues.Count != cols.Count) throw new TsqlEx(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 15);
                    return "(" + string.Join(", ", rv.ColumnValues.Select((e, i) => tr.Cv(tr.E(e, null, out var t), t, cols[i].T))) + ")";
                }));
                break;
            case SelectInsertSource si:
                {
                    var q = tr.Query(si.Select, null, out var qc, true);
                    if (qc.Count != cols.Count) throw new TsqlEx(120, $"The select list for the INSERT statement contains {(qc.Count < cols.Count ? "fewer" : "more")} items than the insert list. The number of SELECT values must match the number of INSERT columns.", 15);
                    var conv = qc.Select((c, i) => tr.Cv(Db.Q("c" + i), c.T, cols[i].T)).ToList();
                    src = conv.Select((x, i) => x == Db.Q("c" + i)).All(b => b) ? q : $"SELECT {string.Join(", ", conv)} FROM ({q})";
                    break;
                }
            default: throw new TsqlEx(40000, "INSERT ... EXEC is not supported by the stand-in.");
        }
        Dml(tr, $"INSERT INTO {tab.Sql} ({string.Join(", ", cols.Select(c => Db.Q(c.Name)))}) {src}");
    }

    // The table being changed: from the FROM clause when it appears there (by alias or name), else the target itself.
    (Tab tab, Src src, string from) DmlSources(Tr tr, UpdateDeleteSpecificationBase spec, Scope sc)
    {
        var (tab, name) = Target(tr, spec.Target);
        if (spec.FromClause != null)
        {
            var from = string.Join(", ", spec.FromClause.TableReferences.Select(r => tr.From(r, sc)));
            var src = sc.Srcs.FirstOrDefault(s => s.Alias.Equals(name, OI)) ?? sc.Srcs.FirstOrDefault(s => s.Obj.Equals(name, OI) && s.Tab != null);
            if (src?.Tab != null) return (src.Tab, src, from);
            tab ??= tr.Table(name);
            sc.Srcs.Add(new Src { Alias = name, Obj = name, Sql = tab.Sql, Cols = tab.Cols, Tab = tab });
            return (tab, null, from);
        }
        tab ??= tr.Table(name);
        sc.Srcs.Add(new Src { Alias = name, Obj = name, Sql = tab.Sql, Cols = tab.Cols, Tab = tab });
        return (tab, null, null);
    }

    void Update(UpdateSpecification spec, Frame f)
    {
        var tr = new Tr(this, f); var sc = new Scope();
        var (tab, src, from) = DmlSources(tr, spec, sc);
        var sets = spec.SetClauses.Select(s =>
        {
            if (s is not AssignmentSetClause a || a.Column == null) throw new TsqlEx(40000, "Only column assignments are supported in UPDATE by the stand-in.");
            var col = ColOf(tab, a.Column.MultiPartIdentifier.Identifiers[^1].Value);
            var x = tr.E(a.NewValue, sc, out var t);
            return Db.Q(col.Name) + " = " + tr.Cv(x, t, col.T);
        }).ToList();
        var conds = new List<string>();
        if (src != null) conds.Add($"\"__u\".rowid = {src.Sql}.rowid");
        if (spec.WhereClause != null) conds.Add(tr.B(spec.WhereClause.SearchCondition, sc));
        Dml(tr, $"UPDATE {tab.Sql}{(src != null ? " AS \"__u\"" : "")} SET {string.Join(", ", sets)}{(from != null ? " FROM " + from : "")}{(conds.Count > 0 ? " WHERE " + string.Join(" AND ", conds) : "")}");
    }

    void Delete(DeleteSpecification spec, Frame f)
    {
        var tr = new Tr(this, f); var sc = new Scope();
        var (tab, _, _) = DmlSources(tr, spec, sc);
        var where = spec.WhereClause != null ? " WHERE " + tr.B(spec.WhereClause.SearchCondition, sc) : "";
        Dml(tr, $"DELETE FROM {tab.Sql}{where}");
    }

    // ---------------- procedures and functions ----------------
    void ExecProc(ExecuteSpecification spec, Frame f)
    {
        var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
        var name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
        var args = pr.Parameters.Select(p =>
        {
            var a = new Arg { Name = p.Variable?.Name };
            if (p.ParameterValue is VariableReference vr && f.Get(vr.Name)?.Tab is { } tab) a.Tab = tab;
            else a.Val = Eval(p.ParameterValue, f, out a.T);
            return a;
        }).ToList();
        Call(name, args);
    }

    Frame Bind(ProcedureStatementBodyBase p, string name, List<Arg> args)
    {
        var fr = new Frame { Proc = name };
        foreach (var a in args.Where(a => a.Name != null))
            if (!p.Parameters.Any(x => x.VariableName.Value.Equals(a.Name, OI)))
                throw new TsqlEx(8145, $"{a.Name} is not a parameter for procedure {name}.", 11);
        // A parameter left out fails with error 201 even when its declaration has a default, which
        // SQL Server would use; nothing is copied back to the caller, so OUTPUT parameters are
        // never set.
        for (int i = 0; i < p.Parameters.Count; i++)
        {
            var pp = p.Parameters[i]; var pn = pp.VariableName.Value;
            var a = args.FirstOrDefault(x => pn.Equals(x.Name, OI)) ?? (i < args.Count && args[i].Name == null ? args[i] : null);
            var v = new Var { Name = pn, T = T.From(pp.DataType) };
            if (v.T.K == K.Table) v.Tab = a?.Tab ?? MakeTemp(TypeTab(v.T.TypeName).Cols, fr);
            else if (a != null) Assign(v, a.Val, a.T);
            else throw new TsqlEx(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
            fr.Vars[pn] = v;
        }
        return fr;
    }

    void Call(string name, List<Arg> args)
    {
        if (!Db.Procs.TryGetValue(name, out var p)) throw new TsqlEx(2812, $"Could not find stored procedure '{name}'.");
        var fr = Bind(p, name, args);
        Depth++;
        try { Run(p.StatementList.Statements, fr); }
        finally { Depth--; Drop(fr); }
    }

    object Udf(object[] a)
    {
        try
        {
            var name = (string)a[0];
            var fn = (FunctionStatementBody)Db.Funcs[name];
            var args = a.Skip(1).Select(v => new Arg { Val = v is DBNull ? null : v, T = T.Of(v is DBNull ? null : v) }).ToList();
            var fr = Bind(fn, name, args);
            try { Run(fn.StatementList.Statements, fr); } finally { Drop(fr); }
            return T.Conv(fr.Ret, T.Of(fr.Ret), T.From(((ScalarFunctionReturnType)fn.ReturnType).DataType));
        }
        catch (TsqlEx e) { pending = e; throw; }
        catch (SqliteException e) { pending = Map(e); throw; }
    }
}
