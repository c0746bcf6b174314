// Stand-in for Microsoft SQL Server (for the ZalreNor accounting program's tests and runs): the TDS 7.4 protocol.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// Response tokens, collected and then sent as TDS packets.
public class Out
{
    public MemoryStream Ms = new(); public bool ErrSent; public Action<TsqlEx> OnError;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    void B(int b) => Ms.WriteByte((byte)b);
    void U16(int v) { B(v); B(v >> 8); }
    void I32(int v) => Ms.Write(BitConverter.GetBytes(v));
    void I64(long v) => Ms.Write(BitConverter.GetBytes(v));
    void BStr(string s) { s ??= ""; B(s.Length); Ms.Write(Encoding.Unicode.GetBytes(s)); }

    public void Env(byte type, string nv, string ov)
    {
        B(0xE3); U16(3 + 2 * (nv.Length + ov.Length)); B(type); BStr(nv); BStr(ov);
    }
    public void EnvBytes(byte type, byte[] nv, byte[] ov)
    {
        B(0xE3); U16(3 + nv.Length + ov.Length); B(type); B(nv.Length); Ms.Write(nv); B(ov.Length); Ms.Write(ov);
    }
    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        B(0xAD); U16(10 + 2 * prog.Length); B(1); Ms.Write(new byte[] { 0x74, 0, 0, 4 }); BStr(prog); Ms.Write(new byte[] { 16, 0, 0x07, 0xD0 });
    }
    public void Done(byte tok, int status, long count, int cmd = 0xC1) { B(tok); U16(status); U16(cmd); I64(count); }

    public void Error(TsqlEx e, bool info = false)
    {
        if (!info) { ErrSent = true; OnError?.Invoke(e); }
        var msg = e.Message.Length > 4000 ? e.Message[..4000] : e.Message; var proc = e.Proc ?? "";
        B(info ? 0xAB : 0xAA); U16(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * 9 + 1 + 2 * proc.Length + 4);
        I32(e.Number); B(e.State); B(info ? Math.Min(e.Class, 10) : e.Class);
        U16(msg.Length); Ms.Write(Encoding.Unicode.GetBytes(msg)); BStr("localhost"); BStr(proc); I32(e.Line);
    }

    public void Meta(List<Col> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            I32(0); U16(0x09);
            var t = c.T;
            switch (t.K)
            {
                // Every text column is described with the same length of 8000 bytes, whatever its
                // declared length, where SQL Server reports each column's own length.
                case K.Str: B(0xE7); U16(8000); Ms.Write(Collation); break;
                case K.Bit: B(0x68); B(1); break;
                case K.SmallInt: B(0x26); B(2); break;
                case K.Money: B(0x6E); B(8); break;
                case K.Decimal: B(0x6A); B(17); B(Math.Max((int)t.P, Math.Max(1, (int)t.S))); B(t.S); break;
                case K.Date: B(0x28); break;
                case K.DateTime: B(0x6F); B(8); break;
                // Any other kind falls back to a 4-byte integer column here, where SQL Server
                // describes each column in its own type.
                default: B(0x26); B(4); break;
            }
            BStr(c.Name);
        }
    }

    public void Row(object[] vals, List<Col> cols)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            var v = vals[i]; var t = cols[i].T;
            if (t.K == K.Str)
            {
                // Text longer than 8000 bytes is cut to that many bytes below; SQL Server returns
                // the whole value.
                var bytes = v == null ? null : Encoding.Unicode.GetBytes((string)v);
                if (bytes == null) U16(0xFFFF);
                else { if (bytes.Length > 8000) bytes = bytes[..8000]; U16(bytes.Length); Ms.Write(bytes); }
                continue;
            }
            if (v == null) { B(0); continue; }
            switch (t.K)
            {
                case K.Bit: B(1); B((bool)v ? 1 : 0); break;
                case K.SmallInt: B(2); U16((short)v); break;
                case K.Money: { B(8); long x = (long)decimal.Round((decimal)v * 10000); I32((int)(x >> 32)); I32((int)x); break; }
                case K.Decimal:
                    {
                        var d = (decimal)v; B(17); B(d >= 0 ? 1 : 0);
                        var m = BigInteger.Abs(new BigInteger(decimal.Round(Math.Abs(d) * (decimal)Math.Pow(10, t.S))));
                        var bytes = m.ToByteArray(); var o = new byte[16]; Array.Copy(bytes, o, Math.Min(16, bytes.Length)); Ms.Write(o);
                        break;
                    }
                case K.Date: { int days = (((DateTime)v).Date - DateTime.MinValue).Days; B(3); B(days); B(days >> 8); B(days >> 16); break; }
                case K.DateTime:
                    {
                        var d = (DateTime)v; B(8); I32((d.Date - new DateTime(1900, 1, 1)).Days);
                        I32((int)Math.Round(d.TimeOfDay.Ticks / (double)TimeSpan.TicksPerSecond * 300)); break;
                    }
                default: B(4); I32(Convert.ToInt32(v)); break;
            }
        }
    }
}

// Reads request payloads.
class Rd
{
    public byte[] D; public int P;
    public Rd(byte[] d, int p) { D = d; P = p; }
    public int U8() => D[P++];
    public int U16() { P += 2; return D[P - 2] | D[P - 1] << 8; }
    public int I32() { P += 4; return BitConverter.ToInt32(D, P - 4); }
    public long I64() { P += 8; return BitConverter.ToInt64(D, P - 8); }
    public byte[] Bytes(int n) { P += n; return D[(P - n)..P]; }
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BStr() => Str(U8());

    // TYPE_INFO: type, length, precision, scale.
    public (int type, int len, int p, int s) TypeInfo()
    {
        int t = U8();
        switch (t)
        {
            case 0x26: case 0x6F: return (t, U8(), 0, 0);
            case 0x6C: return (t, U8(), U8(), U8());
            case 0x28: return (t, 3, 0, 0);
            case 0xE7: case 0xA7: { var l = U16(); P += 5; return (t, l, 0, 0); }
        }
        // Only the parameter types handled above are read; any other fails with error 8016, where
        // SQL Server accepts parameters of all its types.
        throw new TsqlEx(8016, $"The stand-in does not support parameter data type 0x{t:X2}.");
    }

    // A value of the given TYPE_INFO, as a stored value and its SQL type.
    public (object v, T t) Value((int type, int len, int p, int s) ti)
    {
        int type = ti.type; byte[] b;
        if (type is 0xE7 or 0xA7)
        {
            if (ti.len == 0xFFFF)
            {
                long total = I64(); if (total == -1) b = null;
                else { var ms = new MemoryStream(); for (int n; (n = I32()) != 0;) ms.Write(Bytes(n)); b = ms.ToArray(); }
            }
            else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
            var st = new T(K.Str, ti.len == 0xFFFF ? -1 : type is 0xE7 ? ti.len / 2 : ti.len);
            if (b == null) return (null, st);
            return (type is 0xE7 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b), st);
        }
        int sz = U8();
        var t = type switch
        {
            0x26 => T.Int, 0x28 => T.Date, 0x6C => new T(K.Decimal, 17, (byte)ti.p, (byte)ti.s), _ => T.DateTime
        };
        if (sz == 0) return (null, t);
        b = Bytes(sz);
        switch (type)
        {
            case 0x26: return ((long)BitConverter.ToInt32(b), t);
            case 0x6C:
                {
                    var m = new BigInteger(b[1..], true);
                    // The decimal comes back as a double, so digits beyond a double's precision
                    // are lost, where SQL Server keeps the exact value.
                    return ((double)((decimal)m / (decimal)Math.Pow(10, ti.s)) * (b[0] == 0 ? -1 : 1), t);
                }
            case 0x28: return (T.Fmt(DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16)), t);
            default: // datetime
                {
                    var d = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                    return (T.Fmt(d), t);
                }
        }
    }

    // A table-valued parameter: its column types and rows.
    public Arg Tvp()
    {
        BStr(); BStr(); BStr(); var a = new Arg { TvpTypes = new(), TvpRows = new() };
        int n = U16(); var tis = new List<(int, int, int, int)>();
        for (int i = 0; i < n; i++) { I32(); U16(); var ti = TypeInfo(); BStr(); tis.Add(ti); }
        U8(); // no optional metadata
        // Columns of a table-valued parameter are typed as int or otherwise as text, where SQL
        // Server keeps each column's declared type.
        a.TvpTypes = tis.Select(ti => Value0(ti)).ToList();
        while (U8() == 1)
        {
            var row = new object[tis.Count];
            for (int i = 0; i < tis.Count; i++) row[i] = Value(tis[i]).v;
            a.TvpRows.Add(row);
        }
        return a;
    }

    // The SQL type of a TYPE_INFO, without reading a value.
    static T Value0((int type, int len, int p, int s) ti) => ti.type switch
    {
        0x26 => T.Int, _ => T.Str
    };
}

// One client connection.
public class Conn
{
    readonly TcpClient client; readonly NetworkStream ns; int pktSize = 4096; Session s; readonly Out o = new(); byte pktId;
    public static string User, Password;
    public Conn(TcpClient c) { client = c; ns = c.GetStream(); }

    byte[] ReadExact(int n)
    {
        var b = new byte[n];
        for (int r = 0, k; r < n; r += k) if ((k = ns.Read(b, r, n - r)) == 0) return null;
        return b;
    }

    (int type, byte[] data, int status) ReadMsg()
    {
        var ms = new MemoryStream(); int type = -1, st = 0;
        while (true)
        {
            var h = ReadExact(8); if (h == null) return (-1, null, 0);
            if (type < 0) { type = h[0]; st = h[1]; }
            int len = h[2] << 8 | h[3];
            var body = ReadExact(len - 8); if (body == null) return (-1, null, 0);
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, ms.ToArray(), st);
        }
    }

    void Flush()
    {
        var d = o.Ms.ToArray(); int max = pktSize - 8, pos = 0;
        do
        {
            int n = Math.Min(max, d.Length - pos); bool last = pos + n >= d.Length;
            ns.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, pktId++, 0 });
            ns.Write(d, pos, n); pos += n;
        } while (pos < d.Length);
        o.Ms.SetLength(0); o.ErrSent = false;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, data, status) = ReadMsg();
                if (data == null) break;
                if ((status & 0x08) != 0) s?.Reset();
                switch (type)
                {
                    case 18: Prelogin(); break;
                    case 16: if (!Login(data)) { Flush(); return; } break;
                    case 1: s.Batch(Encoding.Unicode.GetString(data, BitConverter.ToInt32(data, 0), data.Length - BitConverter.ToInt32(data, 0))); break;
                    case 3: Rpc(data); break;
                    // SQL Server serves more request types, such as attention and transaction
                    // manager requests; here any other type gets only an error and a done token.
                    default: o.Error(new TsqlEx(40000, "Unsupported request type " + type, 20)); o.Done(0xFD, 2, 0); break;
                }
                Flush();
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { s?.Close(); client.Close(); }
    }

    void Prelogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off)
        var opts = new (int tok, byte[] data)[] { (0, new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (tok, data) in opts) { o.Ms.Write(new byte[] { (byte)tok, (byte)(off >> 8), (byte)off, 0, (byte)data.Length }); off += data.Length; }
        o.Ms.WriteByte(0xFF);
        foreach (var (_, data) in opts) o.Ms.Write(data);
    }

    bool Login(byte[] d)
    {
        string Str(int at) { int off = d[at] | d[at + 1] << 8, len = d[at + 2] | d[at + 3] << 8; return Encoding.Unicode.GetString(d, off, len * 2); }
        int size = BitConverter.ToInt32(d, 8);
        pktSize = size < 512 ? 4096 : Math.Min(size, 32767);
        var user = Str(40);
        int po = d[44] | d[45] << 8, pl = d[46] | d[47] << 8;
        var pb = new byte[pl * 2];
        for (int i = 0; i < pb.Length; i++) { int b = d[po + i] ^ 0xA5; pb[i] = (byte)(b << 4 & 0xF0 | b >> 4); }
        var pwd = Encoding.Unicode.GetString(pb);
        var dbn = Str(68); if (dbn == "") dbn = "master";
        if (user != User || pwd != Password) return Refuse(18456, $"Login failed for user '{user}'.", 14);
        var db = Db.Get(dbn);
        if (db == null) return Refuse(4060, $"Cannot open database \"{dbn}\" requested by the login. The login failed.", 11);
        s = new Session(db, o);
        o.Env(1, db.Name, "master");
        o.Error(new TsqlEx(5701, $"Changed database context to '{db.Name}'.", 0, 2), true);
        o.EnvBytes(7, new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[0]);
        o.Env(2, "us_english", "");
        o.Env(4, pktSize.ToString(), size.ToString());
        o.LoginAck();
        o.Done(0xFD, 0, 0);
        return true;
    }

    bool Refuse(int num, string msg, int cls)
    {
        o.Error(new TsqlEx(num, msg, cls)); o.Done(0xFD, 2, 0);
        return false;
    }

    void Rpc(byte[] d)
    {
        var r = new Rd(d, BitConverter.ToInt32(d, 0));
        while (r.P < d.Length)
        {
            int nl = r.U16(); string proc;
            // Only procedure number 10 gets a name, sp_executesql; SQL Server also runs its other
            // numbered procedures, which here become "sp_id" followed by the number.
            if (nl == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : "sp_id" + id; }
            else proc = r.Str(nl);
            r.U16();
            var args = new List<Arg>();
            TsqlEx bad = null;
            try
            {
                while (r.P < d.Length && d[r.P] != 0x80 && d[r.P] != 0xFF)
                {
                    var name = r.BStr(); r.U8();
                    if (d[r.P] == 0xF3) { r.P++; var a = r.Tvp(); a.Name = name; args.Add(a); }
                    else { var (v, t) = r.Value(r.TypeInfo()); args.Add(new Arg { Name = name == "" ? null : name, Val = v, T = t }); }
                }
            }
            catch (TsqlEx e) { bad = e; r.P = d.Length; }
            bool last = r.P >= d.Length - 1;
            if (bad != null) { o.Error(bad); o.Done(0xFE, 2, 0); return; }
            s.Rpc(proc, args, last);
            if (r.P < d.Length) r.P++;
        }
    }
}
