// Stand-in for SQL Server (instance .\MD8DATA, database MD8, login sa) that serves the AnalysisMD
// program on this machine, where no SQL Server can be had. It listens on 127.0.0.1 only: UDP 1434
// answers the SQL Browser request for MD8DATA with the TCP port, and that port speaks TDS to Mono's
// System.Data.SqlClient. The statements run on SQLite files (<name>.sqlite) in the data folder.
// Build: dotnet build stubs/SqlServer -c Release    Start: dotnet stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll <data-folder>
// (stops cleanly on SIGTERM/SIGINT; the database files stay in the data folder)
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    public const string Instance = "MD8DATA";
    public static string DataDir = "";

    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: SqlServerStandIn <data-folder>");
            return 2;
        }
        DataDir = Path.GetFullPath(args[0]);
        Directory.CreateDirectory(DataDir);
        SQLitePCL.Batteries_V2.Init();
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
        var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));

        var stop = new ManualResetEventSlim();
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });
        using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Set(); });

        new Thread(() => Browser(udp, port)) { IsBackground = true }.Start();
        new Thread(() => Accept(tcp)) { IsBackground = true }.Start();
        Console.WriteLine($"SQL Server stand-in: instance {Instance} on 127.0.0.1:{port} (browser on UDP 1434), data in {DataDir}");

        stop.Wait();
        tcp.Stop();
        udp.Close();
        Session.CloseAll();
        Console.WriteLine("SQL Server stand-in stopped");
        return 0;
    }

    // SQL Browser (SSRP): CLNT_UCAST_INST (0x04 + instance name) -> SVR_RESP (0x05, length, text with "tcp;port").
    static void Browser(UdpClient udp, int port)
    {
        byte[] text = Encoding.ASCII.GetBytes($"ServerName;{Dns.GetHostName()};InstanceName;{Instance};IsClustered;No;Version;11.0.7001.0;tcp;{port};;");
        byte[] reply = new byte[3 + text.Length];
        reply[0] = 0x05;
        BitConverter.TryWriteBytes(reply.AsSpan(1, 2), (ushort)text.Length);
        text.CopyTo(reply, 3);
        while (true)
        {
            IPEndPoint from = null;
            byte[] req;
            try { req = udp.Receive(ref from); }
            catch (SocketException) { continue; }
            catch (ObjectDisposedException) { return; }
            bool all = req.Length > 0 && (req[0] == 0x02 || req[0] == 0x03);
            bool mine = req.Length > 1 && req[0] == 0x04
                && Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0').Equals(Instance, StringComparison.OrdinalIgnoreCase);
            if (all || mine)
                udp.Send(reply, reply.Length, from);
        }
    }

    static void Accept(TcpListener tcp)
    {
        while (true)
        {
            TcpClient c;
            try { c = tcp.AcceptTcpClient(); }
            catch (SocketException) { return; }
            catch (ObjectDisposedException) { return; }
            Session.Start(c);
        }
    }
}
