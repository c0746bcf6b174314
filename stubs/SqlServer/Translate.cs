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
    public string Cv(string x, T from, T to, int style = 0)
    {
        if (to.K == K.Null || to.K == K.Table || from.K == K.Null && x == "NULL") return x;
        if (style == 0)
        {
            if (from.K == to.K && !(to.IsStr && to.Len > 0 && (from.Len < 0 || from.Len > to.Len)) && !(to.K == K.Decimal && from.S > to.S)) return x;
            if (from.IsInt && to.IsInt && to.K != K.Bit || from.K == K.Date && to.K == K.DateTime) return x;
            if (from.IsInt && to.K == K.Float) return x;
        }
        return $"tsc({x}, '{to.Code}', '{from.Code}', {style})";
    }

    // ---------------- expressions ----------------
    public string E(ScalarExpression e, Scope sc, out T t)
    {
        switch (e)
        {
            case IntegerLiteral i: { var v = long.Parse(i.Value); t = v > int.MaxValue ? T.BigInt : T.Int; return v.ToString(); }
            case NumericLiteral n:
                {
                    var v = n.Value; int dot = v.IndexOf('.'); byte sc2 = (byte)(dot < 0 ? 0 : v.Length - dot - 1);
                    t = new T(K.Decimal, 17, (byte)Math.Min(38, Math.Max(v.Length - (dot < 0 ? 0 : 1), sc2 + 1)), sc2);
                    return (v.StartsWith('.') ? "0" : "") + v + (dot < 0 ? ".0" : v.EndsWith('.') ? "0" : "");
                }
            case RealLiteral r: t = T.Float; return r.Value;
            case MoneyLiteral m: t = T.Money; return m.Value.TrimStart('$');
            case StringLiteral sl: t = new T(K.Str, Math.Max(1, sl.Value.Length)); return "'" + sl.Value.Replace("'", "''") + "'";
            case NullLiteral: t = T.Null; return "NULL";
            case VariableReference v: return Var(v.Name, out t);
            case ColumnReferenceExpression c:
                if (c.ColumnType != ColumnType.Regular) throw new TsqlEx(102, "Incorrect syntax near '*'.");
                return Column(c.MultiPartIdentifier, sc, out t);
            case ParenthesisExpression p: return "(" + E(p.Expression, sc, out t) + ")";
            case UnaryExpression u:
                {
                    var x = E(u.Expression, sc, out t);
                    return u.UnaryExpressionType switch { UnaryExpressionType.Negative => "(-" + x + ")", UnaryExpressionType.BitwiseNot => "(~" + x + ")", _ => x };
                }
            case BinaryExpression b: return Bin(b, sc, out t);
            case FunctionCall fc: return Fn(fc, sc, out t);
            case CastCall cc: { t = T.From(cc.DataType, true); return Cv(E(cc.Parameter, sc, out var st), st, t); }
            case TryCastCall tc: { t = T.From(tc.DataType, true); return Cv(E(tc.Parameter, sc, out var st), st, t); }
            case ConvertCall cv:
                {
                    t = T.From(cv.DataType, true);
                    int style = cv.Style == null ? 0 : Convert.ToInt32(s.Eval(cv.Style, f, out _));
                    return Cv(E(cv.Parameter, sc, out var st), st, t, style);
                }
            case SearchedCaseExpression c:
                {
                    var sb = new StringBuilder("CASE"); t = T.Null;
                    foreach (var w in c.WhenClauses) { sb.Append(" WHEN " + B(w.WhenExpression, sc) + " THEN " + E(w.ThenExpression, sc, out var tt)); t = T.Max(t, tt); }
                    if (c.ElseExpression != null) { sb.Append(" ELSE " + E(c.ElseExpression, sc, out var te)); t = T.Max(t, te); }
                    return sb + " END";
                }
            case SimpleCaseExpression c:
                {
                    var sb = new StringBuilder("CASE " + E(c.InputExpression, sc, out var ti) + (ti.IsStr ? " COLLATE NOCASE" : "")); t = T.Null;
                    foreach (var w in c.WhenClauses) { sb.Append(" WHEN " + E(w.WhenExpression, sc, out _) + " THEN " + E(w.ThenExpression, sc, out var tt)); t = T.Max(t, tt); }
                    if (c.ElseExpression != null) { sb.Append(" ELSE " + E(c.ElseExpression, sc, out var te)); t = T.Max(t, te); }
                    return sb + " END";
                }
            case IIfCall ii:
                {
                    var a = E(ii.ThenExpression, sc, out var ta); var b = E(ii.ElseExpression, sc, out var tb); t = T.Max(ta, tb);
                    return $"CASE WHEN {B(ii.Predicate, sc)} THEN {a} ELSE {b} END";
                }
            case CoalesceExpression co:
                {
                    var parts = new List<string>(); t = T.Null;
                    foreach (var x in co.Expressions) { parts.Add(E(x, sc, out var tx)); t = T.Max(t, tx); }
                    return "coalesce(" + string.Join(", ", parts) + ")";
                }
            case NullIfExpression ni: return $"nullif({E(ni.FirstExpression, sc, out t)}, {E(ni.SecondExpression, sc, out _)})";
            case ScalarSubquery sq: { var q = Query(sq.QueryExpression, sc, out var cols); t = cols[0].T; return "(" + q + ")"; }
            case LeftFunctionCall lf: t = T.Str; return $"substr({E(lf.Parameters[0], sc, out _)}, 1, {E(lf.Parameters[1], sc, out _)})";
            case RightFunctionCall rf: t = T.Str; return $"tsright({E(rf.Parameters[0], sc, out _)}, {E(rf.Parameters[1], sc, out _)})";
            case ParameterlessCall pc:
                if (pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) { t = T.DateTime; return Now; }
                t = T.Str; return "'dbo'";
        }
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
        if ((bt == BinaryExpressionType.Add || bt == BinaryExpressionType.Concat) && sx && sy && (tx.IsStr || ty.IsStr))
        {
            t = new T(K.Str, tx.Len < 0 || ty.Len < 0 ? -1 : Math.Min(8000, Math.Max(1, tx.Len) + Math.Max(1, ty.Len)));
            return $"({x} || {y})";
        }
        if ((bt == BinaryExpressionType.Add || bt == BinaryExpressionType.Subtract) && tx.IsDate && ty.IsNum)
        { t = tx; return $"tsdateadd('d', {(bt == BinaryExpressionType.Subtract ? "-" : "")}({y}), {x})"; }
        if (bt == BinaryExpressionType.Add && ty.IsDate && tx.IsNum) { t = ty; return $"tsdateadd('d', {x}, {y})"; }
        t = T.Max(tx, ty);
        if (t.K == K.Null) t = T.Int;
        if (t.IsStr) t = T.Float;
        if (tx.IsStr) x = Cv(x, tx, t);
        if (ty.IsStr) y = Cv(y, ty, t);
        if (t.K == K.Bit) t = T.Int;
        string op = bt switch
        {
            BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*",
            BinaryExpressionType.Divide => "/", BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&",
            BinaryExpressionType.BitwiseOr => "|", _ => throw new TsqlEx(40000, "Unsupported operator " + bt)
        };
        if (op == "/" && !t.IsInt) return $"(({x}) * 1.0 / nullif({y}, 0))";
        if (op == "/" || op == "%") y = $"nullif({y}, 0)";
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
        string dist = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        if (fc.CallTarget == null)
            switch (name)
            {
                case "ISNULL":
                    {
                        var a = E(ps[0], sc, out t); var b = E(ps[1], sc, out var tb);
                        if (t.K == K.Null) t = tb;
                        return $"ifnull({a}, {Cv(b, tb, t)})";
                    }
                case "COUNT": case "COUNT_BIG":
                    t = name == "COUNT" ? T.Int : T.BigInt;
                    return ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "count(*)" : $"count({dist}{A(0)})";
                case "SUM":
                    {
                        var x = E(ps[0], sc, out t);
                        if (t.IsInt && t.K < K.Int) t = T.Int; else if (t.K == K.Decimal) t = new T(K.Decimal, 17, 38, t.S); else if (t.IsStr) t = T.Float;
                        return $"sum({dist}{x})";
                    }
                case "AVG": { var x = E(ps[0], sc, out t); return t.IsInt ? $"CAST(avg({dist}{x}) AS INTEGER)" : $"avg({dist}{x})"; }
                case "MAX": case "MIN": return $"{name.ToLowerInvariant()}({dist}{E(ps[0], sc, out t)})";
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": t = T.DateTime; return Now;
                case "GETUTCDATE": t = T.DateTime; return "strftime('%Y-%m-%d %H:%M:%f','now')";
                case "DATEADD":
                    {
                        var p = DatePart(ps[0]); var n = A(1); var d = E(ps[2], sc, out t);
                        if (!t.IsDate) t = T.DateTime;
                        return $"tsdateadd('{p}', {n}, {d})";
                    }
                case "DATEDIFF": t = T.Int; return $"tsdatediff('{DatePart(ps[0])}', {A(1)}, {A(2)})";
                case "DATEPART": t = T.Int; return $"tsdatepart('{DatePart(ps[0])}', {A(1)})";
                case "DAY": case "MONTH": case "YEAR": t = T.Int; return $"tsdatepart('{name[0..1].ToLowerInvariant()}', {A(0)})";
                case "SUBSTRING": t = T.Str; return $"substr({A(0)}, {A(1)}, {A(2)})";
                case "LEN": t = T.Int; return $"length(rtrim({A(0)}))";
                case "DATALENGTH": t = T.Int; return $"length({A(0)})";
                case "LTRIM": case "RTRIM": case "TRIM": case "UPPER": case "LOWER":
                    t = T.Str; return $"{name.ToLowerInvariant()}({A(0)})";
                case "REPLACE": t = T.Str; return $"replace({A(0)}, {A(1)}, {A(2)})";
                case "REPLICATE": t = T.Str; return $"tsrepl({A(0)}, {A(1)})";
                case "SPACE": t = T.Str; return $"tsrepl(' ', {A(0)})";
                case "CHARINDEX": t = T.Int; return $"tscharindex({A(0)}, {A(1)}, {(ps.Count > 2 ? A(2) : "1")})";
                case "ISNUMERIC": t = T.Int; return $"tsisnum({A(0)})";
                case "ABS": return $"abs({E(ps[0], sc, out t)})";
                case "ROUND": { var x = E(ps[0], sc, out t); return t.IsInt ? x : $"round({x}, {A(1)})"; }
                case "FLOOR": case "CEILING":
                    {
                        var x = E(ps[0], sc, out t); if (t.IsInt) return x;
                        return name == "FLOOR" ? $"(CAST({x} AS INTEGER) - (({x}) < CAST({x} AS INTEGER)))" : $"(CAST({x} AS INTEGER) + (({x}) > CAST({x} AS INTEGER)))";
                    }
                case "CONCAT": t = T.Str; return "(" + string.Join(" || ", ps.Select(p => { var x = E(p, sc, out var tp); return $"ifnull({Cv(x, tp, T.Str)}, '')"; })) + ")";
                case "ERROR_MESSAGE": t = new T(K.Str, 4000); return Param(s.Err?.Message);
                case "ERROR_NUMBER": t = T.Int; return Param(s.Err == null ? null : (long)s.Err.Number);
                case "ERROR_SEVERITY": t = T.Int; return Param(s.Err == null ? null : (long)s.Err.Class);
                case "ERROR_STATE": t = T.Int; return Param(s.Err == null ? null : (long)s.Err.State);
                case "ERROR_LINE": t = T.Int; return Param(s.Err == null ? null : (long)s.Err.Line);
                case "ERROR_PROCEDURE": t = T.Str; return Param(s.Err?.Proc);
                case "DB_NAME": t = T.Str; return Param(s.Db.Name);
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": t = T.BigInt; return "last_insert_rowid()";
                case "OBJECT_ID":
                    {
                        t = T.Int; var n = Convert.ToString(s.Eval(ps[0], f, out _)) ?? "";
                        n = n.Split('.')[^1].Trim('[', ']');
                        return s.Db.Tables.ContainsKey(n) || s.Db.Procs.ContainsKey(n) || s.Db.Funcs.ContainsKey(n) || s.Db.Types.ContainsKey(n) ? (Math.Abs(n.ToLowerInvariant().GetHashCode()) % 1000000 + 1000).ToString() : "NULL";
                    }
            }
        if (s.Db.Funcs.TryGetValue(name, out var fn) && fn is FunctionStatementBody fb && fb.ReturnType is ScalarFunctionReturnType rt)
        {
            t = T.From(rt.DataType);
            return $"tsudf('{fb.Name.BaseIdentifier.Value}'" + string.Concat(ps.Select(p => ", " + E(p, sc, out _))) + ")";
        }
        throw new TsqlEx(195, $"'{fc.FunctionName.Value}' is not a recognized built-in function name.", 15);
    }

    // ---------------- predicates ----------------
    // Brings two operands to a common type the way SQL Server converts them; returns the collation suffix for text.
    string Align(ref string x, T tx, ref string y, T ty)
    {
        if (tx.IsDate && ty.IsStr) y = Cv(y, ty, T.DateTime); else if (ty.IsDate && tx.IsStr) x = Cv(x, tx, T.DateTime);
        else if (tx.IsNum && ty.IsStr) y = Cv(y, ty, tx.IsInt ? T.BigInt : T.Float); else if (ty.IsNum && tx.IsStr) x = Cv(x, tx, ty.IsInt ? T.BigInt : T.Float);
        return (tx.IsStr || ty.IsStr) && !tx.IsNum && !ty.IsNum && !tx.IsDate && !ty.IsDate ? " COLLATE NOCASE" : "";
    }

    public string B(BooleanExpression e, Scope sc)
    {
        switch (e)
        {
            case BooleanComparisonExpression c:
                {
                    var x = E(c.FirstExpression, sc, out var tx); var y = E(c.SecondExpression, sc, out var ty);
                    var coll = Align(ref x, tx, ref y, ty);
                    var op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        _ => throw new TsqlEx(40000, "Unsupported comparison " + c.ComparisonType)
                    };
                    return $"({x} {op} {y}{coll})";
                }
            case BooleanBinaryExpression b:
                return $"({B(b.FirstExpression, sc)} {(b.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(b.SecondExpression, sc)})";
            case BooleanNotExpression n: return $"(NOT {B(n.Expression, sc)})";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression, sc) + ")";
            case BooleanIsNullExpression n: return $"({E(n.Expression, sc, out _)} IS {(n.IsNot ? "NOT " : "")}NULL)";
            case InPredicate ip:
                {
                    var x = E(ip.Expression, sc, out var tx); var not = ip.NotDefined ? "NOT " : "";
                    if (ip.Subquery != null)
                    {
                        var q = Query(ip.Subquery.QueryExpression, sc, out var cols);
                        return $"({x}{(tx.IsStr && cols[0].T.IsStr ? " COLLATE NOCASE" : "")} {not}IN ({q}))";
                    }
                    var vals = new List<string>(); string coll = "";
                    foreach (var v in ip.Values) { var xx = x; var y = E(v, sc, out var ty); coll = Align(ref xx, tx, ref y, ty); vals.Add(y); }
                    return $"({x}{coll} {not}IN ({string.Join(", ", vals)}))";
                }
            case LikePredicate lp:
                {
                    var esc = lp.EscapeExpression == null ? "" : " ESCAPE " + E(lp.EscapeExpression, sc, out _);
                    return $"({E(lp.FirstExpression, sc, out _)} {(lp.NotDefined ? "NOT " : "")}LIKE {E(lp.SecondExpression, sc, out _)}{esc})";
                }
            case BooleanTernaryExpression bt:
                {
                    var x = E(bt.FirstExpression, sc, out var tx); var a = E(bt.SecondExpression, sc, out var ta); var b = E(bt.ThirdExpression, sc, out var tb);
                    var x2 = x; var coll = Align(ref x, tx, ref a, ta); Align(ref x2, tx, ref b, tb);
                    return $"({x}{coll} {(bt.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {a} AND {b})";
                }
            case ExistsPredicate ex: return $"(EXISTS ({Query(ex.Subquery.QueryExpression, sc, out _)}))";
        }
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
                    return "SELECT * FROM (" + inner + ")" + Order(p.OrderByClause, null, cols);
                }
            case BinaryQueryExpression b:
                {
                    string Part(QueryExpression x, out List<Col> c)
                    {
                        var sql = Query(x, up, out c, pos);
                        return x is QuerySpecification s2 && s2.OrderByClause == null && s2.TopRowFilter == null ? sql : "SELECT * FROM (" + sql + ")";
                    }
                    var l = Part(b.FirstQueryExpression, out cols); var r = Part(b.SecondQueryExpression, out var c2);
                    if (c2.Count != cols.Count) throw new TsqlEx(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
                    var lc = cols; cols = lc.Select((c, i) => new Col(c.Name, T.Max(c.T, c2[i].T))).ToList();
                    var op = b.BinaryQueryExpressionType switch
                    {
                        BinaryQueryExpressionType.Union => b.All ? " UNION ALL " : " UNION ", BinaryQueryExpressionType.Except => " EXCEPT ", _ => " INTERSECT "
                    };
                    return l + op + r + Order(b.OrderByClause, null, cols);
                }
        }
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
        var sb = new StringBuilder("SELECT ");
        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
        sb.Append(string.Join(", ", items.Select((x, i) => x + " AS " + Q(pos || cs[i].Name == "" ? "c" + i : cs[i].Name))));
        sb.Append(from);
        if (qs.WhereClause != null) sb.Append(" WHERE " + B(qs.WhereClause.SearchCondition, sc));
        if (qs.GroupByClause != null)
            sb.Append(" GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? E(eg.Expression, sc, out _) : throw new TsqlEx(40000, "Unsupported GROUP BY"))));
        if (qs.HavingClause != null) sb.Append(" HAVING " + B(qs.HavingClause.SearchCondition, sc));
        sb.Append(Order(qs.OrderByClause, sc, cols));
        if (qs.TopRowFilter != null) sb.Append(" LIMIT " + E(qs.TopRowFilter.Expression, sc, out _));
        return sb.ToString();
    }

    // ORDER BY: a name of a result column (alias first, as SQL Server does) or a number means that column.
    string Order(OrderByClause ob, Scope sc, List<Col> cols)
    {
        if (ob == null) return "";
        return " ORDER BY " + string.Join(", ", ob.OrderByElements.Select(o =>
        {
            string x; T t; int i;
            if (o.Expression is ColumnReferenceExpression c && c.MultiPartIdentifier.Count == 1 &&
                (i = cols.FindIndex(k => k.Name.Equals(c.MultiPartIdentifier.Identifiers[0].Value, OI))) >= 0) { x = (i + 1).ToString(); t = cols[i].T; }
            else if (o.Expression is IntegerLiteral il) { x = il.Value; t = cols[int.Parse(il.Value) - 1].T; }
            else if (sc == null) throw new TsqlEx(104, "ORDER BY items must appear in the select list if the statement contains a UNION, INTERSECT or EXCEPT operator.");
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
                    if (d.Columns.Count > 0) { cols = cols.Select((c, i) => new Col(d.Columns[i].Value, c.T)).ToList(); sql = Query(d.QueryExpression, sc.Up, out _, true); sql = "SELECT " + string.Join(", ", cols.Select((c, i) => Q("c" + i) + " AS " + Q(c.Name))) + " FROM (" + sql + ")"; }
                    sc.Srcs.Add(new Src { Alias = alias, Obj = alias, Sql = Q(alias), Cols = cols });
                    return "(" + sql + ") AS " + Q(alias);
                }
            case SchemaObjectFunctionTableReference fr:
                {
                    var name = fr.SchemaObject.BaseIdentifier.Value; var alias = fr.Alias?.Value ?? name;
                    if (!s.Db.Funcs.TryGetValue(name, out var fnb) || fnb is not FunctionStatementBody fn || fn.ReturnType is ScalarFunctionReturnType)
                        throw new TsqlEx(208, $"Invalid object name '{name}'.");
                    string sql; List<Col> cols;
                    if (fn.ReturnType is SelectFunctionReturnType sel)
                    {
                        var sub = new Frame { Subst = new(StringComparer.OrdinalIgnoreCase) };
                        for (int i = 0; i < fn.Parameters.Count; i++)
                        {
                            var pt = T.From(fn.Parameters[i].DataType);
                            var a = i < fr.Parameters.Count && fr.Parameters[i] is not DefaultLiteral ? Cv(E(fr.Parameters[i], sc, out var at), at, pt)
                                : fn.Parameters[i].Value != null ? E(fn.Parameters[i].Value, null, out _) : "NULL";
                            sub.Subst[fn.Parameters[i].VariableName.Value] = ("(" + a + ")", pt);
                        }
                        sql = "(" + new Tr(s, sub, Ps).Query(sel.SelectStatement.QueryExpression, null, out cols) + ")";
                    }
                    else
                    {
                        var tab = s.CallTvf(fn, fr.Parameters.Select(p => (s.Eval(p, f, out var pt), pt)).ToList(), f);
                        sql = tab.Sql; cols = tab.Cols;
                    }
                    sc.Srcs.Add(new Src { Alias = alias, Obj = name, Sql = Q(alias), Cols = cols });
                    return sql + " AS " + Q(alias);
                }
            case QualifiedJoin j:
                {
                    var a = From(j.FirstTableReference, sc); var b = From(j.SecondTableReference, sc);
                    var kind = j.QualifiedJoinType switch { QualifiedJoinType.LeftOuter => "LEFT", QualifiedJoinType.RightOuter => "RIGHT", QualifiedJoinType.FullOuter => "FULL", _ => "INNER" };
                    return $"{a} {kind} JOIN {b} ON {B(j.SearchCondition, sc)}";
                }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return From(u.FirstTableReference, sc) + " CROSS JOIN " + From(u.SecondTableReference, sc);
            case JoinParenthesisTableReference jp: return "(" + From(jp.Join, sc) + ")";
        }
        throw new TsqlEx(40000, "The SQL Server stand-in does not support the FROM item " + r.GetType().Name + ".");
    }
}
