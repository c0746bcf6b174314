// Stand-in for Microsoft SQL Server (for the ZalreNor accounting program's tests and runs): command line and listener.
// dotnet SqlServer.dll --port 14330 --data <folder> --login <user>:<password> [--db <Name>=<script.sql>[;<script2.sql>]]...
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        int port = 14330; string data = "data"; var dbs = new List<string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                // Only this one user and password are kept, in static fields that all connections
                // share; SQL Server keeps any number of logins.
                case "--login": { var p = args[i + 1].Split(':', 2); Conn.User = p[0]; Conn.Password = p.Length > 1 ? p[1] : ""; break; }
                case "--db": dbs.Add(args[i + 1]); break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        if (Conn.User == null) { Console.Error.WriteLine("--login <user>:<password> is required"); return 2; }
        Directory.CreateDirectory(data);
        Db.Dir = Path.GetFullPath(data);
        Db.Create("master");
        foreach (var spec in dbs)
        {
            var (name, scripts) = (spec.Split('=', 2)[0], spec.Split('=', 2).ElementAtOrDefault(1) ?? "");
            if (Db.FileOf(name) != null) continue;
            var db = Db.Create(name); bool failed = false;
            var o = new Out { OnError = e => { failed = true; Console.Error.WriteLine($"{name}: error {e.Number} line {e.Line}: {e.Message}"); } };
            var s = new Session(db, o);
            foreach (var file in scripts.Split(';', StringSplitOptions.RemoveEmptyEntries))
                foreach (var batch in Regex.Split(File.ReadAllText(file), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (batch.Trim().Length > 0 && !failed) { s.Batch(batch); o.Ms.SetLength(0); }
            s.Close();
            if (failed)
            {
                Db.Forget(name);
                foreach (var f in Directory.GetFiles(Db.Dir, db.Name + ".db*")) File.Delete(f);
                Console.Error.WriteLine($"could not create database {name}");
                return 1;
            }
        }
        // Listens only on the loopback address, where SQL Server can accept connections on any
        // configured network address.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on " + port);
        Console.Out.Flush();
        while (true)
        {
            var c = listener.AcceptTcpClient();
            c.NoDelay = true;
            new Thread(() => new Conn(c).Run()) { IsBackground = true }.Start();
        }
    }
}
