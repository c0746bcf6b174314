// Stand-in for Microsoft SQL Server (for the ZalreNor accounting program's tests and runs): SQL types and value conversions.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

// Kinds in SQL Server's data type precedence order (a higher kind wins in mixed expressions).
public enum K { Null, Str, Bit, SmallInt, Int, BigInt, Money, Decimal, Float, Date, DateTime, Table }

public sealed class T
{
    public K K; public int Len; public byte P, S; public string TypeName;
    public T(K k, int len = 4000, byte p = 18, byte s = 0) { K = k; Len = len; P = p; S = s; }
    public static readonly T Null = new(K.Null), Str = new(K.Str), Bit = new(K.Bit), Int = new(K.Int), BigInt = new(K.BigInt),
        Money = new(K.Money, 8, 19, 4), Float = new(K.Float), Date = new(K.Date), DateTime = new(K.DateTime), SmallInt = new(K.SmallInt);
    public bool IsNum => K >= K.Bit && K <= K.Float;
    public bool IsInt => K >= K.Bit && K <= K.BigInt;
    public bool IsDate => K == K.Date || K == K.DateTime;
    public bool IsStr => K == K.Str;
    public static T Max(T a, T b) => a.IsStr && b.IsStr ? new T(K.Str, a.Len < 0 || b.Len < 0 ? -1 : Math.Max(a.Len, b.Len)) : a.K >= b.K ? a : b;
    /// <summary>
    /// Money and decimal are kept as SQLite REAL, a binary double, unlike SQL Server, where both
    /// are exact fixed-point; the stub rounds them on conversion instead.
    /// </summary>
    public string SqliteType => IsStr ? "TEXT COLLATE NOCASE" : K is K.Money or K.Decimal or K.Float ? "REAL" : IsDate ? "TEXT" : "INTEGER";
    public string Code => $"{(int)K}:{Len}:{P}:{S}";
    static readonly Dictionary<string, T> codes = new();
    public static T FromCode(string c)
    {
        lock (codes)
        {
            if (codes.TryGetValue(c, out var t)) return t;
            var p = c.Split(':');
            return codes[c] = new T((K)int.Parse(p[0]), int.Parse(p[1]), byte.Parse(p[2]), byte.Parse(p[3]));
        }
    }
    public string Name => K switch
    {
        K.Bit => "bit", K.SmallInt => "smallint", K.Int => "int", K.BigInt => "bigint", _ => "sql_variant"
    };

    // Type of a declared data type; table types come back with K.Table and TypeName set.
    public static T From(DataTypeReference d, bool forCast = false)
    {
        if (d is SqlDataTypeReference s)
        {
            int A(int i, int def) => s.Parameters.Count > i ? (s.Parameters[i] is MaxLiteral ? -1 : int.Parse(s.Parameters[i].Value)) : def;
            // Only int, smallint, bit, money, date, datetime and varchar are mapped here; other
            // built-in types such as bigint, decimal or nvarchar fall through to a table type,
            // unlike SQL Server.
            switch (s.SqlDataTypeOption)
            {
                case SqlDataTypeOption.Int: return Int;
                case SqlDataTypeOption.SmallInt: return SmallInt;
                case SqlDataTypeOption.Bit: return Bit;
                case SqlDataTypeOption.Money: return Money;
                case SqlDataTypeOption.Date: return Date;
                case SqlDataTypeOption.DateTime: return DateTime;
                case SqlDataTypeOption.VarChar:
                    return new T(K.Str, A(0, forCast ? 30 : 1));
            }
        }
        return new T(K.Table) { TypeName = d.Name.BaseIdentifier.Value };
    }

    // ---- conversions between stored values (long, double, string, null) ----
    static readonly CultureInfo IC = CultureInfo.InvariantCulture;
    public static T Of(object v) => v switch { long => BigInt, double => Float, _ => v == null ? Null : Str };

    public static object Conv(object v, T from, T to)
    {
        if (v == null || v is DBNull) return null;
        switch (to.K)
        {
            case K.Str:
                {
                    string s = v switch
                    {
                        long l => l.ToString(IC),
                        _ => (string)v
                    };
                    return to.Len > 0 && s.Length > to.Len ? s[..to.Len] : s;
                }
            case K.Bit:
                return ToLong(v, to) != 0 ? 1L : 0L;
            case K.SmallInt: case K.Int: case K.BigInt:
                return ToLong(v, to);
            case K.Money: case K.Decimal: case K.Float:
                {
                    double d;
                    if (v is long l) d = l;
                    else d = (double)v;
                    return to.K == K.Money ? Math.Round(d, 4) : to.K == K.Decimal ? Math.Round(d, to.S) : d;
                }
            case K.Date: case K.DateTime:
                {
                    if (!TryDate((string)v, out var d)) throw new TsqlEx(241, "Conversion failed when converting date and/or time from character string.");
                    return Fmt(to.K == K.Date ? d.Date : d);
                }
        }
        return v;
    }

    static long ToLong(object v, T to)
    {
        if (v is long l) return l;
        var s = v.ToString().Trim();
        if (s == "") return 0;
        if (long.TryParse(s, NumberStyles.AllowLeadingSign, IC, out l)) return l;
        throw new TsqlEx(245, $"Conversion failed when converting the varchar value '{v}' to data type {to.Name}.");
    }

    public static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", IC);
    /// <summary>
    /// Only these layouts parse, so strings that SQL Server accepts, such as ISO 8601 with a T or a
    /// month name, fail with error 241 here.
    /// </summary>
    static readonly string[] fmts = { "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-d", "yyyyMMdd" };
    public static bool TryDate(string s, out DateTime d)
    {
        return System.DateTime.TryParseExact(s, fmts, IC, DateTimeStyles.AllowWhiteSpaces, out d);
    }
    public static DateTime ToDt(object v) => System.DateTime.ParseExact((string)Conv(v, Of(v), DateTime), "yyyy-MM-dd HH:mm:ss.fff", IC);

    // Stored value -> the CLR value the client gets for this type.
    public static object Clr(object v, T t)
    {
        v = Conv(v, Of(v), t.IsStr ? new T(K.Str, -1) : t);
        if (v == null) return null;
        return t.K switch
        {
            K.Bit => (long)v != 0,
            K.SmallInt => (object)(short)(long)v,
            K.Int => (int)(long)v,
            K.Money => Math.Round((decimal)(double)v, 4),
            K.Decimal => Math.Round((decimal)(double)v, t.S),
            K.Date or K.DateTime => System.DateTime.ParseExact((string)v, "yyyy-MM-dd HH:mm:ss.fff", IC),
            _ => v is string ? v : Convert.ToString(v, IC)
        };
    }

    // ---- date parts ----
    public static string Part(string p) => p.ToLowerInvariant() switch
    {
        "month" or "mm" or "m" => "m", "day" or "dd" or "d" => "d",
        _ => throw new TsqlEx(155, $"'{p}' is not a recognized datepart option.")
    };
    /// <summary>
    /// Part, above, lets only month and day through, so year, week, hour and the other dateparts
    /// that SQL Server accepts give error 155 here.
    /// </summary>
    public static DateTime DateAdd(string p, long n, DateTime d) => p switch
    {
        "m" => d.AddMonths((int)n), _ => d.AddDays(n)
    };
    public static long DateDiff(string p, DateTime a, DateTime b) => p switch
    {
        "m" => (b.Year - a.Year) * 12 + b.Month - a.Month, _ => (b.Date - a.Date).Days
    };
    public static long DatePart(string p, DateTime d) => p switch
    {
        "y" => d.Year, "m" => d.Month, _ => d.Day
    };
    public static bool IsNumeric(object v)
    {
        if (v == null) return false;
        if (v is long || v is double) return true;
        var s = v.ToString().Trim();
        return s.Length > 0 && (s != "." && s != "+" && s != "-") && double.TryParse(s.Replace("$", ""), NumberStyles.Float | NumberStyles.AllowThousands, IC, out _);
    }
}

public class TsqlEx : Exception
{
    public int Number, Class, State; public string Proc; public int Line;
    public TsqlEx(int number, string msg, int cls = 16, int state = 1) : base(msg) { Number = number; Class = cls; State = state; }
}
