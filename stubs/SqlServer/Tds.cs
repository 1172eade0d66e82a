// TDS 7.4 wire format: packet framing, the token writer and the value codec.
using System.Buffers.Binary;
using System.Data;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStub;

/// <summary>Type of a column or parameter as TDS describes it.</summary>
public sealed class TdsType
{
    public byte Type;      // TDS type byte
    public int MaxLen;     // length field of TYPE_INFO (-1: none)
    public byte Prec, Scale;
    public bool Plp => MaxLen == 0xFFFF && (Type == 0xE7 || Type == 0xA7 || Type == 0xA5 || Type == 0xEF || Type == 0xAF || Type == 0xAD);
    public string Name = "";
    public ushort Flags = 0x0009;
}

public sealed class TdsReader
{
    readonly byte[] b; int p;
    public TdsReader(byte[] data, int pos = 0) { b = data; p = pos; }
    public int Pos { get => p; set => p = value; }
    public bool End => p >= b.Length;
    public byte U8() => b[p++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(p)); p += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(p)); p += 4; return v; }
    public uint U32() => (uint)I32();
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(p)); p += 8; return v; }
    public byte[] Bytes(int n) { var r = b.AsSpan(p, n).ToArray(); p += n; return r; }
    public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(b, p, chars * 2); p += chars * 2; return s; }
    public string BVarChar() => Ucs2(U8());
    public string UsVarChar() => Ucs2(U16());
    public void SkipAllHeaders() { int n = I32(); p += n - 4; }

    public TdsType TypeInfo()
    {
        var t = new TdsType { Type = U8(), MaxLen = -1 };
        switch (t.Type)
        {
            case 0x30: case 0x34: case 0x38: case 0x7F: case 0x32: case 0x3B: case 0x3E:
            case 0x3C: case 0x7A: case 0x3D: case 0x3A: case 0x28: case 0x1F: break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.MaxLen = U8(); break;
            case 0x6A: case 0x6C: t.MaxLen = U8(); t.Prec = U8(); t.Scale = U8(); break;
            case 0x29: case 0x2A: case 0x2B: t.Scale = U8(); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.MaxLen = U16(); p += 5; break;
            case 0xA5: case 0xAD: t.MaxLen = U16(); break;
            case 0x23: case 0x63: t.MaxLen = I32(); p += 5; break;
            case 0x22: t.MaxLen = I32(); break;
            case 0xF1: if (U8() != 0) { BVarChar(); BVarChar(); UsVarChar(); } t.MaxLen = 0xFFFF; break;
            // Any type byte not listed above throws NotSupportedException in this stub, whereas
            // SQL Server also accepts other TDS types in parameters and bulk loads.
            default: throw new NotSupportedException($"TDS type 0x{t.Type:X2}");
        }
        return t;
    }

    byte[] PlpBytes()
    {
        ulong total = (ulong)I64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    /// <summary>Reads one value (RPC parameter or bulk-load row) of type t; DBNull for NULL.</summary>
    public object Value(TdsType t, bool bulk = false)
    {
        switch (t.Type)
        {
            case 0x30: return (int)U8();
            case 0x34: return (short)U16();
            case 0x38: return I32();
            case 0x7F: return I64();
            case 0x32: return U8() != 0;
            case 0x3B: return BitConverter.Int32BitsToSingle(I32());
            case 0x3E: return BitConverter.Int64BitsToDouble(I64());
            case 0x3C: { long hi = I32(), lo = U32(); return ((hi << 32) | lo) / 10000m; }
            case 0x7A: return I32() / 10000m;
            case 0x3D: return DateTimeVal(I32(), U32());
            case 0x3A: return new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16());
            case 0x1F: return DBNull.Value;
        }
        if (t.Plp) { var raw = PlpBytes(); return raw == null ? DBNull.Value : Decode(t, raw); }
        int len;
        switch (t.Type)
        {
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                len = U16(); if (len == 0xFFFF) return DBNull.Value; break;
            case 0x23: case 0x63: case 0x22:
                if (bulk) { int tp = U8(); if (tp == 0) return DBNull.Value; p += tp + 8; }
                len = I32(); if (len == -1) return DBNull.Value; break;
            default: len = U8(); if (len == 0) return DBNull.Value; break;
        }
        return Decode(t, Bytes(len));
    }

    static DateTime DateTimeVal(int days, uint ticks) =>
        new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (10_000_000m / 300m)));

    static object Decode(TdsType t, byte[] v)
    {
        var r = new TdsReader(v);
        switch (t.Type)
        {
            case 0x26: return v.Length switch { 1 => (int)v[0], 2 => (short)r.U16(), 4 => r.I32(), _ => r.I64() };
            case 0x68: return v[0] != 0;
            case 0x6D: return v.Length == 4 ? BitConverter.Int32BitsToSingle(r.I32()) : BitConverter.Int64BitsToDouble(r.I64());
            case 0x6E: if (v.Length == 4) return r.I32() / 10000m; { long hi = r.I32(), lo = r.U32(); return ((hi << 32) | lo) / 10000m; }
            case 0x6F: if (v.Length == 4) return new DateTime(1900, 1, 1).AddDays(r.U16()).AddMinutes(r.U16()); return DateTimeVal(r.I32(), r.U32());
            case 0x24: return new Guid(v);
            case 0x6A: case 0x6C:
                {
                    var mag = new BigInteger(v.AsSpan(1), isUnsigned: true);
                    if (v[0] == 0) mag = -mag;
                    return (decimal)mag / Pow10(t.Scale);
                }
            case 0x28: return new DateTime(1, 1, 1).AddDays(v[0] | v[1] << 8 | v[2] << 16);
            case 0x29: return TimeVal(v, v.Length, t.Scale);
            case 0x2A: { int tl = v.Length - 3; var tm = TimeVal(v, tl, t.Scale); return new DateTime(1, 1, 1).AddDays(v[tl] | v[tl + 1] << 8 | v[tl + 2] << 16) + tm; }
            case 0x2B:
                {
                    int tl = v.Length - 5; var tm = TimeVal(v, tl, t.Scale);
                    var utc = new DateTime(1, 1, 1).AddDays(v[tl] | v[tl + 1] << 8 | v[tl + 2] << 16) + tm;
                    short off = BinaryPrimitives.ReadInt16LittleEndian(v.AsSpan(tl + 3));
                    return new DateTimeOffset(utc.AddMinutes(off), TimeSpan.FromMinutes(off));
                }
            case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetString(v);
            // Single-byte text is always decoded as Latin1, whatever collation came with it,
            // whereas SQL Server interprets these bytes in the code page of the value's collation.
            case 0xA7: case 0xAF: case 0x23: return Encoding.Latin1.GetString(v);
            default: return v;
        }
    }

    static TimeSpan TimeVal(byte[] v, int len, int scale)
    {
        long n = 0;
        for (int i = len - 1; i >= 0; i--) n = n << 8 | v[i];
        for (int i = scale; i < 7; i++) n *= 10;
        return new TimeSpan(n);
    }

    internal static decimal Pow10(int n) { decimal d = 1; for (int i = 0; i < n; i++) d *= 10; return d; }
}

/// <summary>Builds a token stream and sends it as TDS packets of type 4.</summary>
public sealed class TdsWriter
{
    readonly Stream s;
    public int PacketSize = 4096;
    byte packetId = 1;
    readonly MemoryStream buf = new();
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public TdsWriter(Stream stream) { s = stream; }

    public void U8(byte v) => buf.WriteByte(v);
    public void U16(int v) { Span<byte> x = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(x, (ushort)v); buf.Write(x); }
    public void I32(int v) { Span<byte> x = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(x, v); buf.Write(x); }
    public void I64(long v) { Span<byte> x = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(x, v); buf.Write(x); }
    public void Bytes(ReadOnlySpan<byte> v) => buf.Write(v);
    public void BVarChar(string v) { v ??= ""; U8((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
    public void UsVarChar(string v) { v ??= ""; U16(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

    /// <summary>Writes a token whose body has a 2-byte length prefix.</summary>
    public void Sized(byte token, Action body)
    {
        U8(token); long at = buf.Position; U16(0); body();
        long end = buf.Position; buf.Position = at; U16((int)(end - at - 2)); buf.Position = end;
    }

    public void EnvChange(byte type, string nv, string ov) => Sized(0xE3, () => { U8(type); BVarChar(nv); BVarChar(ov); });
    public void EnvChangeBytes(byte type, byte[] nv, byte[] ov) =>
        Sized(0xE3, () => { U8(type); U8((byte)nv.Length); Bytes(nv); U8((byte)ov.Length); Bytes(ov); });

    public void Message(bool error, int number, byte cls, string msg, string proc = "") => Sized(error ? (byte)0xAA : (byte)0xAB, () =>
    {
        // Every INFO and ERROR token from this stub carries state 1, the fixed server name
        // "SQLSTUB" and line number 1, whereas SQL Server sends the message's real state, its own
        // server name and the line number within the batch or procedure.
        I32(number); U8(1); U8(cls); UsVarChar(msg); BVarChar("SQLSTUB"); BVarChar(proc); I32(1);
    });

    public const ushort More = 0x1, Error = 0x2, Count = 0x10, Attn = 0x20;
    public void Done(byte token, ushort status, ushort curCmd, long rows) { U8(token); U16(status); U16(curCmd); I64(rows); }

    public void ColMetadata(IList<TdsType> cols)
    {
        U8(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            // The user type is always written as 0 here, whereas SQL Server sends the column's
            // actual user type.
            I32(0); U16(c.Flags); TypeInfo(c);
            BVarChar(c.Name);
        }
    }

    public void TypeInfo(TdsType c)
    {
        U8(c.Type);
        switch (c.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: U8((byte)c.MaxLen); break;
            case 0x6A: U8(17); U8(c.Prec); U8(c.Scale); break;
            case 0x29: case 0x2A: U8(c.Scale); break;
            // Every nvarchar column is described with the one fixed Collation array, whereas SQL
            // Server sends each column's own collation.
            case 0xE7: U16(c.MaxLen); Bytes(Collation); break;
            case 0xA5: U16(c.MaxLen); break;
        }
    }

    public void Row(IList<TdsType> cols, object[] vals)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i], vals[i]);
    }

    /// <summary>Writes one value in the encoding of a type this server sends (see Backend.MapType).</summary>
    public void Value(TdsType c, object v)
    {
        bool nul = v == null || v is DBNull;
        switch (c.Type)
        {
            case 0x26:
                if (nul) { U8(0); break; }
                U8((byte)c.MaxLen);
                switch (c.MaxLen) { case 1: U8(Convert.ToByte(v)); break; case 2: U16(Convert.ToInt16(v)); break; case 4: I32(Convert.ToInt32(v)); break; default: I64(Convert.ToInt64(v)); break; }
                break;
            case 0x68: if (nul) U8(0); else { U8(1); U8(Convert.ToBoolean(v) ? (byte)1 : (byte)0); } break;
            case 0x6D:
                if (nul) U8(0);
                else if (c.MaxLen == 4) { U8(4); I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); }
                else { U8(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); }
                break;
            case 0x6F:
                {
                    if (nul) { U8(0); break; }
                    var d = v is DateTimeOffset o ? o.DateTime : Convert.ToDateTime(v);
                    var diff = d - new DateTime(1900, 1, 1);
                    int days = (int)Math.Floor(diff.TotalDays);
                    var ticks = (uint)Math.Round((diff - TimeSpan.FromDays(days)).Ticks * 300m / 10_000_000m);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    U8(8); I32(days); I32((int)ticks);
                    break;
                }
            case 0x28:
                {
                    if (nul) { U8(0); break; }
                    int days = (int)(Convert.ToDateTime(v).Date - DateTime.MinValue).TotalDays;
                    U8(3); U8((byte)days); U8((byte)(days >> 8)); U8((byte)(days >> 16));
                    break;
                }
            case 0x29:
                {
                    if (nul) { U8(0); break; }
                    long t = ((TimeSpan)v).Ticks; U8(5);
                    for (int i = 0; i < 5; i++) U8((byte)(t >> (8 * i)));
                    break;
                }
            case 0x24: if (nul) U8(0); else { U8(16); Bytes((v is Guid g ? g : Guid.Parse(v.ToString())).ToByteArray()); } break;
            case 0x6A:
                {
                    if (nul) { U8(0); break; }
                    var m = new BigInteger(Math.Round(Convert.ToDecimal(v), c.Scale) * TdsReader.Pow10(c.Scale));
                    U8(17); U8(m.Sign < 0 ? (byte)0 : (byte)1);
                    var mag = BigInteger.Abs(m).ToByteArray(isUnsigned: true);
                    var sixteen = new byte[16]; mag.AsSpan(0, Math.Min(16, mag.Length)).CopyTo(sixteen);
                    Bytes(sixteen);
                    break;
                }
            case 0xE7: case 0xA5:
                {
                    byte[] data = nul ? null : c.Type == 0xA5 ? (byte[])v : Encoding.Unicode.GetBytes(ToText(v));
                    if (c.MaxLen != 0xFFFF) { if (data == null) U16(0xFFFF); else { U16(data.Length); Bytes(data); } break; }
                    if (data == null) { I64(-1); break; }
                    I64(data.Length);
                    if (data.Length > 0) { I32(data.Length); Bytes(data); }
                    I32(0);
                    break;
                }
        }
        if (buf.Length > PacketSize * 8) Flush(false);
    }

    public static string ToText(object v) => v switch
    {
        string s => s,
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", System.Globalization.CultureInfo.InvariantCulture),
        bool b => b ? "1" : "0",
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        Array a => "{" + string.Join(",", a.Cast<object>().Select(ToText)) + "}",
        _ => v.ToString()
    };

    /// <summary>Sends the buffered tokens; the last packet of a message carries EOM.</summary>
    public void Flush(bool eom = true)
    {
        var data = buf.GetBuffer(); int len = (int)buf.Length, off = 0, max = PacketSize - 8;
        while (len - off > max || (eom && off <= len))
        {
            int n = Math.Min(max, len - off);
            bool last = eom && off + n == len;
            SendPacket(0x04, data.AsSpan(off, n), last);
            off += n;
            if (last) break;
        }
        var rest = data.AsSpan(off, len - off).ToArray();
        buf.SetLength(0); buf.Write(rest);
    }

    public void SendPacket(byte type, ReadOnlySpan<byte> payload, bool eom)
    {
        var pkt = new byte[payload.Length + 8];
        // Bytes 4 and 5 of the header (the SPID) and byte 7 (the window) are left at 0, whereas
        // SQL Server puts the session's SPID in the header of each packet it sends.
        pkt[0] = type; pkt[1] = eom ? (byte)1 : (byte)0;
        BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)pkt.Length);
        pkt[6] = packetId++; payload.CopyTo(pkt.AsSpan(8));
        lock (s) s.Write(pkt);
    }
}

/// <summary>One client message (one or more packets up to EOM).</summary>
public sealed record TdsMessage(byte Type, byte Status, byte[] Data);

public static class TdsIn
{
    public static TdsMessage Read(Stream s)
    {
        var ms = new MemoryStream(); var hdr = new byte[8]; byte type = 0, first = 0; bool firstPkt = true;
        while (true)
        {
            if (!ReadFull(s, hdr, 8)) return null;
            int len = BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2));
            var body = new byte[len - 8];
            if (!ReadFull(s, body, body.Length)) return null;
            if (firstPkt) { type = hdr[0]; first = hdr[1]; firstPkt = false; }
            ms.Write(body);
            if ((hdr[1] & 1) != 0) return new TdsMessage(type, first, ms.ToArray());
        }
    }

    static bool ReadFull(Stream s, byte[] b, int n)
    {
        for (int o = 0; o < n;) { int r = s.Read(b, o, n - o); if (r <= 0) return false; o += r; }
        return true;
    }
}
