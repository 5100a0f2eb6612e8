// Stand-in for SQL Server, used to run DetectorThinClient on this machine; it is not a rebuild of SQL Server.
// A small TDS endpoint on 127.0.0.1 for the program's own System.Data.SqlClient that hands each statement to
// SQLite (one file DIR/<Catalog>.db per catalog), rewriting only the T-SQL that SQLite lacks.
//   serve: dotnet SqlServer.dll --data DIR --user U --password P [--port N]
//   load:  dotnet SqlServer.dll --data DIR --load CATALOG FILE [FILE ...]
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        string data = null, user = null, pass = null, load = null;
        int port = 1433;
        var files = new List<string>();
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--data": data = args[++i]; break;
                    case "--user": user = args[++i]; break;
                    case "--password": pass = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--load":
                        load = args[++i];
                        while (i + 1 < args.Length && !args[i + 1].StartsWith("--")) files.Add(args[++i]);
                        break;
                    default: return Usage("unknown argument " + args[i]);
                }
            }
        }
        catch (Exception) { return Usage("bad arguments"); }
        if (data == null) return Usage("--data DIR is required");
        if (load != null) return files.Count == 0 ? Usage("--load needs CATALOG and at least one FILE") : Load(data, load, files);
        if (user == null || pass == null) return Usage("--user and --password are required");
        return Serve(data, user, pass, port);
    }

    static int Usage(string why)
    {
        Console.Error.WriteLine(why);
        Console.Error.WriteLine("usage: SqlServer --data DIR --user U --password P [--port N]");
        Console.Error.WriteLine("       SqlServer --data DIR --load CATALOG FILE [FILE ...]");
        return 2;
    }

    static int Serve(string dir, string user, string pass, int port)
    {
        if (!Directory.Exists(dir)) { Console.Error.WriteLine($"data folder {dir} does not exist"); return 1; }
        // Listens only on the loopback address, while SQL Server can also take connections from
        // other machines.
        var listener = new TcpListener(IPAddress.Loopback, port);
        try { listener.Start(); }
        catch (SocketException e) { Console.Error.WriteLine($"cannot listen on 127.0.0.1:{port}: {e.Message}"); return 1; }
        Action<PosixSignalContext> stop = c => { c.Cancel = true; listener.Stop(); };
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, stop);
        using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, stop);
        Console.WriteLine($"listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
        Console.Out.Flush();
        while (true)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException) { break; }
            client.NoDelay = true;
            var session = new Session(client, dir, user, pass);
            new Thread(session.Run) { IsBackground = true }.Start();
        }
        return 0;
    }

    // Runs T-SQL scripts (batches separated by lines holding only GO) into DIR/CATALOG.db, in one transaction.
    static int Load(string dir, string catalog, List<string> files)
    {
        Directory.CreateDirectory(dir);
        string path = Engine.FindCatalog(dir, catalog) ?? Path.Combine(dir, catalog + ".db");
        bool created = !File.Exists(path);
        string failure = null;
        try
        {
            using var eng = new Engine(dir, path, create: true);
            failure = eng.TryExecute("BEGIN", null, new List<Result>())?.Message;
            foreach (var file in files)
            {
                if (failure != null) break;
                var batches = Regex.Split(File.ReadAllText(file), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                for (int n = 0; n < batches.Length && failure == null; n++)
                {
                    var err = eng.TryExecute(batches[n], null, new List<Result>());
                    if (err != null) failure = $"{file}: batch {n + 1}: error {err.Number}: {err.Message}";
                }
            }
            if (failure == null) failure = eng.TryExecute("COMMIT", null, new List<Result>())?.Message;
        }
        catch (Exception e) { failure = e.Message; }
        if (failure == null) return 0;
        Console.Error.WriteLine(failure);
        if (created) { Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools(); File.Delete(path); }
        return 1;
    }
}
