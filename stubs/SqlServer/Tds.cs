// Stand-in for SQL Server serving the AnalysisMD program on this machine: the TDS side.
// One Session per TCP connection speaks what Mono's managed SqlClient sends: PRELOGIN (no encryption),
// LOGIN7, SQL batch, RPC sp_executesql, transaction-manager requests and attention.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Accepts one client connection per Session, each on its own background thread that reassembles
/// TDS messages, dispatches them by packet type under a lock on the session, and splits replies
/// into packets of the negotiated size. The static list of sessions is guarded by its own lock,
/// which lets sysprocesses queries, KILL and shutdown reach other connections. Each session gets a
/// spid above 50 from a shared counter.
/// </summary>
sealed class Session
{
    static readonly List<Session> All = new();
    static int lastSpid = 50;
    readonly TcpClient client;
    readonly NetworkStream net;
    readonly Engine db = new();
    int packetSize = 4096;
    long tranId;

    Session(TcpClient c) { client = c; net = c.GetStream(); db.Spid = Interlocked.Increment(ref lastSpid); }

    /// <summary>master..sysprocesses: each open session's spid and database.</summary>
    public static string Processes()
    {
        // sysprocesses here has only spid and db columns, while real SQL Server's view also
        // carries many others, such as status, login name and host.
        lock (All)
            return string.Join(" UNION ALL ", All.Select(s => $"SELECT {s.db.Spid} AS spid, '{s.db.Database}' AS db").DefaultIfEmpty("SELECT 0 AS spid, '' AS db WHERE 0"));
    }

    /// <summary>KILL spid: ends that session's connection, with a reset, which a pooled client sees as a dead connection.</summary>
    public static void Kill(int spid, int self)
    {
        if (spid == self)
            throw new SqlError(6104, "Cannot use KILL to kill your own process.");
        Session s;
        lock (All) s = All.Find(x => x.db.Spid == spid);
        if (s == null)
            throw new SqlError(6106, $"Process ID {spid} is not an active process ID.");
        s.client.LingerState = new LingerOption(true, 0);
        s.client.Close();
    }

    public static void Start(TcpClient c)
    {
        var s = new Session(c);
        lock (All) All.Add(s);
        new Thread(s.Run) { IsBackground = true }.Start();
    }

    public static void CloseAll()
    {
        Session[] list;
        lock (All) list = All.ToArray();
        foreach (var s in list)
            lock (s) { s.client.Close(); s.db.Dispose(); }
    }

    void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, msg) = Read();
                if (msg == null) break;
                lock (this)
                {
                    if ((status & 0x08) != 0) db.Reset();      // RESETCONNECTION from the pool
                    switch (type)
                    {
                        case 0x12: Send(PreLoginReply()); break;
                        case 0x10: Login(msg); break;
                        case 0x01: Send(Batch(msg)); break;
                        case 0x03: Send(Rpc(msg)); break;
                        case 0x0E: TransactionManager(msg); break;
                        // Attention: Mono's managed SNI sends it only once the answer is read (its send waits on the
                        // receive), so the request is done by then and only the acknowledgement is left to send.
                        case 0x06: Send(new TokenWriter().Done(0xFD, 0x20, 0, 0)); break;
                    }
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
        finally
        {
            lock (this) { client.Close(); db.Dispose(); }
            lock (All) All.Remove(this);
        }
    }

    (byte, byte, byte[]) Read()
    {
        var body = new MemoryStream();
        var head = new byte[8];
        while (true)
        {
            if (!Fill(head)) return (0, 0, null);
            var part = new byte[BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(2)) - 8];
            if (!Fill(part)) return (0, 0, null);
            body.Write(part);
            if ((head[1] & 0x01) != 0) return (head[0], head[1], body.ToArray());
        }
    }

    bool Fill(byte[] buf)
    {
        for (int n = 0, r; n < buf.Length; n += r)
            if ((r = net.Read(buf, n, buf.Length - n)) == 0) return false;
        return true;
    }

    void Send(TokenWriter w) => Send(w.ToArray());

    void Send(byte[] data)
    {
        int size = packetSize - 8, id = 1;
        for (int at = 0; at == 0 || at < data.Length; at += size)
        {
            int n = Math.Min(size, data.Length - at);
            var head = new byte[8];
            head[0] = 0x04;
            head[1] = (byte)(at + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(head.AsSpan(2), (ushort)(n + 8));
            head[6] = (byte)id++;
            net.Write(head);
            net.Write(data, at, n);
        }
    }

    static byte[] PreLoginReply()
    {
        // VERSION 11.0.7001, ENCRYPTION = NOT_SUP, INSTOPT = 0, THREADID (empty), MARS = off.
        byte[][] opts = { new byte[] { 11, 0, 0x1B, 0x59, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        var ms = new MemoryStream();
        int offset = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            ms.WriteByte((byte)i);
            ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte(0); ms.WriteByte((byte)opts[i].Length);
            offset += opts[i].Length;
        }
        ms.WriteByte(0xFF);
        foreach (var o in opts) ms.Write(o);
        return ms.ToArray();
    }

    void Login(byte[] m)
    {
        string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        string user = Field(40), database = Field(68);
        if (database == "") database = "master";
        int asked = BitConverter.ToInt32(m, 8);
        var w = new TokenWriter();
        string error = db.Open(database);
        if (error != null)
        {
            w.Error(4060, 11, error).Error(18456, 14, $"Login failed for user '{user}'.").Done(0xFD, 0x02, 0, 0);
            Send(w);
            return;
        }
        int size = asked >= 512 && asked <= 32767 ? asked : 4096;
        w.EnvChange(1, database, "master")
         .EnvChange(7, TokenWriter.Collation, Array.Empty<byte>())
         .EnvChange(2, "us_english", "")
         .EnvChange(4, size.ToString(), "4096")
         .LoginAck()
         .Done(0xFD, 0, 0, 0);
        Send(w);
        packetSize = size;
    }

    TokenWriter Batch(byte[] m)
    {
        int skip = BitConverter.ToInt32(m, 0);          // ALL_HEADERS
        string sql = Encoding.Unicode.GetString(m, skip, m.Length - skip);
        var w = new TokenWriter();
        var (results, error) = db.Execute(sql, new Dictionary<string, object>());
        w.Results(results, error, 0xFD);
        return w;
    }

    TokenWriter Rpc(byte[] m)
    {
        var r = new ParamReader(m, BitConverter.ToInt32(m, 0));
        var w = new TokenWriter();
        while (!r.End)
        {
            int nameLen = r.U16();
            // Only procedure id 10 (sp_executesql) is known when a client calls by id. Any other
            // id or named procedure ends in error 2812 below, whereas real SQL Server runs its
            // other system procedures, such as sp_prepare and sp_execute, and any user stored
            // procedure.
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Text(nameLen * 2);
            r.U16();                                        // option flags
            var args = new List<(string, object)>();
            while (!r.End && !r.AtSeparator)
                args.Add(r.Param());
            bool more = r.SkipSeparator();

            List<Result> results = new();
            SqlError error = null;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0)
            {
                var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var (name, value) in args.Skip(2)) prms[name] = value;
                (results, error) = db.Execute((string)args[0].Item2, prms);
            }
            else
                error = new SqlError(2812, $"Could not find stored procedure '{proc}'.");
            w.Results(results, error, 0xFF);
            w.ReturnStatus(error == null ? 0 : -6).Done(0xFE, (ushort)((more ? 0x01 : 0) | (error != null ? 0x02 : 0)), 0xE0, 0);
        }
        return w;
    }

    // Transaction manager request: 5 begin, 7 commit, 8 rollback, 9 save; ENVCHANGE 8/9/10 carry the descriptor.
    void TransactionManager(byte[] m)
    {
        var r = new ParamReader(m, BitConverter.ToInt32(m, 0));
        int request = r.U16();
        var w = new TokenWriter();
        try
        {
            switch (request)
            {
                case 5:
                    // The requested isolation level is read and dropped, while real SQL Server
                    // applies it to the new transaction.
                    r.Byte();                               // isolation level
                    db.Begin();
                    w.EnvChange(8, BitConverter.GetBytes(++tranId), Array.Empty<byte>());
                    break;
                case 7:
                case 8:
                    string name = r.Text(r.Byte() * 2);
                    bool beginAgain = !r.End && (r.Byte() & 1) != 0;
                    if (request == 7) db.Commit(); else db.Rollback(name);
                    if (db.InTransaction) break;            // rolled back to a save point
                    w.EnvChange((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(tranId));
                    if (beginAgain)
                    {
                        db.Begin();
                        w.EnvChange(8, BitConverter.GetBytes(++tranId), Array.Empty<byte>());
                    }
                    break;
                case 9:
                    db.Save(r.Text(r.Byte() * 2));
                    break;
                default:
                    // Real SQL Server also handles the distributed-transaction requests, such as
                    // getting the DTC address or propagating a transaction. Here any request other
                    // than begin, commit, rollback and save answers with error 50000.
                    throw new SqlError(50000, $"Transaction request {request} is not supported by the stand-in.");
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            var err = e as SqlError ?? new SqlError(50000, e.Message);
            w.Error(err.Number, 16, err.Message).Done(0xFD, 0x02, 0, 0);
        }
        Send(w);
    }
}

/// <summary>Builds a stream of TDS tokens.</summary>
sealed class TokenWriter
{
    // Japanese_CI_AS: LCID 0x411 (code page 932), ignore case/kana/width, Windows collation.
    public static readonly byte[] Collation = { 0x11, 0x04, 0xD0, 0x00, 0x00 };
    readonly MemoryStream ms = new();

    public byte[] ToArray() => ms.ToArray();
    TokenWriter B(byte v) { ms.WriteByte(v); return this; }
    TokenWriter Bytes(ReadOnlySpan<byte> v) { ms.Write(v); return this; }
    TokenWriter U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); return Bytes(b); }
    TokenWriter I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); return Bytes(b); }
    TokenWriter I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); return Bytes(b); }
    TokenWriter BVarChar(string s) => B((byte)s.Length).Bytes(Encoding.Unicode.GetBytes(s));
    TokenWriter UsVarChar(string s) => U16(s.Length).Bytes(Encoding.Unicode.GetBytes(s));

    public TokenWriter Done(byte token, ushort status, ushort curCmd, long count) => B(token).U16(status).U16(curCmd).I64(count);
    public TokenWriter ReturnStatus(int v) => B(0x79).I32(v);

    public TokenWriter EnvChange(byte type, string now, string old)
    {
        byte[] a = Encoding.Unicode.GetBytes(now), b = Encoding.Unicode.GetBytes(old);
        return B(0xE3).U16(3 + a.Length + b.Length).B(type).B((byte)now.Length).Bytes(a).B((byte)old.Length).Bytes(b);
    }

    public TokenWriter EnvChange(byte type, byte[] now, byte[] old) =>
        B(0xE3).U16(3 + now.Length + old.Length).B(type).B((byte)now.Length).Bytes(now).B((byte)old.Length).Bytes(old);

    public TokenWriter LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        return B(0xAD).U16(1 + 4 + 1 + prog.Length * 2 + 4).B(1).Bytes(new byte[] { 0x74, 0, 0, 4 })
            .BVarChar(prog).Bytes(new byte[] { 11, 0, 0x1B, 0x59 });
    }

    public TokenWriter Error(int number, byte severity, string message)
    {
        string server = Program.Instance;
        int len = 4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4;
        return B(0xAA).U16(len).I32(number).B(1).B(severity).UsVarChar(message).BVarChar(server).BVarChar("").I32(1);
    }

    /// <summary>Each statement's rows and DONE (or DONEINPROC inside an RPC), then the error if one stopped the batch.</summary>
    public void Results(List<Result> results, SqlError error, byte doneToken)
    {
        for (int i = 0; i < results.Count; i++)
        {
            var r = results[i];
            if (r.Columns != null) Rows(r);
            bool last = i == results.Count - 1 && error == null && doneToken == 0xFD;
            Done(doneToken, (ushort)((last ? 0 : 0x01) | (r.Count >= 0 ? 0x10 : 0)), r.CurCmd, Math.Max(r.Count, 0));
        }
        if (error != null)
            Error(error.Number, 16, error.Message).Done(doneToken, (ushort)(doneToken == 0xFD ? 0x02 : 0x03), 0, 0);
        else if (results.Count == 0 && doneToken == 0xFD)
            Done(0xFD, 0, 0, 0);
    }

    void Rows(Result r)
    {
        B(0x81).U16(r.Columns.Length);
        foreach (var c in r.Columns)
        {
            // Every column is described as nullable and updatable whatever its source, unlike real
            // SQL Server, which reports each column's actual flags.
            I32(0).U16(0x0009);                             // user type, flags: nullable, updatable
            switch (c.Kind)
            {
                case Kind.Byte: B(0x26).B(1); break;
                case Kind.Int16: B(0x26).B(2); break;
                case Kind.Int32: B(0x26).B(4); break;
                case Kind.Int64: B(0x26).B(8); break;
                case Kind.Bool: B(0x68).B(1); break;
                case Kind.Single: B(0x6D).B(4); break;
                case Kind.Double: B(0x6D).B(8); break;
                case Kind.DateTime: B(0x2A).B(7); break;
                case Kind.Guid: B(0x24).B(16); break;
                case Kind.Binary: B(0xA5).U16(0xFFFF); break;
                default: B(0xE7).U16(0xFFFF).Bytes(Collation); break;
            }
            BVarChar(c.Name);
        }
        foreach (var row in r.Rows)
        {
            B(0xD1);
            for (int i = 0; i < row.Length; i++)
                Value(r.Columns[i].Kind, row[i]);
        }
    }

    void Value(Kind kind, object v)
    {
        if (v == null || v is DBNull)
        {
            if (kind == Kind.String || kind == Kind.Binary) I64(-1);   // PLP null
            else B(0);
            return;
        }
        switch (kind)
        {
            case Kind.Byte: B(1).B((byte)v); break;
            case Kind.Int16: B(2).U16((short)v); break;
            case Kind.Int32: B(4).I32((int)v); break;
            case Kind.Int64: B(8).I64((long)v); break;
            case Kind.Bool: B(1).B((bool)v ? (byte)1 : (byte)0); break;
            case Kind.Single: B(4).I32(BitConverter.SingleToInt32Bits((float)v)); break;
            case Kind.Double: B(8).I64(BitConverter.DoubleToInt64Bits((double)v)); break;
            case Kind.Guid: B(16).Bytes(((Guid)v).ToByteArray()); break;
            case Kind.DateTime:
                var d = (DateTime)v;
                long time = d.TimeOfDay.Ticks;
                int days = (int)(d.Date.Ticks / TimeSpan.TicksPerDay);
                B(8).I32((int)time).B((byte)(time >> 32)).U16(days).B((byte)(days >> 16));
                break;
            default:
                byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                I64(data.Length);
                if (data.Length > 0) I32(data.Length).Bytes(data);
                I32(0);
                break;
        }
    }
}

/// <summary>Reads RPC and transaction-manager request bodies, including typed parameter values.</summary>
sealed class ParamReader
{
    readonly byte[] m;
    int p;
    public ParamReader(byte[] data, int start) { m = data; p = start; }

    public bool End => p >= m.Length;
    public bool AtSeparator => m[p] == 0xFF || m[p] == 0x80;
    public bool SkipSeparator() { if (End) return false; p++; return !End; }
    public byte Byte() => m[p++];
    public int U16() { int v = BitConverter.ToUInt16(m, p); p += 2; return v; }
    int I32() { int v = BitConverter.ToInt32(m, p); p += 4; return v; }
    byte[] Take(int n) { var b = m.AsSpan(p, n).ToArray(); p += n; return b; }
    public string Text(int bytes) => Encoding.Unicode.GetString(Take(bytes));

    public (string, object) Param()
    {
        string name = Text(Byte() * 2);
        Byte();                                             // status flags
        return (name, Value());
    }

    object Value()
    {
        byte t = Byte();
        switch (t)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3A: case 0x3D: case 0x3C: case 0x7A:
                return Fixed(t, Take(t switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3B or 0x3A or 0x7A => 4, _ => 8 }));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                Byte();
                int n = Byte();
                return n == 0 ? DBNull.Value : Fixed(t, Take(n));
            }
            case 0x6A: case 0x6C:
            {
                Byte(); Byte();
                int scale = Byte(), n = Byte();
                if (n == 0) return DBNull.Value;
                byte[] b = Take(n);
                var mag = new System.Numerics.BigInteger(b.AsSpan(1), isUnsigned: true);
                decimal v = (decimal)mag / (decimal)Math.Pow(10, scale);
                return b[0] == 1 ? v : -v;
            }
            case 0x28: case 0x29: case 0x2A: case 0x2B:
            {
                int scale = t == 0x28 ? 0 : Byte(), n = Byte();
                return n == 0 ? DBNull.Value : Temporal(t, scale, Take(n));
            }
            case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF:
            {
                int max = U16();
                byte[] coll = t == 0xA5 || t == 0xAD ? null : Take(5);
                byte[] data;
                if (max == 0xFFFF)
                {
                    long total = BitConverter.ToInt64(m, p); p += 8;
                    if (total == -1) return DBNull.Value;
                    var ms = new MemoryStream();
                    for (int chunk; (chunk = I32()) != 0;) ms.Write(Take(chunk));
                    data = ms.ToArray();
                }
                else
                {
                    int n = U16();
                    if (n == 0xFFFF) return DBNull.Value;
                    data = Take(n);
                }
                return Chars(t, coll, data);
            }
            case 0x22: case 0x23: case 0x63:
            {
                I32();
                byte[] coll = t == 0x22 ? null : Take(5);
                int n = I32();
                return n == -1 ? DBNull.Value : Chars(t, coll, Take(n));
            }
            default:
                throw new SqlError(50000, $"Parameter type 0x{t:X2} is not supported by the stand-in.");
        }
    }

    static object Chars(byte t, byte[] coll, byte[] data)
    {
        if (coll == null) return data;
        if (t == 0xE7 || t == 0xEF || t == 0x63) return Encoding.Unicode.GetString(data);
        int lcid = BitConverter.ToInt32(coll, 0) & 0xFFFFF;
        return Encoding.GetEncoding(lcid == 0x411 ? 932 : 1252).GetString(data);
    }

    static object Fixed(byte t, byte[] b)
    {
        switch (t)
        {
            case 0x68: case 0x32: return b[0] != 0;
            case 0x6D: case 0x3B: case 0x3E: return b.Length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x24: return new Guid(b);
            case 0x6E: case 0x3C: case 0x7A:
                long money = b.Length == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                return money / 10000m;
            case 0x6F: case 0x3D: case 0x3A:
                if (b.Length == 4)
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2));
                long ms = (long)(BitConverter.ToUInt32(b, 4) / 0.3 + 0.5);
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddTicks(ms * TimeSpan.TicksPerMillisecond);
            default:
                return b.Length switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
        }
    }

    static object Temporal(byte t, int scale, byte[] b)
    {
        long Le(int at, int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = (v << 8) | b[at + i]; return v; }
        int timeLen = t == 0x28 ? 0 : b.Length - (t == 0x29 ? 0 : 3) - (t == 0x2B ? 2 : 0);
        long ticks = Le(0, timeLen) * (long)Math.Pow(10, 7 - scale);
        if (t == 0x29) return new TimeSpan(ticks);
        var d = new DateTime(Le(timeLen, 3) * TimeSpan.TicksPerDay + ticks);
        return t == 0x2B ? d.AddMinutes(BitConverter.ToInt16(b, timeLen + 3)) : d;
    }
}
