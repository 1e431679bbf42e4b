// A stand-in for SQL Server (TDS 7.4 without TLS, SQL Browser) that hands stored-procedure calls on to MariaDB.
// This file: the settings, the SQL Browser answer on UDP 1434 and the TCP listener (one thread per connection).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    sealed class Settings
    {
        public int Port = 14330;
        public string MariaDb = "Server=127.0.0.1;Port=3306;User ID=root;Database=PPDB;AllowUserVariables=true;";
        public bool Browser = true;
        public string Instance = "PPDB";
        public bool Trace;

        public const string Usage =
            "usage: mono SqlServer.exe [--port N] [--mariadb CONNECTION-STRING] [--no-browser] [--instance NAME] [--trace]\n" +
            "  --port N          TCP port for TDS (default 14330; env PPDB_SQLSERVER_PORT)\n" +
            "  --mariadb CS      MySqlConnector connection string of the MariaDB database (env PPDB_SQLSERVER_MARIADB;\n" +
            "                    default Server=127.0.0.1;Port=3306;User ID=root;Database=PPDB;AllowUserVariables=true;)\n" +
            "  --no-browser      do not answer SQL Browser queries on UDP 127.0.0.1:1434 (env PPDB_SQLSERVER_BROWSER=0)\n" +
            "  --instance NAME   the instance name the SQL Browser answers for (default PPDB; env PPDB_SQLSERVER_INSTANCE)\n" +
            "  --trace           dump every request to stderr (env PPDB_SQLSERVER_TRACE=1)";

        public static Settings Parse(string[] args)
        {
            var s = new Settings();
            string env;
            if ((env = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_PORT")) != null && env != "") s.Port = int.Parse(env);
            if ((env = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_MARIADB")) != null && env != "") s.MariaDb = env;
            if ((env = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_BROWSER")) != null && env != "") s.Browser = IsYes(env);
            if ((env = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_INSTANCE")) != null && env != "") s.Instance = env;
            if ((env = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_TRACE")) != null && env != "") s.Trace = IsYes(env);
            for (int i = 0; i < args.Length; i++)
            {
                Func<string> next = () =>
                {
                    if (i + 1 >= args.Length) throw new ArgumentException(args[i] + " needs a value");
                    return args[++i];
                };
                switch (args[i])
                {
                    case "--port": s.Port = int.Parse(next()); break;
                    case "--mariadb": s.MariaDb = next(); break;
                    case "--browser": s.Browser = true; break;
                    case "--no-browser": s.Browser = false; break;
                    case "--instance": s.Instance = next(); break;
                    case "--trace": s.Trace = true; break;
                    default: throw new ArgumentException("unknown argument " + args[i]);
                }
            }
            return s;
        }

        static bool IsYes(string v)
        {
            v = v.Trim().ToLowerInvariant();
            return !(v == "0" || v == "no" || v == "false" || v == "off");
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            if (Array.IndexOf(args, "--help") >= 0 || Array.IndexOf(args, "-h") >= 0) { Console.WriteLine(Settings.Usage); return 0; }
            Settings settings;
            try { settings = Settings.Parse(args); }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Settings.Usage);
                return 2;
            }
            var bridge = new MariaDbBridge(settings.MariaDb);
            var listener = new TcpListener(IPAddress.Loopback, settings.Port);
            listener.Start();
            string browser = "";
            if (settings.Browser)
            {
                try
                {
                    var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
                    new Thread(() => AnswerBrowser(udp, settings)) { IsBackground = true, Name = "SQL Browser" }.Start();
                    browser = ", SQL Browser on udp 127.0.0.1:1434 for instance " + settings.Instance;
                }
                catch (SocketException e)
                {
                    Console.Error.WriteLine("SqlServer stand-in: no SQL Browser on udp 1434: " + e.Message);
                }
            }
            Console.WriteLine("listening on tcp 127.0.0.1:" + settings.Port + browser + ", MariaDB database " + bridge.Database);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new Session(client, settings, bridge);
                new Thread(session.Run) { IsBackground = true, Name = "TDS connection" }.Start();
            }
        }

        /// <summary>SSRP: answers CLNT_UCAST_INST (0x04 + instance name) for our instance and CLNT_(B|U)CAST_EX (0x02, 0x03).</summary>
        static void AnswerBrowser(UdpClient udp, Settings settings)
        {
            string text = "ServerName;" + Environment.MachineName + ";InstanceName;" + settings.Instance +
                ";IsClustered;No;Version;15.0.2000.5;tcp;" + settings.Port + ";;";
            byte[] body = Encoding.ASCII.GetBytes(text);
            byte[] reply = new byte[body.Length + 3];
            reply[0] = 0x05; reply[1] = (byte)body.Length; reply[2] = (byte)(body.Length >> 8);
            Buffer.BlockCopy(body, 0, reply, 3, body.Length);
            while (true)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] q = udp.Receive(ref from);
                    if (q.Length == 0) continue;
                    bool ours = q[0] == 0x02 || q[0] == 0x03;
                    if (q[0] == 0x04)
                    {
                        string name = Encoding.ASCII.GetString(q, 1, q.Length - 1).TrimEnd('\0');
                        ours = string.Equals(name, settings.Instance, StringComparison.OrdinalIgnoreCase);
                    }
                    if (ours) udp.Send(reply, reply.Length, from);
                }
                catch (SocketException) { } // e.g. ICMP port unreachable from an earlier reply
            }
        }
    }
}
