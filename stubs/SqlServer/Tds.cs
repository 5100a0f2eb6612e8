// Stand-in for SQL Server, used to run DetectorThinClient on this machine; it is not a rebuild of SQL Server.
// Session: the part of TDS 7.4 that the client's System.Data.SqlClient uses (see shared/TDS-NOTES.md): PRELOGIN
// without encryption, LOGIN7, SQL batches, RPC sp_executesql, attention; results as COLMETADATA/ROW/DONE.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

sealed class Session
{
    enum Ty { Int4, Int8, Float, Date, Bit, Text, Plp }
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch = new(1900, 1, 1);
    static readonly Regex IsoDate = new(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}(\.\d{1,7})?$");

    readonly TcpClient client;
    readonly Stream net;
    readonly string dir, user, password;
    Engine engine;
    int packetSize = 4096;
    byte packetId;

    public Session(TcpClient c, string dataDir, string u, string p) { client = c; net = c.GetStream(); dir = dataDir; user = u; password = p; }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, p) = ReadMessage();
                if (p == null) return;
                // On a reset only an open transaction is rolled back; SQL Server's reset also
                // clears session state such as temporary tables and SET options.
                if ((status & 0x18) != 0) engine?.Rollback();      // reset bit on a pooled connection's reuse
                switch (type)
                {
                    // The prelogin reply always refuses encryption, so the connection never uses
                    // TLS, whereas SQL Server can offer or require it.
                    case 0x12: Send(PreloginReply()); break;
                    case 0x10: if (!Login(p)) return; break;
                    case 0x01 when engine != null: Batch(p); break;
                    case 0x03 when engine != null: Rpc(p); break;
                    case 0x06: Send(Tokens(w => Done(w, 0xFD, 0x20, 0, 0))); break;
                    default:
                        if (engine == null) return;
                        Send(Tokens(w => { Error(w, new TdsError(50000, $"Request type 0x{type:X2} is not supported by this stand-in.")); Done(w, 0xFD, 2, 0, 0); }));
                        break;
                }
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("session error: " + e); }
        finally { engine?.Dispose(); client.Dispose(); }
    }

    // ---- packets ----
    (byte, byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        var head = new byte[8];
        byte type = 0, first = 0; bool any = false;
        while (true)
        {
            if (!ReadFull(head)) return (0, 0, null);
            int len = BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(2));
            var part = new byte[Math.Max(0, len - 8)];
            if (!ReadFull(part)) return (0, 0, null);
            if (!any) { type = head[0]; first = head[1]; any = true; }
            body.Write(part);
            if ((head[1] & 1) != 0) return (type, first, body.ToArray());
        }
    }

    bool ReadFull(byte[] b)
    {
        for (int n = 0; n < b.Length;)
        {
            int r = net.Read(b, n, b.Length - n);
            if (r <= 0) return false;
            n += r;
        }
        return true;
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = 0x04; pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)(n + 8));
            pkt[5] = 0x35; pkt[6] = ++packetId;
            Array.Copy(data, off, pkt, 8, n);
            net.Write(pkt);
            off += n;
        } while (off < data.Length);
        net.Flush();
    }

    static byte[] Tokens(Action<BinaryWriter> write)
    {
        var ms = new MemoryStream();
        using (var w = new BinaryWriter(ms, Encoding.Unicode, true)) write(w);
        return ms.ToArray();
    }

    // Requests and replies alternate, so data waiting during a statement is an attention packet (0x06).
    bool AttentionWaiting()
    {
        var b = new byte[1];
        return client.Available > 0 && client.Client.Receive(b, 0, 1, SocketFlags.Peek) == 1 && b[0] == 0x06;
    }

    // ---- login ----
    static byte[] PreloginReply() => new byte[]
    {
        0x00, 0x00, 0x0B, 0x00, 0x06,       // VERSION at 11, 6 bytes
        0x01, 0x00, 0x11, 0x00, 0x01,       // ENCRYPTION at 17, 1 byte
        0xFF,
        0x10, 0x00, 0x10, 0x00, 0x00, 0x00, // 16.0.4096.0
        0x02,                               // ENCRYPT_NOT_SUP: no TLS at all
    };

    bool Login(byte[] p)
    {
        ushort U16(int at) => BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
        string Field(int at) => Encoding.Unicode.GetString(p, U16(at), U16(at + 2) * 2);
        int size = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(8));
        string loginUser = Field(40), database = Field(68);
        var pw = new byte[U16(46) * 2];
        for (int i = 0; i < pw.Length; i++) { int b = p[U16(44) + i] ^ 0xA5; pw[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
        string loginPassword = Encoding.Unicode.GetString(pw);

        string path = null, catalog = database.Length == 0 ? "master" : database;
        TdsError[] fail = null;
        // Only the one user and password given at start are accepted, the user name compared
        // case-insensitively and the password exactly; there are no other logins or permissions.
        if (!string.Equals(loginUser, user, StringComparison.OrdinalIgnoreCase) || loginPassword != password)
            fail = new[] { new TdsError(18456, $"Login failed for user '{loginUser}'.", 14) };
        else if (database.Length > 0 && !database.Equals("master", StringComparison.OrdinalIgnoreCase)
                 && (path = Engine.FindCatalog(dir, database)) == null)
            fail = new[] { new TdsError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11),
                           new TdsError(18456, $"Login failed for user '{loginUser}'.", 14) };
        if (fail != null)
        {
            Send(Tokens(w => { foreach (var e in fail) Error(w, e); Done(w, 0xFD, 2, 0, 0); }));
            return false;
        }
        if (path != null) catalog = Path.GetFileNameWithoutExtension(path);
        try { engine = new Engine(dir, path) { Cancelled = AttentionWaiting }; }
        catch (Exception e)
        {
            Send(Tokens(w => { Error(w, new TdsError(4060, $"Cannot open database \"{database}\" requested by the login ({e.Message}). The login failed.", 11)); Done(w, 0xFD, 2, 0, 0); }));
            return false;
        }
        Send(Tokens(w =>
        {
            EnvChange(w, 1, Str(catalog), Str("master"));
            EnvChange(w, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
            var prog = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write((byte)prog.Length); w.Write(Encoding.Unicode.GetBytes(prog));
            w.Write(new byte[] { 16, 0, 0x10, 0x00 });
            EnvChange(w, 4, Str(size.ToString()), Str(packetSize.ToString()));
            Done(w, 0xFD, 0, 0, 0);
        }));
        packetSize = Math.Clamp(size, 512, 32767);
        return true;
    }

    static byte[] Str(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

    static void EnvChange(BinaryWriter w, byte type, byte[] now, byte[] old)
    {
        w.Write((byte)0xE3); w.Write((ushort)(1 + now.Length + old.Length)); w.Write(type); w.Write(now); w.Write(old);
    }

    // ---- requests ----
    static int SkipHeaders(byte[] p)
    {
        int total = p.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(p) : 0;
        return total >= 4 && total <= p.Length ? total : 0;
    }

    void Batch(byte[] p)
    {
        int at = SkipHeaders(p);
        var results = new List<Result>();
        var err = engine.TryExecute(Encoding.Unicode.GetString(p, at, p.Length - at), null, results);
        Send(Reply(results, err, false));
    }

    void Rpc(byte[] p)
    {
        int at = SkipHeaders(p);
        string proc = null;
        int nameLen = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
        if (nameLen == 0xFFFF) { if (BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2)) == 10) proc = "sp_executesql"; at += 4; }
        else { proc = Encoding.Unicode.GetString(p, at + 2, nameLen * 2); at += 2 + nameLen * 2; }
        at += 2;                                                        // option flags
        var values = new List<(string, object)>();
        TdsError err = null;
        try
        {
            while (at < p.Length && p[at] != 0x80 && p[at] != 0xFF)
            {
                string name = Encoding.Unicode.GetString(p, at + 1, p[at] * 2);
                at += 1 + p[at] * 2 + 1;                                // name, status flags
                values.Add((name, ReadValue(p, ref at)));
            }
        }
        catch (TdsError e) { err = e; }
        var results = new List<Result>();
        // Only sp_executesql is run; any other procedure name fails with 2812, where SQL Server
        // would run an existing procedure.
        if (err == null && !string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase))
            err = new TdsError(2812, $"Could not find stored procedure '{proc ?? "#" + nameLen}'.");
        if (err == null && (values.Count == 0 || values[0].Item2 is not string))
            err = new TdsError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
        if (err == null)
        {
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // Values after the statement and its parameter declarations are bound by name only;
            // the declared types are not checked, and output parameters are never sent back as SQL
            // Server would send them.
            foreach (var (n, v) in values.Skip(2)) args[n] = v;
            err = engine.TryExecute((string)values[0].Item2, args, results);
        }
        Send(Reply(results, err, true));
    }

    // One RPC parameter's TYPE_INFO and value, as a value SQLite can bind (null, long, double, string, byte[]).
    static object ReadValue(byte[] p, ref int at)
    {
        byte type = p[at++];
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:     // INTN BITN FLTN DATETIMN MONEYN GUID
                {
                    at++;
                    int len = p[at++];
                    var v = p.AsSpan(at, len); at += len;
                    if (len == 0) return null;
                    return type switch
                    {
                        0x26 or 0x68 => len switch { 1 => (long)v[0], 2 => (long)BinaryPrimitives.ReadInt16LittleEndian(v), 4 => BinaryPrimitives.ReadInt32LittleEndian(v), _ => BinaryPrimitives.ReadInt64LittleEndian(v) },
                        0x6D => len == 4 ? BinaryPrimitives.ReadSingleLittleEndian(v) : BinaryPrimitives.ReadDoubleLittleEndian(v),
                        0x6F => Rewriter.Canon(len == 4
                            ? Epoch.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(v)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(v[2..]))
                            : Epoch.AddDays(BinaryPrimitives.ReadInt32LittleEndian(v)).AddMilliseconds(Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(v[4..]) * 10 / 3.0))),
                        0x6E => (len == 4 ? BinaryPrimitives.ReadInt32LittleEndian(v) : ((long)BinaryPrimitives.ReadInt32LittleEndian(v) << 32 | BinaryPrimitives.ReadUInt32LittleEndian(v[4..]))) / 10000.0,
                        _ => new Guid(v).ToString(),
                    };
                }
            case 0x6A: case 0x6C:                                                  // DECIMALN NUMERICN
                {
                    int scale = p[at + 2]; at += 3;
                    int len = p[at++];
                    if (len == 0) return null;
                    var mag = new BigInteger(p.AsSpan(at + 1, len - 1), isUnsigned: true);
                    // DECIMAL and NUMERIC values become double, so digits beyond double precision
                    // are lost, while SQL Server keeps them exactly.
                    double d = (double)mag / Math.Pow(10, scale) * (p[at] == 0 ? -1 : 1);
                    at += len;
                    return d;
                }
            case 0x28: case 0x2A:                                                  // DATEN DATETIME2N
                {
                    int scale = type == 0x2A ? p[at++] : 0;
                    int len = p[at++];
                    if (len == 0) return null;
                    var v = p.AsSpan(at, len); at += len;
                    long time = 0;
                    for (int i = len - 4; i >= 0 && type == 0x2A; i--) time = time << 8 | v[i];
                    int days = v[len - 3] | v[len - 2] << 8 | v[len - 1] << 16;
                    return Rewriter.Canon(DateTime.MinValue.AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale)));
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:     // (N)(VAR)CHAR, VARBINARY, BINARY
            case 0x63: case 0x23: case 0x22:                                       // NTEXT TEXT IMAGE
                {
                    bool isLong = type is 0x63 or 0x23 or 0x22;
                    int max = isLong ? BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at)) : BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
                    at += isLong ? 4 : 2;
                    if (type is not (0xA5 or 0xAD or 0x22)) at += 5;              // collation
                    byte[] data;
                    if (!isLong && max == 0xFFFF)
                    {
                        ulong total = BinaryPrimitives.ReadUInt64LittleEndian(p.AsSpan(at)); at += 8;
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int n; (n = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at))) > 0; at += n) { at += 4; ms.Write(p, at, n); }
                        at += 4;
                        data = ms.ToArray();
                    }
                    else
                    {
                        int len = isLong ? BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at)) : BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
                        at += isLong ? 4 : 2;
                        if (len == -1 || (!isLong && len == 0xFFFF)) return null;
                        data = p.AsSpan(at, len).ToArray(); at += len;
                    }
                    if (type is 0xA5 or 0xAD or 0x22) return data;
                    string s = type is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                    // A text parameter that parses as a date is passed on in canonical datetime
                    // form rather than as the client sent it.
                    return Rewriter.TryDate(s, out var d) ? Rewriter.Canon(d) : s;
                }
            default:
                throw new TdsError(50000, $"Parameter type 0x{type:X2} is not supported by this stand-in.");
        }
    }

    // ---- replies ----
    static byte[] Reply(List<Result> results, TdsError err, bool rpc)
    {
        return Tokens(w =>
        {
            byte done = rpc ? (byte)0xFF : (byte)0xFD;                              // DONEINPROC inside sp_executesql
            for (int k = 0; k < results.Count; k++)
            {
                var r = results[k];
                ushort more = (ushort)(rpc || err != null || k < results.Count - 1 ? 1 : 0);
                if (r.Names != null)
                {
                    byte[] rows;
                    try { rows = Rows(r); }
                    catch (TdsError e) { err = e; break; }
                    w.Write(rows);
                    Done(w, done, (ushort)(more | 0x10), 0xC1, r.Rows.Count);
                }
                else if (r.Count >= 0) Done(w, done, (ushort)(more | 0x10), r.Verb switch { "insert" => 0xC3, "delete" => 0xC4, _ => 0xC5 }, r.Count);
                else Done(w, done, more, 0, 0);
            }
            if (err != null) Error(w, err);
            if (rpc)
            {
                w.Write((byte)0x79); w.Write(err == null ? 0 : 1);                // RETURNSTATUS
                Done(w, 0xFE, (ushort)(err == null ? 0 : 2), 0xE0, 0);
            }
            else if (err != null || results.Count == 0) Done(w, 0xFD, (ushort)(err == null ? 0 : 2), 0, 0);
        });
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort cmd, long count)
    {
        w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
    }

    static void Error(BinaryWriter w, TdsError e)
    {
        const string server = "127.0.0.1";
        string msg = e.Message.Length > 2000 ? e.Message[..2000] : e.Message;
        w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        w.Write(e.Number); w.Write((byte)1); w.Write(e.Class);
        w.Write((ushort)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
        w.Write((byte)server.Length); w.Write(Encoding.Unicode.GetBytes(server));
        w.Write((byte)0); w.Write(1);
    }

    // COLMETADATA and ROWs; a value that cannot be had as the column's type throws a conversion error first.
    static byte[] Rows(Result r)
    {
        int n = r.Names.Length;
        var types = new Ty[n];
        for (int c = 0; c < n; c++) types[c] = Pick(r.Decl[c], r.Rows, c);
        return Tokens(w =>
        {
            w.Write((byte)0x81); w.Write((ushort)n);
            for (int c = 0; c < n; c++)
            {
                // Every column is marked nullable, whatever its definition says.
                w.Write(0u); w.Write((ushort)0x0009);                              // user type, flags: nullable, updatable unknown
                switch (types[c])
                {
                    case Ty.Int4: w.Write((byte)0x26); w.Write((byte)4); break;
                    case Ty.Int8: w.Write((byte)0x26); w.Write((byte)8); break;
                    case Ty.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case Ty.Date: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case Ty.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)(types[c] == Ty.Plp ? 0xFFFF : 8000)); w.Write(Collation); break;
                }
                string name = r.Names[c];
                if (r.Decl[c] == null && Regex.IsMatch(name, @"^\d|[()+\-*/%'""|<>=,]")) name = "";   // unnamed expression
                if (name.Length > 128) name = name[..128];
                w.Write((byte)name.Length); w.Write(Encoding.Unicode.GetBytes(name));
            }
            foreach (var row in r.Rows)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < n; c++) Value(w, types[c], row[c]);
            }
        });
    }

    static Ty Pick(string decl, List<object[]> rows, int c)
    {
        var vals = rows.Select(r => r[c]).Where(v => v != null).ToList();
        bool fitsInt = vals.All(v => v is not long l || (l >= int.MinValue && l <= int.MaxValue));
        Ty text = vals.Any(v => v is string s && s.Length > 4000) ? Ty.Plp : Ty.Text;
        string d = (decl ?? "").ToLowerInvariant();
        int paren = d.IndexOf('(');
        int.TryParse(paren < 0 ? "" : Regex.Match(d[paren..], @"\d+").Value, out int len);
        switch ((paren < 0 ? d : d[..paren]).Trim())
        {
            case "int": case "integer": case "smallint": case "tinyint": return fitsInt ? Ty.Int4 : Ty.Int8;
            case "bigint": return Ty.Int8;
            // Decimal, numeric and money columns are sent as float, and every date type as
            // datetime, whereas SQL Server sends each column's declared type.
            case "float": case "real": case "double": case "double precision": case "decimal": case "numeric": case "money": case "smallmoney": return Ty.Float;
            case "datetime": case "datetime2": case "date": case "smalldatetime": return Ty.Date;
            case "bit": return Ty.Bit;
            // uniqueidentifier columns come back as text, not as GUIDs.
            case "nvarchar": case "varchar": case "nchar": case "char": case "uniqueidentifier": return len > 4000 ? Ty.Plp : text;
            case "ntext": case "text": case "xml": return Ty.Plp;
        }
        // With no declared type to go by, the type is guessed from the values in the rows, so an
        // expression column's type can differ from one result to the next.
        if (vals.Count == 0) return Ty.Text;
        if (vals.All(v => v is long)) return fitsInt ? Ty.Int4 : Ty.Int8;
        if (vals.All(v => v is long or double)) return Ty.Float;
        if (vals.All(v => v is string s && IsoDate.IsMatch(s))) return Ty.Date;
        return text;
    }

    static void Value(BinaryWriter w, Ty t, object v)
    {
        if (v == null)
        {
            if (t == Ty.Text) w.Write((ushort)0xFFFF);
            else if (t == Ty.Plp) w.Write(ulong.MaxValue);
            else w.Write((byte)0);
            return;
        }
        switch (t)
        {
            case Ty.Int4:
                long x = ToLong(v, "int");
                if (x < int.MinValue || x > int.MaxValue) throw new TdsError(8115, "Arithmetic overflow error converting expression to data type int.");
                w.Write((byte)4); w.Write((int)x); break;
            case Ty.Int8: w.Write((byte)8); w.Write(ToLong(v, "bigint")); break;
            case Ty.Bit: w.Write((byte)1); w.Write((byte)(ToLong(v, "bit") != 0 ? 1 : 0)); break;
            case Ty.Float:
                double f = 0;
                if (!(v is long or double || v is string fs && double.TryParse(fs, NumberStyles.Float, CultureInfo.InvariantCulture, out f)))
                    throw new TdsError(8114, "Error converting data type nvarchar to float.");
                w.Write((byte)8); w.Write(v is string ? f : Convert.ToDouble(v)); break;
            case Ty.Date:
                if (v is not string ds || !Rewriter.TryDate(ds, out var d))
                    throw new TdsError(241, "Conversion failed when converting date and/or time from character string.");
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                int days = (d.Date - Epoch).Days;
                if (ticks >= 300L * 86400) { ticks = 0; days++; }
                w.Write((byte)8); w.Write(days); w.Write((uint)ticks); break;
            default:
                string s = v switch
                {
                    byte[] b => "0x" + Convert.ToHexString(b),
                    double dv => dv.ToString(CultureInfo.InvariantCulture),
                    _ => Convert.ToString(v, CultureInfo.InvariantCulture),
                };
                var bytes = Encoding.Unicode.GetBytes(s);
                if (t == Ty.Text) { w.Write((ushort)bytes.Length); w.Write(bytes); break; }
                w.Write((ulong)bytes.Length);
                if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
                w.Write(0);
                break;
        }
    }

    static long ToLong(object v, string type)
    {
        if (v is long l) return l;
        if (v is double d) return (long)d;
        if (v is string s)
        {
            if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            if (type == "bit" && bool.TryParse(s, out bool b)) return b ? 1 : 0;
        }
        throw new TdsError(245, $"Conversion failed when converting the nvarchar value '{v}' to data type {type}.");
    }
}
