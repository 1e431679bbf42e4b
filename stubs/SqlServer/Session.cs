// A stand-in for SQL Server (TDS 7.4 without TLS, SQL Browser) that hands stored-procedure calls on to MariaDB.
// This file: one client connection: PRELOGIN (answered ENCRYPT_NOT_SUP), LOGIN7, and RPC requests parsed into
// a procedure name and parameters that the MariaDB bridge runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>One parameter of an RPC request.</summary>
    sealed class RpcParam
    {
        public string Name;     // as sent, with its '@'
        public bool IsOutput;   // status bit 0x01: Output or InputOutput
        public TypeInfo Type;
        public object Value;    // DBNull.Value for NULL
    }

    sealed class Session
    {
        const byte PreLogin = 0x12, Login7 = 0x10, Rpc = 0x03, SqlBatch = 0x01, Attention = 0x06, TransactionManager = 0x0E;

        readonly TcpClient client;
        readonly Settings settings;
        readonly MariaDbBridge bridge;
        PacketStream packets;
        BinaryWriter w;

        public Session(TcpClient client, Settings settings, MariaDbBridge bridge)
        {
            this.client = client; this.settings = settings; this.bridge = bridge;
        }

        public void Run()
        {
            try
            {
                client.NoDelay = true;
                packets = new PacketStream(client.GetStream(), 4096);
                w = new BinaryWriter(packets);
                bool loggedIn = false;
                while (true)
                {
                    byte status;
                    byte[] payload;
                    int type = packets.ReadMessage(out status, out payload);
                    if (type < 0) return;
                    if (type == PreLogin && !loggedIn) AnswerPreLogin();
                    else if (type == Login7 && !loggedIn) { if (!(loggedIn = AnswerLogin(payload))) return; }
                    else if (type == Rpc && loggedIn) AnswerRpc(payload);
                    else if (type == Attention && loggedIn) Reply(() => Tokens.Done(w, 0xFD, Tokens.DoneAttn, 0, 0));
                    else if ((type == SqlBatch || type == TransactionManager) && loggedIn)
                        Reply(() => Error(w, 50000, 1, "The SQL Server stand-in only runs stored procedures (RPC); SQL batches and transactions are not supported.", "", 0xFD));
                    else return; // anything else ends the connection
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("SqlServer stand-in: connection ended: " + e); }
            finally { client.Close(); }
        }

        void Reply(Action tokens)
        {
            packets.BeginMessage(0x04);
            tokens();
            packets.EndMessage();
        }

        internal void Error(BinaryWriter to, int number, byte state, string message, string proc, byte doneToken)
        {
            Tokens.Message(to, number, state, 16, message, settings.Instance, proc, 1);
            Tokens.Done(to, doneToken, Tokens.DoneError, 0, 0);
        }

        void AnswerPreLogin()
        {
            // options VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, then the terminator; data starts after 5*5+1 bytes
            Reply(() =>
            {
                byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
                int offset = data.Length * 5 + 1;
                for (int i = 0; i < data.Length; i++)
                {
                    w.Write((byte)i);
                    w.Write((byte)(offset >> 8)); w.Write((byte)offset);
                    w.Write((byte)(data[i].Length >> 8)); w.Write((byte)data[i].Length);
                    offset += data[i].Length;
                }
                w.Write((byte)0xFF);
                foreach (var d in data) w.Write(d);
            });
        }

        bool AnswerLogin(byte[] p)
        {
            int packetSize = BitConverter.ToInt32(p, 8);
            byte optionFlags2 = p[25];
            Func<int, string> field = at =>
            {
                int offset = BitConverter.ToUInt16(p, at), chars = BitConverter.ToUInt16(p, at + 2);
                return Encoding.Unicode.GetString(p, offset, chars * 2);
            };
            string user = field(40), database = field(68);
            if ((optionFlags2 & 0x80) != 0) // integrated security: not offered by the stand-in
            {
                Reply(() =>
                {
                    Tokens.Message(w, 18456, 1, 14, "Login failed for user '" + user + "'.", settings.Instance, "", 1);
                    Tokens.Done(w, 0xFD, Tokens.DoneError, 0, 0);
                });
                return false;
            }
            if (database.Length == 0) database = "master";
            if (packetSize == 0) packetSize = 4096; // 0 asks for the server's size
            packetSize = Math.Max(512, Math.Min(32767, packetSize));
            Reply(() =>
            {
                Tokens.EnvChange(w, 1, database, "master");
                Tokens.Message(w, 5701, 2, 0, "Changed database context to '" + database + "'.", settings.Instance, "", 1);
                Tokens.EnvCollation(w);
                Tokens.EnvChange(w, 2, "us_english", "");
                Tokens.EnvChange(w, 4, packetSize.ToString(), "4096");
                Tokens.LoginAck(w);
                Tokens.Done(w, 0xFD, 0, 0, 0);
            });
            packets.PacketSize = packetSize;
            return true;
        }

        void AnswerRpc(byte[] payload)
        {
            string proc = "";
            List<RpcParam> args;
            try
            {
                var r = new BinaryReader(new MemoryStream(payload), Encoding.Unicode);
                int headers = r.ReadInt32(); // ALL_HEADERS: total length including itself
                r.BaseStream.Position = headers;
                int nameLength = r.ReadUInt16();
                if (nameLength == 0xFFFF)
                    throw new NotSupportedException("RPC by procedure id " + r.ReadUInt16() + " (sp_executesql and the like) is not supported by the SQL Server stand-in");
                proc = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
                r.ReadUInt16(); // option flags
                args = new List<RpcParam>();
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    int b = payload[(int)r.BaseStream.Position];
                    if (b == 0x80 || b == 0xFF || b == 0xFE)
                        throw new NotSupportedException("batched RPC requests are not supported by the SQL Server stand-in");
                    var a = new RpcParam();
                    a.Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                    a.IsOutput = (r.ReadByte() & 0x01) != 0;
                    a.Type = TypeInfo.Read(r);
                    a.Value = a.Type.ReadValue(r);
                    args.Add(a);
                }
            }
            catch (Exception e)
            {
                Reply(() => Error(w, 8016, 1, "The incoming RPC request could not be read: " + e.Message, proc, 0xFE));
                return;
            }
            Reply(() => bridge.Call(proc, args, w, this));
        }
    }
}
