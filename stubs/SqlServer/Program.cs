// A stand-in for SQL Server (TDS 7.4 without TLS, SQL Browser) that hands stored-procedure calls on to MariaDB.
// This file: the settings, the SQL Browser answer on UDP 1434 and the TCP listener (one thread per connection).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>The TCP port (env PPDB_SQLSERVER_PORT, default 14330) and the MariaDB connection string
    /// (env PPDB_SQLSERVER_MARIADB); the SQL Browser answers for the instance PPDB.</summary>
    sealed class Settings
    {
        public int Port = 14330;
        public string MariaDb = "Server=127.0.0.1;Port=3306;User ID=root;Database=PPDB;AllowUserVariables=true;";
        public readonly string Instance = "PPDB";

        public static Settings FromEnvironment()
        {
            var s = new Settings();
            string env;
            if ((env = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_PORT")) != null && env != "") s.Port = int.Parse(env);
            if ((env = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_MARIADB")) != null && env != "") s.MariaDb = env;
            return s;
        }
    }

    static class Program
    {
        static void Main()
        {
            Settings settings = Settings.FromEnvironment();
            var bridge = new MariaDbBridge(settings.MariaDb);
            var listener = new TcpListener(IPAddress.Loopback, settings.Port);
            listener.Start();
            string browser = "";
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
