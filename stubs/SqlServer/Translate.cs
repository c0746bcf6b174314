// Stand-in for Microsoft SQL Server (for the ZalreNor accounting program's tests and runs): T-SQL expressions and queries to SQLite SQL.
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public class Src { public string Alias, Obj, Sql; public List<Col> Cols; public Tab Tab; }
public class Scope { public List<Src> Srcs = new(); public Scope Up; }

// Translates one statement's expressions; variables become SQLite parameters of that statement.
public class Tr
{
    readonly Session s; readonly Frame f; public List<SqliteParameter> Ps;
    static readonly StringComparison OI = StringComparison.OrdinalIgnoreCase;
    public Tr(Session s, Frame f, List<SqliteParameter> ps = null) { this.s = s; this.f = f; Ps = ps ?? new(); }
    static string Q(string id) => Db.Q(id);

    public SqliteCommand Cmd(string sql)
    {
        var c = s.Con.CreateCommand(); c.CommandText = sql;
        foreach (var p in Ps) c.Parameters.Add(p);
        return c;
    }

    public string Param(object v)
    {
        var n = "@p" + Ps.Count;
        Ps.Add(new SqliteParameter(n, v ?? DBNull.Value));
        return n;
    }

    // Conversion of a translated expression from one type to another (none when SQLite's own handling is the same).
    public string Cv(string x, T from, T to)
    {
        if (to.K == K.Null || to.K == K.Table || from.K == K.Null && x == "NULL") return x;
        if (from.K == to.K && !(to.IsStr && to.Len > 0 && (from.Len < 0 || from.Len > to.Len))) return x;
        if (from.IsInt && to.IsInt && to.K != K.Bit || from.K == K.Date && to.K == K.DateTime) return x;
        return $"tsc({x}, '{to.Code}', '{from.Code}')";
    }

    // ---------------- expressions ----------------
    public string E(ScalarExpression e, Scope sc, out T t)
    {
        switch (e)
        {
            // Integer literals beyond the int range get the bigint type here; SQL Server types
            // them as decimal.
            case IntegerLiteral i: { var v = long.Parse(i.Value); t = v > int.MaxValue ? T.BigInt : T.Int; return v.ToString(); }
            case NumericLiteral n:
                {
                    var v = n.Value; int dot = v.IndexOf('.'); byte sc2 = (byte)(dot < 0 ? 0 : v.Length - dot - 1);
                    t = new T(K.Decimal, 17, (byte)Math.Min(38, Math.Max(v.Length - (dot < 0 ? 0 : 1), sc2 + 1)), sc2);
                    return (v.StartsWith('.') ? "0" : "") + v + (dot < 0 ? ".0" : v.EndsWith('.') ? "0" : "");
                }
            case StringLiteral sl: t = new T(K.Str, Math.Max(1, sl.Value.Length)); return "'" + sl.Value.Replace("'", "''") + "'";
            case NullLiteral: t = T.Null; return "NULL";
            case VariableReference v: return Var(v.Name, out t);
            case ColumnReferenceExpression c:
                if (c.ColumnType != ColumnType.Regular) throw new TsqlEx(102, "Incorrect syntax near '*'.");
                return Column(c.MultiPartIdentifier, sc, out t);
            case ParenthesisExpression p: return "(" + E(p.Expression, sc, out t) + ")";
            case BinaryExpression b: return Bin(b, sc, out t);
            case FunctionCall fc: return Fn(fc, sc, out t);
            case CastCall cc: { t = T.From(cc.DataType, true); return Cv(E(cc.Parameter, sc, out var st), st, t); }
            case ConvertCall cv: { t = T.From(cv.DataType, true); return Cv(E(cv.Parameter, sc, out var st), st, t); }
            case SearchedCaseExpression c:
                {
                    var sb = new StringBuilder("CASE"); t = T.Null;
                    foreach (var w in c.WhenClauses) { sb.Append(" WHEN " + B(w.WhenExpression, sc) + " THEN " + E(w.ThenExpression, sc, out var tt)); t = T.Max(t, tt); }
                    if (c.ElseExpression != null) { sb.Append(" ELSE " + E(c.ElseExpression, sc, out var te)); t = T.Max(t, te); }
                    return sb + " END";
                }
            case ScalarSubquery sq: { var q = Query(sq.QueryExpression, sc, out var cols); t = cols[0].T; return "(" + q + ")"; }
        }
        // Any other expression, unary minus among them, fails here with error 40000, though SQL
        // Server accepts it.
        throw new TsqlEx(40000, "The SQL Server stand-in does not support the expression " + e.GetType().Name + ".");
    }

    const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

    string Var(string name, out T t)
    {
        if (f.Subst != null && f.Subst.TryGetValue(name, out var sub)) { t = sub.t; return sub.sql; }
        var v = f.Get(name);
        if (v == null) throw new TsqlEx(137, $"Must declare the scalar variable \"{name}\".", 15);
        if (v.Tab != null) throw new TsqlEx(137, $"Must declare the scalar variable \"{name}\".", 15);
        t = v.T; return Param(v.Val);
    }

    public string Column(MultiPartIdentifier m, Scope sc, out T t)
    {
        var ids = m.Identifiers; string name = ids[^1].Value, q = ids.Count > 1 ? ids[^2].Value : null;
        for (var x = sc; x != null; x = x.Up)
        {
            Src hit = null; Col hc = null;
            foreach (var src in x.Srcs)
            {
                if (q != null && !src.Alias.Equals(q, OI)) continue;
                var c = src.Cols.FirstOrDefault(c => c.Name.Equals(name, OI));
                if (c == null) continue;
                if (hit != null) throw new TsqlEx(209, $"Ambiguous column name '{name}'.");
                hit = src; hc = c;
            }
            if (hit != null) { t = hc.T; return hit.Sql + "." + Q(hc.Name); }
        }
        if (q != null) throw new TsqlEx(4104, $"The multi-part identifier \"{string.Join(".", ids.Select(i => i.Value))}\" could not be bound.");
        throw new TsqlEx(207, $"Invalid column name '{name}'.");
    }

    string Bin(BinaryExpression b, Scope sc, out T t)
    {
        var x = E(b.FirstExpression, sc, out var tx); var y = E(b.SecondExpression, sc, out var ty);
        var bt = b.BinaryExpressionType;
        bool sx = tx.IsStr || tx.K == K.Null, sy = ty.IsStr || ty.K == K.Null;
        if (bt == BinaryExpressionType.Add && sx && sy && (tx.IsStr || ty.IsStr))
        {
            t = new T(K.Str, tx.Len < 0 || ty.Len < 0 ? -1 : Math.Min(8000, Math.Max(1, tx.Len) + Math.Max(1, ty.Len)));
            return $"({x} || {y})";
        }
        t = T.Max(tx, ty);
        // Only addition, subtraction and multiplication are translated; division, modulo and
        // bitwise operators fail, though SQL Server supports all of them.
        string op = bt switch
        {
            BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*",
            _ => throw new TsqlEx(40000, "Unsupported operator " + bt)
        };
        return $"({x} {op} {y})";
    }

    static string DatePart(ScalarExpression e) => T.Part(e switch
    {
        ColumnReferenceExpression c => c.MultiPartIdentifier.Identifiers[^1].Value, Literal s => s.Value, _ => e.ToString()
    });

    string Fn(FunctionCall fc, Scope sc, out T t)
    {
        var name = fc.FunctionName.Value.ToUpperInvariant(); var ps = fc.Parameters;
        string A(int i) => E(ps[i], sc, out _);
        if (fc.CallTarget == null)
            switch (name)
            {
                case "ISNULL":
                    {
                        var a = E(ps[0], sc, out t); var b = E(ps[1], sc, out var tb);
                        return $"ifnull({a}, {Cv(b, tb, t)})";
                    }
                case "COUNT":
                    t = T.Int;
                    return ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "count(*)" : $"count({A(0)})";
                case "SUM": return $"sum({E(ps[0], sc, out t)})";
                case "MAX": return $"max({E(ps[0], sc, out t)})";
                case "GETDATE": t = T.DateTime; return Now;
                case "DATEADD":
                    {
                        var p = DatePart(ps[0]); var n = A(1); var d = E(ps[2], sc, out t);
                        return $"tsdateadd('{p}', {n}, {d})";
                    }
                case "DATEDIFF": t = T.Int; return $"tsdatediff('{DatePart(ps[0])}', {A(1)}, {A(2)})";
                case "MONTH": case "YEAR": t = T.Int; return $"tsdatepart('{name[0..1].ToLowerInvariant()}', {A(0)})";
                case "SUBSTRING": t = T.Str; return $"substr({A(0)}, {A(1)}, {A(2)})";
                case "LTRIM": case "RTRIM":
                    t = T.Str; return $"{name.ToLowerInvariant()}({A(0)})";
                case "ISNUMERIC": t = T.Int; return $"tsisnum({A(0)})";
                case "ERROR_MESSAGE": t = new T(K.Str, 4000); return Param(s.Err?.Message);
                case "ERROR_SEVERITY": t = T.Int; return Param(s.Err == null ? null : (long)s.Err.Class);
                case "ERROR_STATE": t = T.Int; return Param(s.Err == null ? null : (long)s.Err.State);
                case "OBJECT_ID":
                    {
                        t = T.Int; var n = Convert.ToString(s.Eval(ps[0], f, out _)) ?? "";
                        n = n.Split('.')[^1].Trim('[', ']');
                        // The number comes from the name's string hash, which .NET varies between
                        // processes, so it is not a stable id like the ids SQL Server keeps in its
                        // catalog.
                        return s.Db.Tables.ContainsKey(n) || s.Db.Procs.ContainsKey(n) || s.Db.Funcs.ContainsKey(n) || s.Db.Types.ContainsKey(n) ? (Math.Abs(n.ToLowerInvariant().GetHashCode()) % 1000000 + 1000).ToString() : "NULL";
                    }
            }
        if (s.Db.Funcs.TryGetValue(name, out var fn) && fn is FunctionStatementBody fb && fb.ReturnType is ScalarFunctionReturnType rt)
        {
            t = T.From(rt.DataType);
            return $"tsudf('{fb.Name.BaseIdentifier.Value}'" + string.Concat(ps.Select(p => ", " + E(p, sc, out _))) + ")";
        }
        // Only the built-ins in the switch above and scalar user functions are known, a small part
        // of SQL Server's built-in functions.
        throw new TsqlEx(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.", 15);
    }

    // ---------------- predicates ----------------
    // Brings the second operand to the first's type the way SQL Server converts them; returns the collation suffix for text.
    string Align(T tx, ref string y, T ty)
    {
        if (tx.IsNum && ty.IsStr) y = Cv(y, ty, tx.IsInt ? T.BigInt : T.Float);
        // SQLite's NOCASE folds only ASCII letters, while SQL Server's case-insensitive collation
        // also matches accented letters of different case; SQL Server also ignores trailing spaces
        // when comparing text, so 'a' = 'a ' holds there but not here.
        return (tx.IsStr || ty.IsStr) && !tx.IsNum && !ty.IsNum && !tx.IsDate && !ty.IsDate ? " COLLATE NOCASE" : "";
    }

    public string B(BooleanExpression e, Scope sc)
    {
        switch (e)
        {
            case BooleanComparisonExpression c:
                {
                    var x = E(c.FirstExpression, sc, out var tx); var y = E(c.SecondExpression, sc, out var ty);
                    var coll = Align(tx, ref y, ty);
                    // The != form of not-equal fails here, though SQL Server accepts it like <>.
                    var op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
                        BooleanComparisonType.NotEqualToBrackets => "<>",
                        _ => throw new TsqlEx(40000, "Unsupported comparison " + c.ComparisonType)
                    };
                    return $"({x} {op} {y}{coll})";
                }
            case BooleanBinaryExpression b:
                return $"({B(b.FirstExpression, sc)} {(b.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(b.SecondExpression, sc)})";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression, sc) + ")";
            case BooleanIsNullExpression n: return $"({E(n.Expression, sc, out _)} IS {(n.IsNot ? "NOT " : "")}NULL)";
            case InPredicate ip:
                {
                    var x = E(ip.Expression, sc, out var tx); var not = ip.NotDefined ? "NOT " : "";
                    if (ip.Subquery != null)
                    {
                        var q = Query(ip.Subquery.QueryExpression, sc, out _);
                        return $"({x} {not}IN ({q}))";
                    }
                    var vals = new List<string>(); string coll = "";
                    foreach (var v in ip.Values) { var y = E(v, sc, out var ty); coll = Align(tx, ref y, ty); vals.Add(y); }
                    return $"({x}{coll} {not}IN ({string.Join(", ", vals)}))";
                }
            // SQLite's LIKE treats square brackets as plain characters, not as character ranges as
            // SQL Server does, and any ESCAPE clause of the predicate is not read.
            case LikePredicate lp: return $"({E(lp.FirstExpression, sc, out _)} LIKE {E(lp.SecondExpression, sc, out _)})";
        }
        // Other predicates, such as NOT, EXISTS and BETWEEN, fail here, though SQL Server supports
        // them.
        throw new TsqlEx(40000, "The SQL Server stand-in does not support the predicate " + e.GetType().Name + ".");
    }

    // ---------------- queries ----------------
    // pos: name the result columns c0..cN (for INSERT ... SELECT) instead of their SQL Server names.
    public string Query(QueryExpression q, Scope up, out List<Col> cols, bool pos = false)
    {
        switch (q)
        {
            case QuerySpecification qs: return Spec(qs, up, out cols, pos);
            case QueryParenthesisExpression p:
                {
                    var inner = Query(p.QueryExpression, up, out cols, pos);
                    return "SELECT * FROM (" + inner + ")";
                }
        }
        // Set operations such as UNION fail here, though SQL Server supports them.
        throw new TsqlEx(40000, "Unsupported query " + q.GetType().Name);
    }

    string Spec(QuerySpecification qs, Scope up, out List<Col> cols, bool pos)
    {
        var sc = new Scope { Up = up };
        var from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(r => From(r, sc)));
        var cs = cols = new(); var items = new List<string>();
        foreach (var el in qs.SelectElements)
            switch (el)
            {
                case SelectStarExpression st:
                    {
                        var q = st.Qualifier?.Identifiers[^1].Value; bool any = false;
                        foreach (var src in sc.Srcs.Where(x => q == null || x.Alias.Equals(q, OI)))
                            foreach (var c in src.Cols) { items.Add(src.Sql + "." + Q(c.Name)); cols.Add(new Col(c.Name, c.T)); any = true; }
                        if (!any) throw new TsqlEx(263, "Must specify table to select from.");
                        break;
                    }
                case SelectScalarExpression se:
                    {
                        items.Add(E(se.Expression, sc, out var t));
                        cols.Add(new Col(se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers[^1].Value : ""), t));
                        break;
                    }
                case SelectSetVariable sv:
                    {
                        var v = f.Get(sv.Variable.Name) ?? throw new TsqlEx(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".", 15);
                        items.Add(E(sv.Expression, sc, out var t)); cols.Add(new Col(sv.Variable.Name, t));
                        break;
                    }
            }
        // The TOP and HAVING clauses of the query are never read, so their limits and filters are
        // not applied, unlike in SQL Server.
        var sb = new StringBuilder("SELECT ");
        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
        sb.Append(string.Join(", ", items.Select((x, i) => x + " AS " + Q(pos || cs[i].Name == "" ? "c" + i : cs[i].Name))));
        sb.Append(from);
        if (qs.WhereClause != null) sb.Append(" WHERE " + B(qs.WhereClause.SearchCondition, sc));
        if (qs.GroupByClause != null)
            sb.Append(" GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? E(eg.Expression, sc, out _) : throw new TsqlEx(40000, "Unsupported GROUP BY"))));
        sb.Append(Order(qs.OrderByClause, sc, cols));
        return sb.ToString();
    }

    // ORDER BY: a name of a result column (alias first, as SQL Server does) means that column.
    string Order(OrderByClause ob, Scope sc, List<Col> cols)
    {
        if (ob == null) return "";
        return " ORDER BY " + string.Join(", ", ob.OrderByElements.Select(o =>
        {
            string x; T t; int i;
            if (o.Expression is ColumnReferenceExpression c && c.MultiPartIdentifier.Count == 1 &&
                (i = cols.FindIndex(k => k.Name.Equals(c.MultiPartIdentifier.Identifiers[0].Value, OI))) >= 0) { x = (i + 1).ToString(); t = cols[i].T; }
            else x = E(o.Expression, sc, out t);
            return x + (t.IsStr ? " COLLATE NOCASE" : "") + (o.SortOrder == SortOrder.Descending ? " DESC" : "");
        }));
    }

    public Tab Table(string name)
    {
        if (s.Db.Tables.TryGetValue(name, out var tab)) return tab;
        throw new TsqlEx(208, $"Invalid object name '{name}'.");
    }

    public Tab TableVar(string name) => f.Get(name)?.Tab ?? throw new TsqlEx(1087, $"Must declare the table variable \"{name}\".", 15);

    // Adds the sources of a FROM item to the scope and returns its SQLite text.
    public string From(TableReference r, Scope sc)
    {
        switch (r)
        {
            case NamedTableReference n:
                {
                    var name = n.SchemaObject.BaseIdentifier.Value; var alias = n.Alias?.Value;
                    var tab = Table(name);
                    sc.Srcs.Add(new Src { Alias = alias ?? name, Obj = name, Sql = Q(alias ?? tab.Name), Cols = tab.Cols, Tab = tab });
                    return tab.Sql + (alias != null ? " AS " + Q(alias) : "");
                }
            case VariableTableReference v:
                {
                    var tab = TableVar(v.Variable.Name); var alias = v.Alias?.Value;
                    sc.Srcs.Add(new Src { Alias = alias ?? v.Variable.Name, Obj = v.Variable.Name, Sql = Q(alias ?? tab.Name), Cols = tab.Cols, Tab = tab });
                    return tab.Sql + (alias != null ? " AS " + Q(alias) : "");
                }
            case QueryDerivedTable d:
                {
                    var alias = d.Alias.Value; var sql = Query(d.QueryExpression, sc.Up, out var cols);
                    sc.Srcs.Add(new Src { Alias = alias, Obj = alias, Sql = Q(alias), Cols = cols });
                    return "(" + sql + ") AS " + Q(alias);
                }
            case SchemaObjectFunctionTableReference fr:
                {
                    var name = fr.SchemaObject.BaseIdentifier.Value; var alias = fr.Alias?.Value ?? name;
                    if (!s.Db.Funcs.TryGetValue(name, out var fnb) || fnb is not FunctionStatementBody fn || fn.ReturnType is not SelectFunctionReturnType sel)
                        throw new TsqlEx(208, $"Invalid object name '{name}'.");
                    var sub = new Frame { Subst = new(StringComparer.OrdinalIgnoreCase) };
                    for (int i = 0; i < fn.Parameters.Count; i++)
                    {
                        var pt = T.From(fn.Parameters[i].DataType);
                        var a = Cv(E(fr.Parameters[i], sc, out var at), at, pt);
                        sub.Subst[fn.Parameters[i].VariableName.Value] = ("(" + a + ")", pt);
                    }
                    var sql = "(" + new Tr(s, sub, Ps).Query(sel.SelectStatement.QueryExpression, null, out var cols) + ")";
                    sc.Srcs.Add(new Src { Alias = alias, Obj = name, Sql = Q(alias), Cols = cols });
                    return sql + " AS " + Q(alias);
                }
            case QualifiedJoin j when j.QualifiedJoinType == QualifiedJoinType.Inner:
                {
                    var a = From(j.FirstTableReference, sc); var b = From(j.SecondTableReference, sc);
                    return $"{a} INNER JOIN {b} ON {B(j.SearchCondition, sc)}";
                }
        }
        // Outer, cross and other joins fail here; only inner joins are translated, where SQL
        // Server supports all of them.
        throw new TsqlEx(40000, "The SQL Server stand-in does not support the FROM item " + r.GetType().Name + ".");
    }
}
