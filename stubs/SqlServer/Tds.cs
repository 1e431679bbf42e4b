// A stand-in for SQL Server (TDS 7.4 without TLS, SQL Browser) that hands stored-procedure calls on to MariaDB.
// This file: TDS packets (reassembling requests, splitting replies), TYPE_INFO and values (reading the client's
// parameters, writing columns and output values) and the reply tokens.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads whole TDS messages (reassembled up to the EOM bit) and writes replies split into packets.</summary>
    sealed class PacketStream : Stream
    {
        readonly Stream net;
        byte[] buf;
        int pos = 8;
        byte type = 0x04, packetId = 1;

        public PacketStream(Stream net, int packetSize) { this.net = net; PacketSize = packetSize; }

        public int PacketSize
        {
            get { return buf.Length; }
            set { buf = new byte[Math.Max(512, Math.Min(32767, value))]; pos = 8; }
        }

        /// <summary>Reads one message; returns its packet type and status (of the first packet), or -1 at end of stream.</summary>
        public int ReadMessage(out byte status, out byte[] payload)
        {
            var body = new MemoryStream();
            var header = new byte[8];
            int firstType = -1;
            status = 0;
            while (true)
            {
                if (!ReadExactly(header, 8)) { payload = null; return -1; }
                int len = (header[2] << 8) | header[3];
                if (len < 8) throw new IOException("bad TDS packet length " + len);
                var data = new byte[len - 8];
                if (!ReadExactly(data, data.Length)) { payload = null; return -1; }
                body.Write(data, 0, data.Length);
                if (firstType < 0) { firstType = header[0]; status = header[1]; }
                if ((header[1] & 0x01) != 0) break;
            }
            payload = body.ToArray();
            return firstType;
        }

        bool ReadExactly(byte[] b, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = net.Read(b, done, count - done);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }

        public void BeginMessage(byte messageType) { type = messageType; pos = 8; packetId = 1; }

        public override void Write(byte[] b, int offset, int count)
        {
            while (count > 0)
            {
                if (pos == buf.Length) SendPacket(0x00);
                int n = Math.Min(count, buf.Length - pos);
                Buffer.BlockCopy(b, offset, buf, pos, n);
                pos += n; offset += n; count -= n;
            }
        }

        public void EndMessage() { SendPacket(0x01); net.Flush(); }

        void SendPacket(byte status)
        {
            buf[0] = type; buf[1] = status; buf[2] = (byte)(pos >> 8); buf[3] = (byte)pos;
            buf[4] = 0; buf[5] = 0; buf[6] = packetId++; buf[7] = 0;
            net.Write(buf, 0, pos);
            pos = 8;
        }

        public override void Flush() { }
        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int Read(byte[] b, int o, int c) { throw new NotSupportedException(); }
        public override long Seek(long o, SeekOrigin s) { throw new NotSupportedException(); }
        public override void SetLength(long v) { throw new NotSupportedException(); }
    }

    /// <summary>A TDS TYPE_INFO with the reading and writing of values of that type.</summary>
    sealed class TypeInfo
    {
        public const byte Image = 0x22, Text = 0x23, Guid = 0x24, IntN = 0x26, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C,
            FltN = 0x6D, MoneyN = 0x6E, DateTimN = 0x6F, NText = 0x63, BigVarBinary = 0xA5, BigVarChar = 0xA7,
            BigBinary = 0xAD, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF;
        /// <summary>SQL_Latin1_General_CP1_CI_AS (LCID 0x0409, sort id 52): the collation of every string here.</summary>
        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static readonly Encoding Ansi = Encoding.GetEncoding(1252);
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        public byte Type;
        public int MaxLen;             // byte length for the N types, max length for strings/binary (0xFFFF = PLP)
        public byte Precision, Scale;  // DECIMALN/NUMERICN
        public byte[] Collation = DefaultCollation;
        bool fixedLen;                 // a fixed-length type (INT4, MONEY, ...) read as its N type

        public TypeInfo(byte type, int maxLen, byte precision = 0, byte scale = 0)
        {
            Type = type; MaxLen = maxLen; Precision = precision; Scale = scale;
        }

        bool IsPlp { get { return MaxLen == 0xFFFF && (Type == BigVarChar || Type == NVarChar || Type == BigVarBinary); } }
        bool IsUnicode { get { return Type == NVarChar || Type == NChar || Type == NText; } }
        bool IsBinary { get { return Type == BigVarBinary || Type == BigBinary || Type == Image; } }
        bool IsString { get { return Type == BigVarChar || Type == BigChar || Type == Text || IsUnicode; } }

        public static TypeInfo Read(BinaryReader r)
        {
            byte t = r.ReadByte();
            switch (t)
            {
                // fixed-length types, read as the nullable type of the same size
                case 0x30: return Fixed(IntN, 1);     // INT1
                case 0x34: return Fixed(IntN, 2);     // INT2
                case 0x38: return Fixed(IntN, 4);     // INT4
                case 0x7F: return Fixed(IntN, 8);     // INT8
                case 0x32: return Fixed(BitN, 1);     // BIT
                case 0x3B: return Fixed(FltN, 4);     // FLT4
                case 0x3E: return Fixed(FltN, 8);     // FLT8
                case 0x7A: return Fixed(MoneyN, 4);   // MONEY4
                case 0x3C: return Fixed(MoneyN, 8);   // MONEY
                case 0x3A: return Fixed(DateTimN, 4); // DATETIM4
                case 0x3D: return Fixed(DateTimN, 8); // DATETIME
                case IntN: case BitN: case FltN: case MoneyN: case DateTimN: case Guid:
                    return new TypeInfo(t, r.ReadByte());
                case DecimalN: case NumericN:
                    { int len = r.ReadByte(); byte p = r.ReadByte(); return new TypeInfo(t, len, p, r.ReadByte()); }
                case BigVarChar: case BigChar: case NVarChar: case NChar:
                    return new TypeInfo(t, r.ReadUInt16()) { Collation = r.ReadBytes(5) };
                case BigVarBinary: case BigBinary:
                    return new TypeInfo(t, r.ReadUInt16());
                case Text: case NText:
                    return new TypeInfo(t, r.ReadInt32()) { Collation = r.ReadBytes(5) };
                case Image:
                    return new TypeInfo(t, r.ReadInt32());
                default:
                    throw new NotSupportedException(string.Format("TDS type 0x{0:X2} is not supported by the SQL Server stand-in", t));
            }
        }

        static TypeInfo Fixed(byte t, int len) { return new TypeInfo(t, len) { fixedLen = true }; }

        /// <summary>The type to send back for an output parameter declared with this type (no text/image in RETURNVALUE).</summary>
        public TypeInfo ForOutput()
        {
            if (Type == Text) return new TypeInfo(BigVarChar, 0xFFFF) { Collation = Collation };
            if (Type == NText) return new TypeInfo(NVarChar, 0xFFFF) { Collation = Collation };
            if (Type == Image) return new TypeInfo(BigVarBinary, 0xFFFF);
            return this;
        }

        public void Write(BinaryWriter w)
        {
            w.Write(Type);
            switch (Type)
            {
                case DecimalN: case NumericN: w.Write((byte)MaxLen); w.Write(Precision); w.Write(Scale); break;
                case BigVarChar: case BigChar: case NVarChar: case NChar: w.Write((ushort)MaxLen); w.Write(Collation); break;
                case BigVarBinary: case BigBinary: w.Write((ushort)MaxLen); break;
                case Text: case NText: w.Write(MaxLen); w.Write(Collation); break;
                case Image: w.Write(MaxLen); break;
                default: w.Write((byte)MaxLen); break;
            }
        }

        // ---- reading a parameter value ----

        public object ReadValue(BinaryReader r)
        {
            byte[] data;
            if (IsString || IsBinary)
            {
                if (Type == Text || Type == NText || Type == Image)
                {
                    int len = r.ReadInt32();
                    data = len < 0 ? null : r.ReadBytes(len);
                }
                else if (IsPlp) data = ReadPlp(r);
                else
                {
                    int len = r.ReadUInt16();
                    data = len == 0xFFFF ? null : r.ReadBytes(len);
                }
                if (data == null) return DBNull.Value;
                if (IsBinary) return data;
                return IsUnicode ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
            }
            int n = fixedLen ? MaxLen : r.ReadByte();
            if (n == 0) return DBNull.Value;
            data = r.ReadBytes(n);
            switch (Type)
            {
                case IntN:
                    if (n == 1) return data[0];
                    if (n == 2) return BitConverter.ToInt16(data, 0);
                    if (n == 4) return BitConverter.ToInt32(data, 0);
                    return BitConverter.ToInt64(data, 0);
                case BitN: return data[0] != 0;
                case FltN: return n == 4 ? (object)BitConverter.ToSingle(data, 0) : BitConverter.ToDouble(data, 0);
                case MoneyN:
                    if (n == 4) return BitConverter.ToInt32(data, 0) / 10000m;
                    return (((long)BitConverter.ToInt32(data, 0) << 32) | BitConverter.ToUInt32(data, 4)) / 10000m;
                case DateTimN:
                    if (n == 4) return Epoch.AddDays(BitConverter.ToUInt16(data, 0)).AddMinutes(BitConverter.ToUInt16(data, 2));
                    long ms = (long)Math.Round(BitConverter.ToUInt32(data, 4) * 10.0 / 3.0);
                    return Epoch.AddDays(BitConverter.ToInt32(data, 0)).AddTicks(ms * TimeSpan.TicksPerMillisecond);
                case DecimalN: case NumericN:
                    {
                        var mag = new byte[n]; // n-1 magnitude bytes plus a 0 so BigInteger reads it unsigned
                        Buffer.BlockCopy(data, 1, mag, 0, n - 1);
                        string digits = new BigInteger(mag).ToString(CultureInfo.InvariantCulture).PadLeft(Scale + 1, '0');
                        string text = Scale == 0 ? digits : digits.Insert(digits.Length - Scale, ".");
                        decimal d = decimal.Parse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
                        return data[0] == 0 ? -d : d;
                    }
                case Guid: return new Guid(data);
            }
            throw new NotSupportedException("TDS type " + Type);
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            ulong total = r.ReadUInt64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32())
                ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
            return ms.ToArray();
        }

        // ---- writing a value (ROW column or RETURNVALUE) ----

        public void WriteValue(BinaryWriter w, object v)
        {
            if (v is DBNull) v = null;
            // MariaDB user variables may come back as strings or bytes: read them as text unless binary is wanted
            if (v is byte[] && !IsBinary) v = Encoding.UTF8.GetString((byte[])v);
            if (IsString || IsBinary)
            {
                byte[] data = v == null ? null
                    : IsBinary ? (v as byte[] ?? Encoding.UTF8.GetBytes(Text_(v)))
                    : IsUnicode ? Encoding.Unicode.GetBytes(Text_(v)) : Ansi.GetBytes(Text_(v));
                if (IsPlp)
                {
                    if (data == null) { w.Write(ulong.MaxValue); return; }
                    w.Write((ulong)data.Length);
                    if (data.Length > 0) { w.Write((uint)data.Length); w.Write(data); }
                    w.Write(0u);
                    return;
                }
                if (data == null) { w.Write((ushort)0xFFFF); return; }
                int len = Math.Min(data.Length, Math.Min(MaxLen, 8000));
                if (IsUnicode) len &= ~1;
                w.Write((ushort)len);
                w.Write(data, 0, len);
                return;
            }
            if (v == null) { w.Write((byte)0); return; }
            var inv = CultureInfo.InvariantCulture;
            switch (Type)
            {
                case IntN:
                    long l = v is bool ? ((bool)v ? 1 : 0) : Convert.ToInt64(v, inv);
                    w.Write((byte)MaxLen);
                    if (MaxLen == 1) w.Write((byte)l);
                    else if (MaxLen == 2) w.Write((short)l);
                    else if (MaxLen == 4) w.Write((int)l);
                    else w.Write(l);
                    return;
                case BitN:
                    var s = v as string;
                    bool b = s != null ? s != "0" && !s.Equals("false", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(v, inv);
                    w.Write((byte)1); w.Write((byte)(b ? 1 : 0));
                    return;
                case FltN:
                    w.Write((byte)MaxLen);
                    if (MaxLen == 4) w.Write(Convert.ToSingle(v, inv)); else w.Write(Convert.ToDouble(v, inv));
                    return;
                case MoneyN:
                    long m = (long)decimal.Round(Convert.ToDecimal(v, inv) * 10000m, MidpointRounding.AwayFromZero);
                    w.Write((byte)MaxLen);
                    if (MaxLen == 4) w.Write((int)m); else { w.Write((int)(m >> 32)); w.Write((uint)m); }
                    return;
                case DateTimN:
                    {
                        DateTime dt = v is DateTime ? (DateTime)v : DateTime.Parse(Text_(v), inv);
                        int days = (dt.Date - Epoch).Days;
                        w.Write((byte)MaxLen);
                        if (MaxLen == 4)
                        {
                            int minutes = (int)Math.Round(dt.TimeOfDay.TotalMinutes, MidpointRounding.AwayFromZero);
                            if (minutes >= 1440) { days++; minutes = 0; }
                            w.Write((ushort)days); w.Write((ushort)minutes);
                            return;
                        }
                        long ticks = (dt.TimeOfDay.Ticks * 3 + 50000) / 100000; // 1/300 s, rounded
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        w.Write(days); w.Write((uint)ticks);
                        return;
                    }
                case DecimalN: case NumericN:
                    {
                        decimal d = decimal.Round(Convert.ToDecimal(v, inv), Math.Min((int)Scale, 28), MidpointRounding.AwayFromZero);
                        int[] bits = decimal.GetBits(d);
                        int sc = (bits[3] >> 16) & 0xFF;
                        var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                        mag *= BigInteger.Pow(10, Scale - sc);
                        var bytes = new byte[16];
                        byte[] raw = mag.ToByteArray();
                        Buffer.BlockCopy(raw, 0, bytes, 0, Math.Min(raw.Length, 16));
                        w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(bytes);
                        return;
                    }
                case Guid:
                    w.Write((byte)16); w.Write((v is Guid ? (Guid)v : new Guid(Text_(v))).ToByteArray());
                    return;
            }
            throw new NotSupportedException("TDS type " + Type);
        }

        static string Text_(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The reply tokens, written to a BinaryWriter over a PacketStream (or a buffer).</summary>
    static class Tokens
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdUpdate = 0xC5;

        public static void BVarChar(BinaryWriter w, string s)
        {
            s = s ?? "";
            if (s.Length > 255) s = s.Substring(0, 255);
            w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s));
        }

        public static void UsVarChar(BinaryWriter w, string s)
        {
            s = s ?? "";
            if (s.Length > 32767) s = s.Substring(0, 32767);
            w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>Writes a token whose body is preceded by its 16-bit length.</summary>
        static void WithLength(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            body(new BinaryWriter(ms));
            w.Write(token); w.Write((ushort)ms.Length); w.Write(ms.ToArray());
        }

        public static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
        {
            WithLength(w, 0xE3, b => { b.Write(type); BVarChar(b, newValue); BVarChar(b, oldValue); });
        }

        public static void EnvCollation(BinaryWriter w)
        {
            WithLength(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(TypeInfo.DefaultCollation); b.Write((byte)0); });
        }

        /// <summary>ERROR (0xAA) when cls >= 11, INFO (0xAB) otherwise.</summary>
        public static void Message(BinaryWriter w, int number, byte state, byte cls, string text, string server, string proc, int line)
        {
            WithLength(w, (byte)(cls >= 11 ? 0xAA : 0xAB), b =>
            {
                b.Write(number); b.Write(state); b.Write(cls);
                UsVarChar(b, text); BVarChar(b, server); BVarChar(b, proc); b.Write(line);
            });
        }

        public static void LoginAck(BinaryWriter w)
        {
            WithLength(w, 0xAD, b =>
            {
                b.Write((byte)1); b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(b, "Microsoft SQL Server"); b.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
            });
        }

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
        public static void Done(BinaryWriter w, byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count);
        }

        public static void ColMetadata(BinaryWriter w, string[] names, TypeInfo[] types)
        {
            w.Write((byte)0x81); w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(0u); w.Write((ushort)0x0009);
                types[i].Write(w);
                BVarChar(w, names[i]);
            }
        }

        public static void ReturnStatus(BinaryWriter w, int value) { w.Write((byte)0x79); w.Write(value); }

        public static void ReturnValue(BinaryWriter w, ushort ordinal, string name, TypeInfo type, object value)
        {
            w.Write((byte)0xAC); w.Write(ordinal); BVarChar(w, name); w.Write((byte)0x01);
            w.Write(0u); w.Write((ushort)0x0009);
            type.Write(w);
            type.WriteValue(w, value);
        }
    }
}
